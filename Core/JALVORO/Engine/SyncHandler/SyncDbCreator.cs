/*
 * Handles two server-side sync tasks: registering new devices and building their client databases.
 * Registering checks the device count that was read from the licence at construction. It then
 * creates the Windows or Android device and asks the communication handler whether it is ready. If
 * so, it writes device config files, runs task 61 and queues tasks 16 and 63. Task 63 comes back
 * to this class and builds the databases through WorkerDbCreator, whose completion callback uses
 * the saved executor to queue task 17.
 */
using System;
using System.IO;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using RalbeDor;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;
using BraneRa;

namespace JALVORO.Engine.SyncHandler
{
    public class SyncDbCreator : SyncBase
    {
        #region Felder
        
        /// <summary>
        /// Device count allowed by the "MobileChim" licence; 0 when reading or parsing the licence
        /// fails.
        /// </summary>
        private int maxAllowedClients;

        /// <summary>
        /// Executor from the latest InternalExecute call, used later by DoOnNotifyGbakFinished to
        /// queue follow-up work.
        /// </summary>
        private SyncTaskExecuter taskExec;
                
        private CommunicationHandler communicationhandler;

        protected CommunicationHandler Communicationhandler
        {
            // Looked up on first use; a null lookup result is not kept, so the next access looks
            // it up again.
            get { return communicationhandler ?? (communicationhandler = Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler); }
        }
        #endregion


        public SyncDbCreator(ControllerBase cont)
            : base(cont)
        {
            // The licence is read only here, so an existing instance does not see later licence
            // changes.
            CheckWinchimLic();
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            // Only a server handles these tasks; on other devices the task is reported as not
            // handled.
            if (DevInfo.IsServer == false)
                return false;

            taskExec = taskExecuter;

            if (syncTask.TaskId == (int)SyncTask.TaskOptions.AddDevices)
            {
                // The outcome goes to SyncState.WorkDone, and true is returned because the task
                // was handled, even when registering failed.
                SyncState.WorkDone = DeviceAnlegen(taskExecuter, syncTask.TaskParams as FullSyncParams);
                return true;
            }

            if (syncTask.TaskId == 63)
            {
                // The result of the database build is not passed on; progress is reported through
                // status messages and the completion callback.
                MakeClientDb(syncTask.TaskParams as FullSyncParams);
                return true;
            }

            return false;
        }

        void CheckWinchimLic()
        {
            try
            {
                var e = ((IWinchimConfiguration) DevInfo.Config).GetLicence("MobileChim");
                // "VOLL" yields 1, and any other value is parsed as a number, e.g. "3" allows 3
                // devices; a non-numeric value throws and ends in the catch below.
                maxAllowedClients = e == "VOLL" ? 1 : int.Parse(e);

                Ctrl.IsInDemo = !((IWinchimConfiguration) DevInfo.Config).IsLicenced("MobileSync", true);
            }
            catch (Exception)
            {
               // If IsLicenced throws after the count was set, the count is still reset to 0 and
               // IsInDemo stays unchanged.
               maxAllowedClients = 0;
            }
        }

        

