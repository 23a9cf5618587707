/*
 * On a PC client, restores a received Firebird backup file and reports when it has been taken
 * over. The callback passed to FbGbakHandler clears the in-preparation flag, queues task 17 with
 * the executor saved at the start, and sends a status message.
 */
using BraneRa;
using System.IO;
using LorleVel;
using MeldaVex.DBLoader;
using JALVORO.Engine.SyncWorker;
using RalbeDor;

namespace JALVORO.Engine.SyncHandler
{
    public class SyncLogExchangePc : SyncLogExchange
    {
        private SyncTaskExecuter taskExec;

        public SyncLogExchangePc(DbController cont)
            : base(cont)
        {
        }

        

        protected override void ReadFbkFile(FileInfo fileInfo, SyncTaskExecuter taskExecuter)
        {
            // Both flags are set before the restore starts; only DatabaseInPreparation is cleared
            // again in DoOnGbakFinished.
            Controller.DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation = true;
            Controller.DevInfo.DbLoader.DieserAnwender.Login.CheckDbFile = true;
            taskExec = taskExecuter;
            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(3001, "Neue Datenbank wurde empfangen"));
            var gbak = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, DoOnGbakFinished);
            gbak.Restore(fileInfo);
        }

        private void DoOnGbakFinished(int mode)
        {
            Controller.DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation = false;

            

            // Task 17 is only queued if ReadFbkFile saved an executor; mode is not used.
            if (taskExec != null)
                taskExec.AddSyncTask(new SyncTask(17));

            Ctrl.HandleAction((int)UnitTypeDefs.UserAction.MobileSync, (int)UnitTypeDefs.ActionStatusMsg.SyncSend);

            Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, Message = "Neue Client-Datenbank wurde übernommen", WorkFlowKey = "21" });
        }
              
    }
}
