/*
 * Matches the boiler record in the AGWR data module's sync state against the module's usage units,
 * and records the user's choice in SolritoSyncState.Ok. The controller constructor fetches the
 * module, then ShowDlg or ShowForResult fill the labels from the Kessel and bind the grid. The
 * user picks a grid row, which goes to SelectNutzung. Or the user takes an area that is typed,
 * summed from selected rows or copied from Z15, which goes to SelectNutzungFlaeche. Cancelling
 * clears the selection. The parameterless constructor leaves data null, so LoadValues and the
 * handlers need the controller constructor.
 */
using System;
using System.Windows.Forms;
using SOLRITO.Engine;
using SOLRITO.Engine.SolritoClients;
using SharedViews;
using LorleVel;

namespace SOLRITO.View
{
    public partial class FormAgwrCheck : FormBase
    {
        private DMAgwr data;

        public FormAgwrCheck()
        {
            InitializeComponent();
        }

        public FormAgwrCheck(ControllerBase controller)
            : base(controller)
        {
            InitializeComponent();

            gvAdressen.AutoGenerateColumns = false;

            data = controller.DataProvider.GetDataModul("AGWR") as DMAgwr;

        }


        public override bool ShowDlg()
        {
            LoadValues();
            return ShowDialog() == DialogResult.OK;
        }

        public override void ShowForResult(object context, int request)
        {
            LoadValues();
            ShowDialog();
        }

        private void LoadValues()
        {
            var kessel = data.SolritoSyncState.Kessel;
            // Reset first, so a dialog closed without any button leaves None rather than an
            // earlier result.
            data.SolritoSyncState.Ok = SolritoSyncResult.None;

            LbObjekt.Text = kessel.Objekt;
            
            lbTopNr.Text = kessel.Partei?.StiegeGeschossTuer;

            // Benutzer is used only when it exists and has an Id; otherwise every address field
            // comes from Bewohner.
            lbAnrede.Text = kessel.Benutzer?.Id == null ? kessel.Bewohner.Anrede : kessel.Benutzer.Anrede;
            lbName1.Text = kessel.Benutzer?.Id == null ? kessel.Bewohner.Titelname : kessel.Benutzer.Titelname;
            lbName2.Text = kessel.Benutzer?.Id == null ? kessel.Bewohner.Name2 : kessel.Benutzer.Name2;
            lbPlz.Text = kessel.Benutzer?.Id == null ? kessel.Bewohner.Plz : kessel.Benutzer.Plz;
            lbOrt.Text = kessel.Benutzer?.Id == null ? kessel.Bewohner.Ort : kessel.Benutzer.Ort;
            lbAdresse.Text = kessel.Benutzer?.Id == null
                ? kessel.Bewohner.Strasse + " " + kessel.Bewohner.Hnr + kessel.Bewohner.Hnrtxt
                : kessel.Benutzer.Strasse + " " + kessel.Benutzer.Hnr + kessel.Benutzer.Hnrtxt;

            // A null Z15 shows "k.A."; a value of 72.5 shows "72.5m²".
            lbNutzflaeche.Text = kessel.Z15 == null ? "k.A." : kessel.Z15 + "m²";

            // A null Z15 compares as false, so the button stays hidden unless there is a positive
            // recorded area.
            btnUebernehmen.Visible = kessel.Z15 > 0.0f;

            var einheiten = data.Nutzungseinheiten;
            // With no units, the grid keeps whatever data source it already had.
            if (einheiten == null)
                return;

            gvAdressen.DataSource = einheiten;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the current row decides the unit, even when several rows are selected.
            if (gvAdressen.CurrentRow?.DataBoundItem is Nutzungseinheit row)
            {
                data.SelectNutzung(row);
                data.SolritoSyncState.Ok = SolritoSyncResult.SelectNutz;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Keine Adresse ausgewählt", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            data.SolritoSyncState.Ok = SolritoSyncResult.None;
            data.SelectNutzung(null);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnNoAgwr_Click(object sender, EventArgs e)
        {
            data.SolritoSyncState.Ok = SolritoSyncResult.NoNutzungSelected;
            // If the text does not parse, for example when it is empty, the result is still
            // NoNutzungSelected and OK, but no area is passed on.
            if (float.TryParse(tbNutzflaeche.Text, out var flaeche))
                data.SelectNutzungFlaeche(flaeche);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void gvAdressen_SelectionChanged(object sender, EventArgs e)
        {
            // Sums the area of all selected rows, so 45.5 and 30 give 75.5. The sum is written in
            // the current culture, which float.TryParse in btnNoAgwr_Click also uses.
            decimal flaeche = 0;
            foreach (var dgrow in gvAdressen.SelectedRows)
            {
                if (((DataGridViewRow) dgrow).DataBoundItem is Nutzungseinheit row)
                    flaeche += row.Nutzflaeche;
            }

            tbNutzflaeche.Text = flaeche.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // Overwrites the label's "m²" text with the bare number, too.
            if (data.SolritoSyncState.Kessel.Z15 > 0.0f)
                tbNutzflaeche.Text = lbNutzflaeche.Text = data.SolritoSyncState.Kessel.Z15.ToString();
        }

        private void tbNutzflaeche_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks letters and bare Shift or Ctrl presses; digits, separators and other keys
            // still pass through.
            e.SuppressKeyPress = (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || e.KeyCode == Keys.Shift || e.KeyCode == Keys.Control;
        }

        protected override System.Drawing.Point GetFormLocation()
        {
            return Properties.Settings.Default.GisLocation;
        }
        protected override System.Drawing.Size GetFormSize()
        {
            return Properties.Settings.Default.GisSize;
        }


        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.GisLocation = Location;
            // When maximized or minimized, RestoreBounds keeps the normal size, so the next open
            // is not saved at the maximized size.
            Properties.Settings.Default.GisSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
            Properties.Settings.Default.Save();
        }
    }
}