        private bool DeviceAnlegen(SyncTaskExecuter taskExecuter, FullSyncParams fullSyncParams)
        {
            // Counts existing devices with an Idrange above 0, leaving out the one with the first
            // selected client's name so that re-registering it does not count; needs at least one
            // selected client.
            var prevDevices = DevInfo.DbLoader.Anwender.Count(p => p.Idrange > 0 && !p.Name.Equals(fullSyncParams.SelectedClients[0].Name));

            if (prevDevices > 0)
            {
                // The licence is only checked when other devices exist. Example: a licence of 2
                // with 3 other devices gives 2 < 3, so the limit is exceeded.
                if (maxAllowedClients < prevDevices)
                {
                    // In January and December exceeding the limit only produces a warning, and
                    // registering continues.
                    if (DateTime.Today.Month == 1 || DateTime.Today.Month == 12)
                    {
                        fullSyncParams.Message = "WARNUNG: Die freigeschaltete Anzahl von Geräten (" + maxAllowedClients + ") wäre bereits erreicht!\n" +
                            "Sie können die Geräte jetzt anlegen, \nzukünfig ist allerdings eine neue mobile Lizenz erforderlich.\n" +
                            "Alternativ können sie in Winchim unter Stammdaten/Allgemeine Daten/Anwender nicht benötigte Geräte deaktivieren.";
                                fullSyncParams.MessageTyp = UnitTypeDefs.MessageTyp.Warning;
                    }
                    else
                    {
                        fullSyncParams.Message = "Die freigeschaltete Anzahl von Geräten (" + maxAllowedClients + ") ist bereits erreicht!\n" + 
                            "Für eine weiteres Gerät brauchen Sie eine weitere Lizenz!\n" +
                            "Alternativ können sie in Winchim unter Stammdaten/Allgemeine Daten/Anwender nicht benötigte Geräte deaktivieren.";
                        fullSyncParams.MessageTyp = UnitTypeDefs.MessageTyp.Error;

                        return false;
                    }
                }
            }

            // A Windows device whose creation succeeds gets its DeviceKey cleared, which skips the
            // config files below and passes null to ReadyForNewDevice; a failed creation ends
            // registering.
            if (fullSyncParams.DeviceKey == "WINDOWS" || fullSyncParams.DeviceKey == "WINRECH")
            {
                if (WorkerCreateWinDevice.CreateWinDevice(Ctrl, fullSyncParams))
                    fullSyncParams.DeviceKey = null;
                else
                    return false;

            }
            else
            {
                // The result of Android device creation is not checked.
                WorkerCreateWinDevice.CreateAndroidDevice(Ctrl, fullSyncParams);
            }

            var msg = Communicationhandler.ReadyForNewDevice(fullSyncParams.DeviceKey);

            // Joins any licence warning with the handler message; Trim removes the newline when
            // either part is empty.
            fullSyncParams.Message = (fullSyncParams.Message + "\n" + msg).Trim();

            // An empty message means the handler is ready for the new device; any text is treated
            // as a refusal.
            if (string.IsNullOrEmpty(msg))
            {
                var ftpParams =
                    new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));

                var fullSyncDate = Communicationhandler.PrepareNewDevice(ftpParams);

                if (!string.IsNullOrEmpty(fullSyncParams.DeviceKey))
                {
                    // Semicolon-separated line with the device key, first client, FTP user name,
                    // password and server, the date from PrepareNewDevice and the current year.
                    var cont = "DeviceConfig:" + fullSyncParams.DeviceKey + ";" + fullSyncParams.SelectedClients[0] + ";" + ftpParams.Username + ";" + ftpParams.Password + ";" + ftpParams.FtpServer + ";" + fullSyncDate + ";" + DateTime.Today.Year;

                    MhFunctions.SaveToFile(cont, Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "3_" + fullSyncParams.DeviceKey + ".inf"), null);
                    MhFunctions.SaveToFile(cont, Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + fullSyncParams.DeviceKey + "_" + fullSyncParams.SelectedClients[0] + ".inf"), null);
                }

                // Task 61 runs now, while tasks 16 and 63 are queued in that order; 63 returns to
                // InternalExecute to build the client databases.
                taskExecuter.Execute(new SyncTask(61, fullSyncParams.SelectedClients));
                taskExecuter.AddSyncTask(new SyncTask(16));
                taskExecuter.AddSyncTask(new SyncTask(63, fullSyncParams));

                return true;
            }

            // Only this refusal path sets Ok to false; the licence and Windows-creation failures
            // return false without it.
            fullSyncParams.Ok = false;
            return false;
        }

        private void MakeClientDb(FullSyncParams fullSyncParams)
        {
            // DoOnNotifyGbakFinished is passed as the callback for each backup the worker starts.
            var db = new WorkerDbCreator(Controller, DoOnNotifyGbakFinished);
            db.CreateMobileDbs(fullSyncParams);
        }

        private void DoOnNotifyGbakFinished(int backupMode)
        {
            // backupMode is not used, and task 17 is only queued when an earlier InternalExecute
            // saved an executor.
            if(taskExec != null)
                taskExec.AddSyncTask(new SyncTask(17));

            Ctrl.HandleAction((int) UnitTypeDefs.UserAction.MobileSync, (int) UnitTypeDefs.ActionStatusMsg.SyncSend);
        }
    }
}
