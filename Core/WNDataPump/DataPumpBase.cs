/*
 * Copies table data between a local and a remote database in either direction, with run-specific
 * behaviour supplied by an IDataConverter. ExecuteDataPumpAsync sets the direction, prepares the
 * destination file and creates both connectors. It then lets the converter prepare and pick pump
 * tables. FillPChimAsync copies the tables in slices, each slice in one source and one destination
 * transaction. Finally the converter's FinishSync is called and status messages are sent. To-cloud
 * runs read local and write remote; from-cloud runs do the reverse. Subclasses choose the default
 * converter and may override how connectors and the destination file are obtained.
 */
using BraneRa;
using System;
using System.Data;
using System.IO;
using System.Linq;
using LorleVel;
using WNDataPump.DataConverter;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace WNDataPump
{
    public abstract class DataPumpBase : DataModulBase
    {
        public enum SyncDirection { ToCloud, FromCloud }
        /// <summary>
        /// Default for commitIntervall; the converter turns the interval into the slice size.
        /// </summary>
        private const int KO_RECORDS_TO_COMMIT = 500;
        private StatusEventHandler sh;
        private SyncDirection syncDirection;
        private DataConnector localConnector;
        private DataConnector remoteConnector;
        private IDataConverter dataConverter;


        /// <summary>
        /// Both properties read syncDirection, so they are only meaningful after
        /// ExecuteDataPumpAsync has set it for the current run.
        /// </summary>
        private DataConnector destinationConnector => syncDirection == SyncDirection.ToCloud ? remoteConnector : localConnector;
        private DataConnector sourceConnector => syncDirection == SyncDirection.ToCloud ? localConnector : remoteConnector;

        public void SetDataConverter(IDataConverter converter)
        {
            dataConverter = converter;
        }

        private int commitIntervall = KO_RECORDS_TO_COMMIT;
        public DataPumpBase(DbController cont) : base(cont)
        {
            try
            {
                // A positive integer setting replaces the default of 500. Missing, non-numeric or
                // non-positive values keep it, and any exception while reading is ignored.
                if (int.TryParse(DevInfo.Config.Settings.GetProperty("CommitIntervall")?.ToString(), out int intervall) && intervall > 0)
                    commitIntervall = intervall;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Fetched once from the data provider and cached; if the module is missing it stays null
        /// and each call looks again.
        /// </summary>
        protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);


        /// <summary>
        /// Throws when there is no cloud configuration or no destination account, and returns null
        /// for a database system other than the three handled.
        /// </summary>
        protected virtual DataConnector LoadRemoteConnector()
        {
            var configParams = this.DevInfo.Config as MeldaVex.DBLoader.ICloudConfiguration;
            if (configParams == null) 
                throw new Exception("Fehler: Keine Cloud-Konfiguration gefunden!");

            if (configParams.DbDestParams == null) 
                throw new Exception("Fehler: Keine Cloud-DB-Verbindung gefunden!");

            if (configParams.DbDestParams.DatabaseSystem == LorleVel.Interfaces.DbSystem.Firebird)
                return new DataConnectorFb(configParams.DbDestParams);
            else if (configParams.DbDestParams.DatabaseSystem == LorleVel.Interfaces.DbSystem.PostgreSql)
                return new DataConnectorPostgre(configParams.DbDestParams);
            else if (configParams.DbDestParams.DatabaseSystem == LorleVel.Interfaces.DbSystem.SQLite)
                return new DataConnectorSqLite(configParams.DbDestParams.DbConnection);
            else
                return null;
        }

        protected virtual DataConnector LoadLocalConnector()
        {
            return new DataConnectorFb(this.DevInfo.Config.DbParams);
        }

        /// <summary>
        /// Any exception from either loader is logged and turned into false, which stops the run in
        /// ExecuteDataPumpAsync.
        /// </summary>
        protected bool LoadConnectors()
        {
            try
            {
                localConnector = LoadLocalConnector();
                remoteConnector = LoadRemoteConnector();
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The base pump has no file to prepare; DataPumpPChim overrides this.
        /// </summary>
        protected virtual bool PrepareDestinactionDbFile()
        {
            return true;
        }

        public bool ExecuteDataPump()
        {
            // Blocks until done; runs every table in the to-cloud direction.
            return ExecuteDataPumpAsync(null, false).GetAwaiter().GetResult();
        }

        public async System.Threading.Tasks.Task<bool> ExecuteDataPumpAsync(string tableName, bool syncBackFromCloud, bool sync = false)
        {
            bool ok = true;

            // Clears a stop request left from an earlier run; the flag is read again after each
            // table and at the end.
            Sh.Stopped = false;
            syncDirection = syncBackFromCloud ? SyncDirection.FromCloud : SyncDirection.ToCloud;

            // ok is chained with &&, so a failed stage skips every later one. Each later check
            // also sees false, so one early failure sends the later error messages too.
            ok = PrepareDestinactionDbFile();
            if (!ok)
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1108, "FEHLER:  Vobereitung der Zieldatenbank fehlgeschlagen!"));

            ok = ok && LoadConnectors();
            if (!ok)
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1108, "FEHLER:  Fehler beim Laden der erforderlichen Connectors"));

            ok = ok && dataConverter.PrepareSync(localConnector, remoteConnector);
            if (!ok)
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1108, "FEHLER:  Fehler bei der Vorbereitung des Datenabgleichs: " + dataConverter?.ErrorMessage));

            // The last argument is true when a single table was requested.
            ok = ok && dataConverter.LoadPumpTables(sourceConnector, destinationConnector, !string.IsNullOrEmpty(tableName));

            // With no pump tables the fill is skipped and ok keeps its value.
            if (ok && dataConverter.PumpTables != null && dataConverter.PumpTables.Any()) 
                ok = await FillPChimAsync(sourceConnector, destinationConnector, dataConverter, tableName, sync);

            // FinishSync is called whatever the outcome and is told whether the run succeeded.
            dataConverter?.FinishSync(localConnector, remoteConnector, syncDirection, ok);

            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1108, "Synchronisation beendet"));
            Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs()
            {
                MessId = 2004,
                Message = "Synchronisation beendet",
                WorkFlowKey = "21"
            });

            // The result is false if any stage failed or the user stopped the run.
            return ok && !Sh.Stopped;

        }

        /// <summary>
        /// Returns false if any transaction fails to start, a table fails without IgnoreErrors, or
        /// an exception occurs; otherwise it returns ok after the last table processed.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> FillPChimAsync(DataConnector sourceConnector, DataConnector destConnector, IDataConverter dataConverter, string tableName, bool sync)
        {
            if (dataConverter == null)
            {
                Sh.SendErrorMsg(this, new StatusChangedEventArgs()
                {
                    MessId = 2003,
                    Message = "Fehler bei der Sychnronisation",
                    ZusatzInfo = "Kein DataConverter angegeben"
                });
                return false;
            }

            try
            {
                bool ok = true;
                bool bvStop = false;

                // A null name or "ALL" selects every pump table; any other name selects tables
                // whose Table equals it.
                var tablesToFill = this.dataConverter.PumpTables.Where(t => tableName == null || t.Table == tableName || tableName == "ALL");
                int totalCount = tablesToFill.Count();
                int currCount = 0;
                // The tables are grouped into slices whose size the converter derives from
                // commitIntervall; each slice gets its own pair of transactions.
                var slices = tablesToFill.GetSlices(dataConverter.GetCommitIntervall(commitIntervall));

                foreach (var fewTables in slices)
                {
                    if (bvStop) break;
                    // A null connection makes BeginTransaction throw, which the outer catch logs
                    // and turns into false.
                    using (var sourceDb = sourceConnector.ConnectToDb())
                    using (var sourceTrans = sourceDb.BeginTransaction())
                    {
                        using (var destDb = destConnector.ConnectToDb())
                        using (var destTrans = destDb.BeginTransaction())
                        {
                            // Called once per slice so the converter can set up the destination
                            // transaction before any table is written.
                            ok = dataConverter.PrepareTransaction(syncDirection, destTrans);
                            if (!ok)
                            {
                                Sh.SendErrorMsg(this, new StatusChangedEventArgs()
                                {
                                    MessId = 2003,
                                    Message = "Fehler beim Starten der Transaction ",
                                    ZusatzInfo = dataConverter.ErrorMessage
                                });
                                // Leaves the slice loop; both transactions are disposed without
                                // commit, and the summary below reports the failure.
                                break;
                            }

                            foreach (var pumpTable in fewTables)
                            {
                                Sh.SendProgressMsg(this, new StatusChangedEventArgs()
                                {
                                    MessId = 2003,
                                    Message = dataConverter.Purpose,
                                    ZusatzInfo = pumpTable.Id + " - " + pumpTable.Table,
                                    MaxCnt = totalCount,
                                    CurrCnt = ++currCount
                                });

                                ok = await pumpTable.FillTableAsync(sourceTrans, destTrans, destConnector.DbScheme, dataConverter);
                                // StoreProcessing records the table through the source transaction
                                // only when the fill succeeded.
                                if (ok)
                                    dataConverter.StoreProcessing(sourceTrans, pumpTable);

                                // A failing table marked IgnoreErrors does not stop the slice. ok
                                // stays false only until the next table sets it again.
                                if (!ok && !pumpTable.IgnoreErrors)
                                {
                                    Sh.SendErrorMsg(this, new StatusChangedEventArgs()
                                    {
                                        MessId = 2003,
                                        Message = "Fehler bei: " + dataConverter.Purpose,
                                        ZusatzInfo = pumpTable.Id + " - " + pumpTable.Table + " - " + pumpTable.Error
                                    });
                                    // Returning here disposes both transactions of this slice
                                    // without commit; earlier slices stay committed.
                                    return false;
                                }

                                // A stop request ends the slice after the current table, and that
                                // partial slice is still committed.
                                bvStop = Sh.Stopped;
                                if (bvStop)
                                    break;
                            }

                            // The destination is committed before the source, so the converter's
                            // bookkeeping in the source is committed only after the data has been
                            // written.
                            destTrans.Commit();
                        }

                        // Skipped when the last table of the slice failed, though the source
                        // transaction is still committed.
                        if (ok)
                            dataConverter.PrepareCommitSync(sourceTrans, tableName, syncDirection);

                        sourceTrans.Commit();
                    }
                }

                Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs()
                {
                    MessId = 2003,
                    Message = ok ? dataConverter.Purpose : "Fehler bei: " + dataConverter.Purpose,
                    ZusatzInfo = "Synchronisation abgeschlossen"
                });

                return ok;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return false;
            }
        }
    }

    public class DataPumpCloud : DataPumpBase
    {
        public DataPumpCloud(DbController cont) : base(cont)
        {
            // Default converter; DataModulCloudSync replaces it with a task-specific one before
            // each run.
            SetDataConverter(new DataConverterCloud());
        }
    }

    public class DataPumpPChim : DataPumpBase
    {
        /// <summary>
        /// The template file is read from the application directory and copied to the temp path
        /// under the same name.
        /// </summary>
        private const string DBNAME = "PChim.db";
        private string pChimFile;
        public string DbFileName => pChimFile;

        public DataPumpPChim(DbController cont) : base(cont)
        {
            SetDataConverter(new DataConverterPChim());
        }

        /// <summary>
        /// pChimFile is set by PrepareDestinactionDbFile, which ExecuteDataPumpAsync calls before
        /// LoadConnectors.
        /// </summary>
        protected override DataConnector LoadRemoteConnector()
        {
            return new DataConnectorSqLite(pChimFile);
        }

        protected override bool PrepareDestinactionDbFile()
        {
            try
            {
                var path = MHWinExtensions.GetApplicationPath();
                var templateFile = Path.Combine(path, DBNAME);

                pChimFile = Path.Combine(Ctrl.PlattformAdapter.Configuration.TempPath, DBNAME);
                // Overwrites any earlier copy, so each run starts from a fresh copy of the
                // template.
                File.Copy(templateFile, pChimFile, true);

                return File.Exists(pChimFile);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return false;
            }
        }
    }

}
