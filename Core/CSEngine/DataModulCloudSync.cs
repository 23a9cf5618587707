/*
 * Works out from the cloud log table which sync steps are due and runs them in order on the shared
 * "CSFullCopy" pump module. ExecuteDataSync rebuilds the step list through LoadSyncTasks. For each
 * step it installs a matching converter on the pump and awaits a full pump run. Only SyncFromCloud
 * passes true as the direction flag. Every step calls SetDataConverter on the same DataPumpCloud
 * instance, so after a run the pump keeps the converter of the last step. ExecuteDataPump starts a
 * single-table run with whatever converter the pump holds at that moment.
 */
using BraneRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorleVel;
using LorleVel.Interfaces;
using WNDataPump;
using WNDataPump.DataConverter;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace CSEngine
{
    public class DataModulCloudSync : DataModulBase, IViewModel
    {
        /// <summary>
        /// Replaced by LoadSyncTasks only after the log rows load; if the connection is null or the
        /// read throws, the list from the previous run is kept.
        /// </summary>
        private List<SyncTask> syncTasks = new List<SyncTask>();
        private enum SyncTask { CreateCloudCompany = 1, PumpToCloud = 2, SyncFromCloud = 3, SyncToCloud = 4 }
        /// <summary>
        /// Set and checked without locking; it only makes a call that starts while another run is
        /// being awaited return at once.
        /// </summary>
        private bool isSyncRunning = false;

        public DataModulCloudSync(DbController cont) : base(cont)
        {
        }
        
        /// <summary>
        /// Runs a single table, or every table when the name is null or "ALL", in the to-cloud
        /// direction.
        /// </summary>
        public void ExecuteDataPump(string tableName)
        {
            if (Ctrl.DataProvider.GetDataModul("CSFullCopy") is DataPumpCloud dp)
            {
                // The task is discarded, so the caller neither waits for the pump nor sees its
                // result.
                _ = dp.ExecuteDataPumpAsync(tableName, false);
            }
        }

        public async Task ExecuteDataSync()
        {
            // An overlapping call returns a completed task and does nothing.
            if (isSyncRunning) return;

            try
            {
                isSyncRunning = true;
                LoadSyncTasks();
                // If the module is missing or not a DataPumpCloud, the tasks are loaded but none
                // runs.
                if (Ctrl.DataProvider.GetDataModul("CSFullCopy") is DataPumpCloud dp)
                {
                    // Steps run strictly one after another, in the order LoadSyncTasks added them;
                    // each awaits its whole pump run.
                    foreach (SyncTask task in syncTasks)
                    {
                        switch (task)
                        {
                            case SyncTask.CreateCloudCompany:
                                await CreateCloudCompany(dp);
                                break;
                            case SyncTask.PumpToCloud:
                                await PumpToCloud(dp);
                                break;
                            case SyncTask.SyncFromCloud:
                                await SyncFromCloud(dp);
                                break;
                            case SyncTask.SyncToCloud:
                                await SyncToCloud(dp);
                                break;
                            default:
                                break;
                        }
                    }
                }
                return;
            }
            finally
            {
                // Reset in finally so an exception in any step does not block later runs.
                isSyncRunning = false;
            }
        }

        private async Task SyncToCloud(DataPumpCloud dp)
        {
            DataConverterSync dataConverter = new DataConverterSync();
            // The converter flag and the direction argument of the pump call must agree; here both
            // mean local to cloud.
            dataConverter.SyncBackFromCloud = false;
            dp.SetDataConverter(dataConverter);
            await dp.ExecuteDataPumpAsync(null, false);
        }

        private async Task SyncFromCloud(DataPumpCloud dp)
        {
            DataConverterSync dataConverter = new DataConverterSync();
            // Both the converter flag and the pump argument select cloud to local.
            dataConverter.SyncBackFromCloud = true;
            dp.SetDataConverter(dataConverter);
            await dp.ExecuteDataPumpAsync(null, true);
        }

        private async Task PumpToCloud(DataPumpCloud dp)
        {
            DataConverterCloudPump dataConverter = new DataConverterCloudPump();
            dp.SetDataConverter(dataConverter);
            await dp.ExecuteDataPumpAsync(null, false);
        }

        private async Task CreateCloudCompany(DataPumpCloud cp)
        {
            DataConverterCreateCompany dataConverter = new DataConverterCreateCompany();
            cp.SetDataConverter(dataConverter);
            await cp.ExecuteDataPumpAsync(null, false);
        }

        private void LoadSyncTasks()
        {
            {
                TableDescription TD = TableFactory.GetTableLog_cloud();
                RecordList<ELog_cloud> RLog = new RecordList<ELog_cloud>();
                // Only log rows with an ID below 10 are read; the checks below look up rows by
                // LogTypes values.
                TD.SqlCondition = $"WHERE ID<10";
                try
                {
                    using (IDataConnection DC = DbConn.OpenDataConnection())
                    {
                        if (DC == null)
                        {
                            // Returning here skips the reset below, so the old task list stays in
                            // effect.
                            return;
                        }
                        using (IDataTransaction DT = DC.GetDataTransaction())
                        {
                            DT.Fill(TD, RLog);
                        }
                    }

                    syncTasks = new List<SyncTask>();

                    // Company creation is queued unless a CreateCompany row exists with Success
                    // "J" and a non-empty Msg.
                    ELog_cloud lastLog = RLog.FirstOrDefault(e => e.Id == (int)LogTypes.CreateCompany && e.Success == "J");
                    if (string.IsNullOrEmpty(lastLog?.Msg))
                    {
                        syncTasks.Add(SyncTask.CreateCloudCompany);
                    }

                    lastLog = RLog.FirstOrDefault(e => e.Id == (int)LogTypes.DataPump);
                    // Example outcomes: no DataPump row queues PumpToCloud only; Success "X"
                    // queues SyncFromCloud then PumpToCloud; Lastsync set with Success "J" queues
                    // SyncToCloud then SyncFromCloud.
                    if (lastLog?.Lastsync == null || lastLog?.Success != "J")
                    {
                        if (lastLog?.Success == "X")
                        {
                            syncTasks.Add(SyncTask.SyncFromCloud);
                        }
                        syncTasks.Add(SyncTask.PumpToCloud);
                    }
                    else
                    {
                        syncTasks.Add(SyncTask.SyncToCloud);
                        syncTasks.Add(SyncTask.SyncFromCloud);
                    }

                }
                catch (Exception ex)
                {
                    // The error is recorded and not rethrown, so ExecuteDataSync goes on with
                    // whatever syncTasks holds.
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            }
        }
    }
}
