/*
 * Windows Forms view for pairing an employee with a Google calendar and syncing their
 * appointments. Each button or list event is passed to the ViewModelGoogleSync taken from the base
 * form, and the lists are rebound when the controller reports a change. Only the constructor that
 * takes a controller sets vmGoogleSync, and every refresh and click handler uses it. On load,
 * RefreshView binds calendars, employees and sync pairs, while controller notifications rebind the
 * two appointment lists or restyle the connect button.
 */
using System;
using System.Windows.Forms;
using EventTypes;
using GOOGLESync.ViewModel;
using SharedViews;
using LorleVel;
using MeldaVex.PlattformExtensions;

namespace GOOGLESync.View {
    public partial class FormGoogleSync : FormBase {
        private readonly ViewModelGoogleSync vmGoogleSync;

        public FormGoogleSync()
            : base() {
            InitializeComponent();
        }

        public FormGoogleSync(ControllerBase controller)
            : base(controller) {
            InitializeComponent();
            // The as cast leaves vmGoogleSync null if the base view model is of another type.
            vmGoogleSync = base.ViewModel as ViewModelGoogleSync;

            lblVersion.Text = "Version " + MHWinFormExtensions.GetAssemblyVersion();

            RefreshGoogleConnection();
        }

        protected override int GetViewId() {
            return 20002;
        }

        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e) {
            base.ControllerOnNotifyChange(sender, e);

            // Each change id is handled only when its parameter is this form's own view model, so
            // notifications meant for other views are ignored.
            if (e.ChangeId == 20004 && e.Parameter == base.ViewModel)
                RefreshGoogleView();
            else if (e.ChangeId == 20005 && e.Parameter == base.ViewModel)
                RefreshWinchimView();
            else if (e.ChangeId == 20008 && e.Parameter == base.ViewModel)
                RefreshGoogleConnection();
        }

        private void RefreshWinchimView() {
            // Setting DataSource to null first forces a rebind even when the view model returns
            // the same collection instance.
            lbTermineWinchim.DataSource = null;
            lbTermineWinchim.DataSource = vmGoogleSync.WinchimTermine;
        }

        private void RefreshGoogleView() {
            lbTermineGoogle.DataSource = null;
            lbTermineGoogle.DataSource = vmGoogleSync.GoogleTermine;
        }

        private void RefreshGoogleConnection() {
            // The button shows what a click will do: the stop icon while connected, the calendar
            // icon when not, with a matching tooltip.
            btnConnect.BackgroundImage = vmGoogleSync.GoogleConnected
                ? Properties.Resources.StopGoogle
                : Properties.Resources.Calendar;

            toolTip1.SetToolTip(btnConnect, vmGoogleSync.GoogleConnected
                ? "Verbindung zu Google trennen"
                : "Mit Google neu verbinden");
        }

        protected override void RefreshView() {
            base.RefreshView();

            // DisplayMember is set before DataSource, so items show their Name from the first
            // bind.
            lbGoogle.DisplayMember = "Name";
            lbGoogle.DataSource = vmGoogleSync.GoogleCalendars;

            lbMitarb.DisplayMember = "Name";
            lbMitarb.DataSource = vmGoogleSync.WinchimMitarbeiter;

            lbSync.DataSource = null;
            lbSync.DataSource = vmGoogleSync.SyncPairs;
        }

        private void BtnCreateClick(object sender, EventArgs e) {
            if (lbGoogle.SelectedItem == null) {
                MHWinExtensions.ShowMessage("Kein Element im Google-Kalender ausgewählt", "Fehler", LorleVel.UnitTypeDefs.MessageTyp.Info);
                return;
            }
            if (lbMitarb.SelectedItem == null) {
                MHWinExtensions.ShowMessage("Kein Mitarbeiter ausgewählt", "Fehler", LorleVel.UnitTypeDefs.MessageTyp.Info);
                return;
            }

            // The employee is passed first and the Google calendar second, matching
            // LbSyncSelectedIndexChanged, which looks up Category1 in lbMitarb and Category2 in
            // lbGoogle.
            vmGoogleSync.CreateNewSync(lbMitarb.SelectedItem as ISyncCategory, lbGoogle.SelectedItem as ISyncCategory);
        }

        private void BtnDelClick(object sender, EventArgs e) {
            if (lbSync.SelectedItem == null) {
                MHWinExtensions.ShowMessage("Keine Synchronisationsverbindung ausgewählt", "Fehler", LorleVel.UnitTypeDefs.MessageTyp.Info);
                return;
            }

            vmGoogleSync.DeleteSync(lbSync.SelectedItem as SyncCombination);
        }

        private void FormSettingsLoad(object sender, EventArgs e) {
            RefreshView();
        }

        private void LbSyncSelectedIndexChanged(object sender, EventArgs e) {
            var sync = lbSync.SelectedItem as SyncCombination;
            // The view model is told even when sync is null, for example when the selection is
            // cleared during a rebind.
            vmGoogleSync.SetCombination(sync);

            if (sync != null) {
                // FindString matches by prefix and returns -1 when no name fits, which clears the
                // selection in that list.
                lbMitarb.SelectedIndex = lbMitarb.FindString(sync.Category1.Name);
                lbGoogle.SelectedIndex = lbGoogle.FindString(sync.Category2.Name);
            }
        }

        private void btnAddToGooge_Click(object sender, EventArgs e) {
            // Passes null when nothing is selected or the item is not a GenericEvent.
            vmGoogleSync.UpdateGoogleTermin(lbTermineWinchim.SelectedItem as GenericEvent);
        }

        private void lbSync_DoubleClick(object sender, EventArgs e) {
            vmGoogleSync.RefreshEvents();
        }

        private void btnSync_Click(object sender, EventArgs e) {
            // Syncs only the pair chosen through SetCombination, while ExecuteSyncAll covers every
            // pair.
            vmGoogleSync.ExecuteSync();
        }

        private void button1_Click(object sender, EventArgs e) {
            vmGoogleSync.UpdateWinchimTermin(lbTermineGoogle.SelectedItem as GenericEvent);
        }

        private void button2_Click(object sender, EventArgs e) {
            vmGoogleSync.ExecuteSyncAll();
        }

        private void btnConnect_Click(object sender, EventArgs e) {
            vmGoogleSync.ToggleConnection();
        }
    }
}
