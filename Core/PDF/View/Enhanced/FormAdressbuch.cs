/*
 * Dialog for editing address data. The constructor fetches a VmAdressbuch from the controller by
 * this form's view id, loads the person into it, and binds both user controls to the same
 * controller and id. OK first pushes both controls' fields into the model, then writes. A failed
 * write shows the model's error and leaves the dialog open. A successful write closes it and
 * notifies the global result listener. Window location and size are saved to and read from the
 * application settings.
 */
using BraneRa;
using PDF.ViewModel;
using System;
using System.Windows.Forms;
using LorleVel;
using PDF.View.Enhanced.Properties;
using MeldaVex.DBConnection;
using static LorleVel.UnitTypeDefs;
using System.Drawing;

namespace PDF.View.Enhanced
{
    public partial class FormAdressbuch : SharedViews.FormBase
    {
        /// <summary>
        /// Null when the controller's view model for this id is not a VmAdressbuch; the
        /// constructor's LoadPerson call is skipped in that case.
        /// </summary>
        private VmAdressbuch frmModel;

        public FormAdressbuch()
        {
        }

        public FormAdressbuch(ControllerBase controller) : base(controller)
        {
            InitializeComponent();
            frmModel = controller.GetViewModel(GetViewId()) as VmAdressbuch;
            frmModel?.LoadPerson();
            ucPerson.Initialize(controller, GetViewId());
            ucAdressbuch.Initialize(controller, GetViewId());
        }

        /// <summary>
        /// The same id picks the view model here and is passed to both user controls.
        /// </summary>
        protected sealed override int GetViewId() => 10017;

        #region Form Dialog Events
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both controls must store their fields before WriteData, or the write would miss the
            // user's edits.
            ucPerson.StoreFields();
            ucAdressbuch.StoreFields();
            if (!frmModel.WriteData())
            {
                Ctrl.DisplayMessage("Fehler beim Speichern der Adressdaten:\n" + frmModel.ErrorMessage, "Fehler", MessageTyp.Stop);
                return;
            }
            Close();
            // The result listener is reached only after a successful write.
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(null);
        }

        /// <summary>
        /// Aktion für den Abbruch des aktuellen Dialoges.
        /// </summary>
        /// <param name="sender">Akteur</param>
        /// <param name="e">Argumente</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Saving Form Location and Size
        protected override Point GetFormLocation() => Settings.Default.AdrBuchLocation;

        protected override Size GetFormSize() => Settings.Default.AdrBuchSize;

        protected override void SaveFormLocation()
        {
            // The location is stored as it stands, while the size below falls back to
            // RestoreBounds.
            Settings.Default.AdrBuchLocation = Location;

            // The normal-window size, also when maximized or minimized
            Settings.Default.AdrBuchSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
            Settings.Default.Save();
        }
        #endregion
    }
}
