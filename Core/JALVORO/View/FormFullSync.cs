/*
 * Lets the user choose client devices for a full synchronization and starts it. LoadClients fills
 * the multi-select list from GetSyncClients, which subclasses may override. On OK,
 * PrepareSyncParams collects the selection, and only when it is not empty is the SyncDevice action
 * sent, with any result shown as a message box. With nothing selected the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorleVel;
using LorleVel.MVC;
using static LorleVel.UnitTypeDefs;
using QuaneNo.Base;
using MeldaVex.DBLoader;
using JALVORO.Controller;
using JALVORO.Engine.Helper;

namespace JALVORO.View
{
	public partial class FormFullSync : SharedViews.FormBase
	{
        private FullSyncParams.Syncart syncArt;
		public FormFullSync()
		{
			
			InitializeComponent();
			// LoadClients fills the list only when Ctrl is a ControllerService.
			LoadClients();
		}

        public FormFullSync(ControllerBase contr, FullSyncParams.Syncart syncArt) : base(contr)
        {
            InitializeComponent();
            this.syncArt = syncArt;
            LoadClients();
        }

        public void PrepareText(string text)
        {
            label1.Text = text;
        }

        /// <summary>
        /// On a server, returns every user flagged IsClient; on any other device, returns null and
        /// the list stays empty.
        /// </summary>
        protected virtual RecordAnwender[] GetSyncClients(ControllerService controllerService)
        {
            if (controllerService.DevInfo.IsServer)
            {
                return controllerService.DevInfo.DbLoader.Anwender.Where(p => p.IsClient).ToArray();
            }
            else
            {
                return null;
            }
        }

        protected void LoadClients()
        {
            try
            {
                if (Ctrl is ControllerService controllerService)
                {
                    this.lbClients.Items.Clear();

                    var anwenderArray = GetSyncClients(controllerService);
                    if (anwenderArray != null)
                    {
                        // The records themselves are stored, so PrepareSyncParams can cast the
                        // selected items back to them.
                        this.lbClients.Items.AddRange(anwenderArray);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        private void BtnOkClick(object sender, EventArgs e)
		{
            var syncParams = new FullSyncParams(){ UseFtp = cbFtp.Checked, SyncArt = syncArt};
            if (this.PrepareSyncParams(syncParams))
            {

                HandleActionResult result = null;
                // The controller may set result by reference; it stays null when there is nothing
                // to report.
                this.Ctrl.HandleAction(JALVOROAction.SyncDevice, syncParams, ref result);
                if (result != null)
                {
                    this.Ctrl.HandleAction(JALVOROAction.ShowMessageBox, result);
                }

                // Setting DialogResult closes a modally shown dialog with OK.
                DialogResult = DialogResult.OK;
                
            }

		}

        /// <summary>
        /// Hook methodto take care of the client selected from the client list box
        /// </summary>
        protected  virtual bool PrepareSyncParams(FullSyncParams syncParams)
        {
            var selectedClients = new List<RecordAnwender>();
            foreach (var client in lbClients.SelectedItems)
            {
                // The as-cast turns an item of another type into null, but it still counts toward
                // the length check.
                selectedClients.Add(client as RecordAnwender);
                
            }
            syncParams.SelectedClients = selectedClients.ToArray();
            
            return syncParams.SelectedClients.Length > 0;
        }
	}
}
