/*
 * Shows and edits the stored settings of one device, whose name the controller passes in
 * ExchangeObject. The constructor builds a DataModulDeviceSettings through LoadDeviceSettings,
 * which also fills the read-only info list and the window title, then copies the settings into the
 * controls with LoadFields. If no settings could be loaded, a warning is shown and the Shown
 * handler closes the form. OK copies the control values back with SaveFields, which persists them
 * through SaveSettings, and then closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using LorleVel;
using static LorleVel.UnitTypeDefs;
using MeldaVex.DBLoader;
using JALVORO.Engine.ViewModels;

namespace JALVORO.View
{
    public partial class FormDeviceSettings : SharedViews.FormBase
    {
        private readonly DataModulDeviceSettings dmSettings;

        /// <summary>
        /// Leaves dmSettings null, so the Shown handler closes the form at once.
        /// </summary>
        public FormDeviceSettings()
        {
            InitializeComponent();
        }

        public FormDeviceSettings(ControllerBase contr) : base(contr)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because LoadDeviceSettings writes to
            // lbDeviceInfo and the form title.
            dmSettings = LoadDeviceSettings(Ctrl.ExchangeObject as string);
            if (dmSettings?.Settings != null)
            {
                LoadFields();
            }
            else
            {
                contr.DisplayMessage("Das Gerät hat noch keine Einstellungen gesendet.\nStarten Sie die App am Gerät neu, damit die Einstellungen gesendet werden", "Keine Einstellungen", MessageTyp.Warning);
            }
        }

        private void LoadFields()
        {
            cbPreiseBrutto.Checked = dmSettings.Settings.PreiseBrutto;
            cbPreisEdit.Checked = dmSettings.Settings.EditPreise;
            cbPreisShow.Checked = dmSettings.Settings.ShowPreise;
            cbLieferschein.Checked = dmSettings.Settings.NurLieferscheine;
            cbBarinkasso.Checked = dmSettings.Settings.Barinkasso;
            cbAdressChange.Checked = dmSettings.Settings.EditAdresse;
            cbLeistungChange.Checked = dmSettings.Settings.EditLeistung;
            cbPlanleistung.Checked = dmSettings.Settings.HidePlanleistung;
            // The designer limits the TrackBar to 0 to 100, so a stored value outside that range
            // makes this setter throw.
            tbFotoQualitaet.Value = dmSettings.Settings.BildQualitaet;
            tbTarifFilternr.Text = dmSettings.Settings.FilterNrTarife;
        }

        private void SaveFields()
        {
            dmSettings.Settings.PreiseBrutto = cbPreiseBrutto.Checked;
            dmSettings.Settings.EditPreise = cbPreisEdit.Checked;
            dmSettings.Settings.ShowPreise = cbPreisShow.Checked;
            dmSettings.Settings.NurLieferscheine = cbLieferschein.Checked;
            dmSettings.Settings.Barinkasso = cbBarinkasso.Checked;
            dmSettings.Settings.BildQualitaet = tbFotoQualitaet.Value;
            dmSettings.Settings.EditAdresse = cbAdressChange.Checked;
            dmSettings.Settings.EditLeistung = cbLeistungChange.Checked;
            dmSettings.Settings.HidePlanleistung = cbPlanleistung.Checked;
            dmSettings.Settings.FilterNrTarife = tbTarifFilternr.Text;
            // All fields are written to the settings object first, so SaveSettings stores them
            // together.
            dmSettings.SaveSettings();
        }

        /// <summary>
        /// Returns null for an empty name, for a controller that is not a DbController, or when
        /// anything throws.
        /// </summary>
        private DataModulDeviceSettings LoadDeviceSettings(string deviceName)
        {
            try
            {
                if (!string.IsNullOrEmpty(deviceName))
                {
                    var dbController = Ctrl as DbController;
                    if (dbController == null)
                    {
                        return null;
                    }

                    // The name must match exactly; if several users share it, the first one is
                    // used.
                    var anwender = dbController.DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name == deviceName);
                    if (anwender != null)
                    {
                        lbDeviceInfo.Items.Clear();
                        if (anwender.DeviceInformation != null)
                        {
                            lbDeviceInfo.Items.Add(anwender.DeviceInformation.DeviceName);
                            lbDeviceInfo.Items.Add(anwender.DeviceInformation.DeviceId);
                            lbDeviceInfo.Items.Add("Programmversion=" + anwender.DeviceInformation.ProgrammVersion);
                            lbDeviceInfo.Items.Add("DBVersion=" + anwender.DeviceInformation.DbVersion);
                        }
                    }

                    // The title and the settings module are still created when no user matches the
                    // name; only the info list is left unfilled.
                    this.Text = "Geräteeinstellungen " + deviceName;
                    return new DataModulDeviceSettings(dbController, deviceName);
                }
            }
            catch
            {
            }
            // Any exception is swallowed and ends here, the same as an empty name.
            return null;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveFields();
            Close();
        }

        private void FormDeviceSettings_Shown(object sender, EventArgs e)
        {
            // Covers both a failed load and the parameterless constructor, closing the dialog
            // right after it appears.
            if (dmSettings?.Settings == null)
            {
                Close();
            }
        }

        private void tbFotoQualitaet_ValueChanged(object sender, EventArgs e)
        {
            lbWert.Text = tbFotoQualitaet.Value.ToString();
        }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as integers, rejoined with commas, e.g.
        /// "12,x,,7" becomes "12,7". int.TryParse accepts surrounding whitespace, so "1, 5" stays
        /// "1, 5". e.Cancel is never set, so focus can always leave.
        /// </summary>
        private void tbTarifFilternr_Validating(object sender, CancelEventArgs e)
        {
            var parts = tbTarifFilternr.Text.Split(',');
            var result = "";
            foreach (var part in parts)
            {
                int number;
                if (int.TryParse(part, out number))
                {
                    result += string.IsNullOrEmpty(result) ? part : "," + part;
                }
            }
            tbTarifFilternr.Text = result;
        }
    }
}
