/*
 * Imports files that another device or the server has dropped into the LOG folder under DataPath,
 * and acts on each one. A single task run first unpacks or routes every matching zip, then lists
 * the folder again, so files just extracted are handled in the same run. Each file is sent to a
 * reader chosen by its name or extension. The readers write changes, blob data and device settings
 * into the database or configuration, and they report progress and errors through status events
 * and the shared ErrorList. As a rule, a handled file is deleted, a failed one is moved to BAK or
 * ERR, and one that a reader returns from early stays where it is for a later run.
 */
using System.Globalization;
using System.Xml.Serialization;
using LorleVel;
using QuaneNo.Records;
using WNGlobals;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.GZip;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Engine.SyncHandler
{
    /// <summary>
    /// Sync handler that only answers the task with id 18; for any other task it returns false and
    /// leaves the task to other handlers.
    /// </summary>
    public class SyncLogExchange : SyncBase
    {
        /// <summary>
        /// Builds the CHANGES table description once per instance, for PC or mobile layout
        /// according to IsPc.
        /// </summary>
        public SyncLogExchange(ControllerBase cont) : base(cont)
        {
            tableDefinition = new TablesChanges(DevInfo.Config.IsPc);
        }

        /// <summary>
        /// Becomes null when Controller is null, so every method that opens a connection through it
        /// needs a controller.
        /// </summary>
        protected IDbConnectionModul DbConn => Controller?.DbConnection;


        /// <summary>
        /// Two passes over the same folder. First, zips are extracted into LOG or routed elsewhere.
        /// Then the folder is listed again with a wider mask, and each file goes to the first
        /// matching branch in the order given. Returns true once the task id matches, even when
        /// single files fail.
        /// </summary>
        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            // Any task id other than 18 is not handled here; returning false leaves it to another
            // handler.
            if (syncTask.TaskId != 18)
            {
                return false;
            }
            // LOG is both the folder read here and the target that general zips are extracted into
            // by ReadZipFile.
            var di = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "LOG"));
            // The server reads only files whose names start with "1_", and clients only those
            // starting with "0_". PrepareBefund writes the opposite prefix, so what one side
            // writes is picked up by the other.
            var prefix = DevInfo.IsServer ? "1_" : "0_";
            // Zips are processed first so that their extracted contents appear in the second
            // listing below.
            var files = di.GetFiles(prefix + "*.zip");
            foreach (var f in files)
            {
                ReadZipFile(f);
            }
            // Relisted after extraction: this array holds leftover and newly extracted files, and
            // its length decides WorkDone.
            files = di.GetFiles(prefix + "*.*");
            var devList = new List<string>();
            // Branch order matters: a name containing "_dat_" or "_epen_" is matched by content
            // before any extension check, so "1_X_DAT_5.xml" goes to ReadDatFile and not to
            // ReadLogFile.
            foreach (var f in files)
            {
                // On the server, collects each distinct client name once from the file names.
                if (DevInfo.IsServer)
                {
                    var clientName = DataExchange.GetClientName(f.Name);
                    if (devList.IndexOf(clientName) < 0)
                    {
                        devList.Add(clientName);
                    }
                }
                // Matches are case-insensitive because the name is lowercased. Extensions with no
                // branch here, including leftover .zip files, are ignored.
                if (f.Name.ToLower().Contains("_dat_"))
                {
                    ReadDatFile(f);
                }
                else
                    if (f.Name.ToLower().Contains("_epen_"))
                {
                    ReadEPenFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".xml"))
                {
                    ReadLogFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".acc"))
                {
                    ReadAccFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".inf"))
                {
                    ReadAccFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".db"))
                {
                    ReadSdfFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".sdf"))
                {
                    ReadSdfFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".mss"))
                {
                    ReadMsgFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".new"))
                {
                    ReadNewFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".pdf"))
                {
                    ReadPdfFile(f);
                }
                else if (f.Name.ToLower().EndsWith(".fbk"))
                {
                    ReadFbkFile(f, taskExecuter);
                }
            }
            // Set from the second listing, so a run that only consumed zips whose extraction left
            // nothing behind reports no work.
            SyncState.WorkDone = files.Length != 0;
            return true;
        }

        /// <summary>
        /// CHANGES table description built in the constructor; ReadLogFile uses it to post imported
        /// records.
        /// </summary>
        readonly TableCollection tableDefinition;

        /// <summary>
        /// Takes away the +10 offset that ReadLogFile adds to imported states. Only states 11 to 19
        /// are affected, so 13 becomes 3 while 10 and 20 stay as they are.
        /// </summary>
        void ResendPendingChanges()
        {
            DbConn.QuickExecuteCommand(new SqlCommand("UPDATE Changes SET State=State-10 WHERE State>10 AND State<20"), false);
        }


        /// <summary>
        /// Imports a serialized list of RecordChange into CHANGES in one transaction. The file is
        /// deleted only after a successful commit, moved to BAK if a record fails, and moved to ERR
        /// if it cannot be deserialized.
        /// </summary>
        void ReadLogFile(FileInfo fileInfo)
        {
            // While ReadZipFile or ReadSdfFile has marked the client database as being prepared,
            // the file is left untouched, so the next run picks it up again.
            if (!DevInfo.IsServer)
            {
                if (DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation)
                {
                    return;
                }
            }
            // Starts false, and later holds the result of the most recent PostUpdates. It
            // therefore decides between commit and rollback for the whole file.
            var ok = false;
            var clName = DataExchange.GetClientName(fileInfo.Name);
            // Stays null when deserialization fails. The import block below then skips its loop,
            // but still goes on to open a transaction.
            EventList<RecordChange> changes = null;
            try
            {
                // XmlSerializer reads the whole list in one call; any malformed element throws and
                // leads to the catch that moves the file to ERR.
                using (var sr = new StreamReader(fileInfo.FullName))
                {
                    var xmlSerializer = new XmlSerializer(typeof(EventList<RecordChange>));
                    changes = (EventList<RecordChange>)xmlSerializer.Deserialize(sr);
                }
                ok = true;

                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(16, "Datei " + fileInfo.Name + " eingelesen", clName));
            }
            catch (Exception ex)
            {
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-16, "Fehler beim Lesen der Datei " + fileInfo.Name, clName, ex));
                try
                {
                    // The ERR folder is expected to exist; a failed move is reported with its own
                    // status and is not rethrown.
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "ERR"), fileInfo.Name));
                }
                catch (Exception ex2)
                {
                    Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-16, "Fehler beim Verschieben der Datei " + fileInfo.Name, clName, ex2));
                }
            }
            // Only on the server, and only for a non-empty import, the client named in the file
            // gets a fresh Lastsync.
            if (DevInfo.IsServer && changes != null && changes.Any())
            {
                var client = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name.Equals(clName));
                if (client != null)
                {
                    client.Lastsync = DateTime.Now;
                }
            }
            // The outer try catches connection failures; the inner try at the transaction level
            // catches failures while posting or committing.
            try
            {
                var tableDesc = tableDefinition.GetTableDescription("CHANGES");
                using (var conn = DbConn.OpenDataConnection())
                {
                    using (var trans = conn.GetDataTransaction())
                    {
                        // Every record below goes through one transaction, so either all of the
                        // file's changes are committed or none are.
                        try
                        {
                            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1043, "XML-Datei einlesen", clName));
                            var cnt = 0;
                            if (changes != null)
                            {
                                // Records are posted in file order, and the first real failure
                                // ends the loop without posting the records after it.
                                foreach (var ch in changes)
                                {
                                    // Every record is posted as an insert, whatever state it had
                                    // on the sending side.
                                    ch.UpdateState = UpdateStates.Insert;
                                    // Shifts the state by 10 to mark a received change. For
                                    // example 1 becomes 11, which ResendPendingChanges can later
                                    // turn back into 1.
                                    ch.State += 10;
                                    // PostUpdates returns false on failure; the exception is read
                                    // from trans.ErrorHandler just below.
                                    ok = trans.PostUpdates(tableDesc, ch);
                                    if (!ok)
                                    {
                                        // A PRIMARY KEY violation, or a message containing the
                                        // WCCONSTR_00110 text, counts as success. The record is
                                        // then skipped and the import continues, so importing a
                                        // file whose rows already exist does not abort it.
                                        if (trans.ErrorHandler.LastException != null)
                                        {
                                            if (trans.ErrorHandler.LastException.Message.Contains("WCCONSTR_00110"))
                                            {
                                                ok = true;
                                            }
                                            if (trans.ErrorHandler.LastException.Message.Contains("PRIMARY KEY"))
                                            {
                                                ok = true;
                                            }
                                        }
                                    }
                                    // Any other failure stops the loop with ok false, which leads
                                    // to the rollback branch.
                                    if (!ok)
                                    {
                                        break;
                                    }
                                    cnt++;
                                    // Reports progress every 25 records, so a file of 60 records
                                    // reports at 25 and 50.
                                    if (cnt % 25 == 0)
                                    {
                                        Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(2002, cnt + "/" + cnt + "/" + changes.Count, clName));
                                    }
                                }
                            }
                            // ok reflects only the last record handled. With an empty list it
                            // keeps the value true set after deserialization, so an empty file is
                            // committed and deleted.
                            if (ok)
                            {
                                // If the commit fails, the file is neither deleted nor moved, so
                                // it is processed again on the next run.
                                if (trans.Commit())
                                {
                                    fileInfo.Delete();
                                }
                            }
                            else
                            {
                                // The file is moved before the rollback, so a failing file ends up
                                // in BAK even if the rollback also throws.
                                fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                                trans.Rollback();
                                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-15, "Logfiles in Tabelle CHANGES importieren - FEHLER", clName));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions inside the transaction are logged and rolled
                            // back, and the file stays in LOG.
                            BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-15, "Logfiles in Tabelle CHANGES importieren - FEHLER", clName));
                            trans.Rollback();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-15, "Datenbankverbindung nicht möglich - FEHLER", clName));
            }
        }

        /// <summary>
        /// Has an empty body here, so .fbk files are matched in InternalExecute but left in place;
        /// a derived class can override it to handle them.
        /// </summary>
        protected virtual void ReadFbkFile(FileInfo fileInfo, SyncTaskExecuter taskExecuter)
        {

        }

        /// <summary>
        /// Unpacks a "_conf.zip" into per-client folders on a PC, or straight into DataPath on a
        /// mobile device.
        /// </summary>
        void ReadConfFile(FileInfo fileInfo)
        {
            var clName = DataExchange.GetClientName(fileInfo.Name);
            try
            {
                string targetDir;
                // On a PC the target is DataPath/CONF/<client name>; both levels are created if
                // missing.
                if (DevInfo.Config.IsPc)
                {
                    targetDir = Path.Combine(DevInfo.Config.DataPath, "CONF");
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                    // The client name comes from the file name, so each sending device gets its
                    // own subfolder.
                    targetDir = Path.Combine(targetDir, clName);
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                }
                else
                {
                    // On a mobile device the extracted files overwrite the device's own
                    // configuration files in DataPath.
                    targetDir = DevInfo.Config.DataPath;
                }
                // The same zip key is used for every archive in this class; a false result means
                // extraction failed, and the zip is then kept in BAK.
                if (ZipService.ExtractZipFile(fileInfo, targetDir, UnitGlobals.GetZipKey()))
                {
                    fileInfo.Delete();
                }
                else
                {
                    // The status below is still raised after a failed extraction; only an
                    // exception produces the error status.
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                }
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1043, "Konfigurationsdateien eingelesen", clName));
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1043, "Fehler beim Konfigurationsdateien einlesen", clName));
            }
        }

        /// <summary>
        /// Unpacks a "_frm.zip" into PdfVorlagenPath and deletes the FRM/FrmInstalled.xml marker
        /// under DataPath.
        /// </summary>
        void ReadFrmFile(FileInfo fileInfo)
        {
            var clName = DataExchange.GetClientName(fileInfo.Name);
            try
            {
                // The extraction target is the PDF template folder, not LOG, so these files never
                // reach the second pass of InternalExecute.
                if (ZipService.ExtractZipFile(fileInfo, DevInfo.Config.PdfVorlagenPath, UnitGlobals.GetZipKey()))
                {
                    fileInfo.Delete();
                }
                else
                {
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                }
                // The marker is deleted even when extraction failed and the zip went to BAK.
                if (File.Exists(Path.Combine(Controller.DevInfo.Config.DataPath, "FRM", "FrmInstalled.xml")))
                {
                    File.Delete(Path.Combine(Controller.DevInfo.Config.DataPath, "FRM", "FrmInstalled.xml"));
                }
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1043, "PDF-Vorlagen eingelesen", clName));
                // The change notification and the progress message share code 3003; RemovePdf
                // sends the same code.
                Ctrl.InvokeNotifyChange(3003, null);
                Sh.SendProgressMsg(this, new StatusChangedEventArgs(3003, null));
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1043, "Fehler beim einlesen der PDF-Vorlagen", clName));
            }
        }

        /// <summary>
        /// Unpacks a "_rtf.zip" into the configured WordVorlagen folder.
        /// </summary>
        void ReadRtfFile(FileInfo fileInfo)
        {
            var clName = DataExchange.GetClientName(fileInfo.Name);
            try
            {
                // Without an IPdfConfiguration or with no WordVorlagen path, the method returns
                // before the zip is touched. The zip stays in LOG and is routed here again on
                // every run.
                if (DevInfo.Config is not IPdfConfiguration cfg || cfg.WordVorlagen == null)
                {
                    return;
                }
                // A successful extraction deletes the zip; a failed one moves it to BAK.
                if (ZipService.ExtractZipFile(fileInfo, cfg.WordVorlagen, UnitGlobals.GetZipKey()))
                {
                    fileInfo.Delete();
                }
                else
                {
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                }
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1043, "Word-Vorlagen eingelesen", clName));
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-1043, "Fehler beim Einlesen der Word-Vorlagen", clName));
            }
        }

        /// <summary>
        /// Routes a zip by its name suffix, compared case-insensitively; every other zip is
        /// extracted into LOG for the second pass of InternalExecute.
        /// </summary>
        void ReadZipFile(FileInfo fileInfo)
        {
            // The checks are substring matches, so "1_A_CONF.zip" and "1_A_conf.zip" both go to
            // ReadConfFile; the first match wins and returns.
            if (fileInfo.Name.Contains("_conf.zip", StringComparison.InvariantCultureIgnoreCase))
            {
                ReadConfFile(fileInfo);
                return;
            }
            if (fileInfo.Name.Contains("_frm.zip", StringComparison.InvariantCultureIgnoreCase))
            {
                ReadFrmFile(fileInfo);
                return;
            }
            if (fileInfo.Name.Contains("_rtf.zip", StringComparison.InvariantCultureIgnoreCase))
            {
                ReadRtfFile(fileInfo);
                return;
            }
            // Extracting into the same folder that InternalExecute lists again is what makes the
            // contents of the zip available in the same run.
            if (ZipService.ExtractZipFile(fileInfo, Path.Combine(DevInfo.Config.DataPath, "LOG"), UnitGlobals.GetZipKey()))
            {
                // Only on a non-PC device does a zip ending in "_DB.zip" set the
                // database-preparation flags.
                if (!DevInfo.Config.IsPc)
                {
                    // Once these flags are set, ReadLogFile on a client leaves XML change files
                    // alone until DatabaseInPreparation is cleared.
                    if (fileInfo.Name.EndsWith("_DB.zip", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DevInfo.DbLoader.DieserAnwender.Login.CheckDbFile = true;
                        DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation = true;
                    }
                }
                fileInfo.Delete();
            }
            else
            {
                try
                {
                    // If the move to BAK fails, for example because a file of that name already
                    // exists there, the zip is deleted instead, so it is not extracted again.
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                }
                catch
                {
                    // Any exception from the move ends in deletion.
                    fileInfo.Delete();
                }
            }
        }

        /// <summary>
        /// Imports one RecordBlobDaten from a "_dat_" XML file: it saves the blob into the DAT
        /// folder, and on a PC it also upserts it into the DATEN blob table.
        /// </summary>
        void ReadDatFile(FileInfo fileInfo)
        {
            // Stays null if deserialization fails; the rest of the method then does nothing.
            RecordBlobDaten data = null;
            try
            {
                using (var sr = new StreamReader(fileInfo.FullName))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RecordBlobDaten));
                    data = (RecordBlobDaten)xmlSerializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
            finally
            {
                // The source file is deleted whether or not deserialization succeeded, so a
                // malformed file is dropped after only a warning.
                fileInfo.Delete();
            }

            // The outer try turns any database failure into a warning.
            try
            {
                if (data != null)
                {
                    try
                    {
                        // Filename is preferred over Name; if both are empty, the record Id is
                        // used as the file name below.
                        var fn = !string.IsNullOrEmpty(data.Filename) ? data.Filename : data.Name;
                        // A mobile device saves every blob to disk, while a PC saves only blobs
                        // whose Extension is ".pdf", compared case-insensitively.
                        if (!DevInfo.Config.IsPc || string.Equals(data.Extension, ".pdf", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // With Filename "report.pdf" the target is DataPath/DAT/report.pdf;
                            // with no name and Id 42 it is DataPath/DAT/42.
                            data.Data.SaveToFile(!string.IsNullOrEmpty(fn) ? Path.Combine(Path.Combine(DevInfo.Config.DataPath, "DAT"), fn) : Path.Combine(Path.Combine(DevInfo.Config.DataPath, "DAT"), data.Id.ToString()));
                        }
                    }
                    catch (Exception ex)
                    {
                        // If saving under the given name fails, for example because the name is
                        // not a valid path, it is retried once under the Id; a second failure is
                        // swallowed.
                        try
                        {
                            data.Data.SaveToFile(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "DAT"), data.Id.ToString()));
                        }
                        catch
                        {
                        }
                        BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
                    }
                    // A mobile device stops after saving the file and raising status 1103; only a
                    // PC continues to the blob database.
                    if (!DevInfo.Config.IsPc)
                    {
                        Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1103, "Befund vorhanden!", (string)null));
                        return;
                    }
                    // Connects with BlobParams from the configuration; the cast expects an
                    // IWinchimConfiguration, and on a PC a different type throws and is logged as
                    // a warning.
                    using var conn = DbConn.OpenDataConnection(((IWinchimConfiguration)DevInfo.Config).BlobParams);
                    if (conn == null)
                    {
                        return;
                    }
                    using var trans = conn.GetDataTransaction();
                    var tab = new TablesBlobdata().GetTableDescription("DATEN");
                    tab.GetParameterByName("@Id").Value = data.Id;
                    var rl = new RecordList<RecordBlobDaten>();
                    trans.Fill(tab, rl);
                    // An existing row with the same Id makes the incoming record an update;
                    // otherwise it is inserted.
                    if (rl.Count > 0)
                    {
                        rl[0].CopyFrom(data);
                        data.UpdateState = UpdateStates.Update;
                    }
                    else
                    {
                        data.UpdateState = UpdateStates.Insert;
                        rl.Add(data);
                    }
                    // The incoming record itself is posted, with the UpdateState set just above.
                    trans.PostUpdates(tab, data);
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }

        /// <summary>
        /// Imports one RecordEpenPdf from an "_epen_" file into EPENPDF, then inserts each of its
        /// Epen child records into EPEN. The source file is deleted whatever the outcome.
        /// </summary>
        void ReadEPenFile(FileInfo fileInfo)
        {
            RecordEpenPdf data = null;
            try
            {
                using (var sr = new StreamReader(fileInfo.FullName))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RecordEpenPdf));
                    data = (RecordEpenPdf)xmlSerializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
            finally
            {
                // Deleted in finally, as in ReadDatFile, so a failed read does not cause a retry.
                fileInfo.Delete();
            }
            try
            {
                if (data != null)
                {
                    // Unlike ReadDatFile, there is no IsPc check here, so the cast to
                    // IWinchimConfiguration applies on any device.
                    using var conn = DbConn.OpenDataConnection(((IWinchimConfiguration)DevInfo.Config).BlobParams);
                    if (conn == null)
                    {
                        return;
                    }
                    using var trans = conn.GetDataTransaction();
                    var tablesBlobdata = new TablesBlobdata();
                    var tab = tablesBlobdata.GetTableDescription("EPENPDF");
                    tab.GetParameterByName("@Id").Value = data.Id;
                    var rl = new RecordList<RecordEpenPdf>();
                    trans.Fill(tab, rl);
                    if (rl.Count > 0)
                    {
                        rl[0].CopyFrom(data);
                        data.UpdateState = UpdateStates.Update;
                    }
                    else
                    {
                        data.UpdateState = UpdateStates.Insert;
                        rl.Add(data);
                    }
                    trans.PostUpdates(tab, data);
                    // Child rows are always posted as inserts, each with the EPEN table
                    // description attached; existing rows are not looked up first.
                    foreach (var dat in data.Epen)
                    {
                        dat.UpdateState = UpdateStates.Insert;
                        dat.Table = tablesBlobdata.GetTableDescription("EPEN");
                        trans.PostUpdates(dat.Table, dat);
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }

        /// <summary>
        /// Reads a message file line by line and raises one status event per line, using the code,
        /// app name, date and text parsed from it.
        /// </summary>
        void ReadMsgFile(FileInfo fileInfo)
        {
            try
            {
                // ReadToList is given the FileInfo and a null second argument; each returned
                // string is handled as one message line.
                var msgs = MhFunctions.ReadToList(fileInfo, null);
                foreach (var m in msgs)
                {
                    try
                    {
                        // Line format is code;appName;date;message, and trailing fields may be
                        // left out.
                        var parts = m.Split(';');
                        // Split always returns at least one element, so the zero-length branch is
                        // never taken. An empty line gives [""], int.Parse throws, and that line
                        // is reported as failed.
                        var code = parts.Length == 0 ? 0 : int.Parse(parts[0]);
                        // Parsed with the current culture; when the date field is missing, the
                        // time of import is used.
                        var date = parts.Length > 2 ? DateTime.Parse(parts[2]) : DateTime.Now;
                        var message = parts.Length > 3 ? parts[3] : "";
                        var appName = parts.Length > 1 ? parts[1] : "";
                        // With "7;Scanner" the code is 7, the app name is "Scanner", the message
                        // is empty and the date is now.
                        Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(code, message, DataExchange.GetClientName(fileInfo.Name), appName, date));
                    }
                    catch (Exception ex)
                    {
                        Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-18, "Statusfile " + fileInfo.FullName.ToUpper() + " konnte nicht verarbeitet werden", DataExchange.GetClientName(fileInfo.Name), ex));
                        BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                    }

                }
                // Deleted after all lines, including any that failed; only an exception outside
                // the per-line catch leaves the file in place.
                fileInfo.Delete();
            }
            catch (Exception ex)
            {
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-18, "Statusfile " + fileInfo.FullName.ToUpper() + " konnte nicht verarbeitet werden", DataExchange.GetClientName(fileInfo.Name), ex));
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }

        /// <summary>
        /// On the server, moves a .new file into DataPath/SDF and replaces any file of the same
        /// name; a client simply deletes it.
        /// </summary>
        void ReadNewFile(FileInfo fileInfo)
        {
            // Nothing here catches exceptions, so a failed move propagates to InternalExecute.
            if (DevInfo.IsServer)
            {
                var fn = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "SDF"), fileInfo.Name);
                if (File.Exists(fn))
                {
                    File.Delete(fn);
                }
                // The delete just before is needed because MoveTo with this overload fails if the
                // target already exists.
                fileInfo.MoveTo(fn);
            }
            else
            {
                // A client deletes the .new file without reading it.
                fileInfo.Delete();
            }
        }

        /// <summary>
        /// Same pattern as ReadNewFile, with DataPath/DAT as the target for .pdf files.
        /// </summary>
        void ReadPdfFile(FileInfo fileInfo)
        {
            if (DevInfo.IsServer)
            {
                var fn = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "DAT"), fileInfo.Name);
                if (File.Exists(fn))
                {
                    File.Delete(fn);
                }
                // The existing copy is deleted first so that the move replaces it.
                fileInfo.MoveTo(fn);
            }
            else
            {
                fileInfo.Delete();
            }
        }

        /// <summary>
        /// Accepts a new database file (.db or .sdf). Pending mobile log files are written first,
        /// then the file is moved, and the configuration is reloaded and flagged for a database
        /// check.
        /// </summary>
        void ReadSdfFile(FileInfo fileInfo)
        {
            try
            {
                // Pending log files are written before the database is replaced, so they come from
                // the current database.
                var logWriter = new WorkerWriteLogFilesMobile(Controller);
                logWriter.WriteMobileLogFiles();
                // The second call, with true, is skipped for the user "ANDROIDDEMO" and whenever
                // the controller is in demo mode.
                if (!"ANDROIDDEMO".Equals(DevInfo.DbLoader.DieserAnwender.Name) && !Controller.IsInDemo)
                {
                    logWriter.WriteMobileLogFiles(true);
                }
                // The server keeps the received file in BAK; a client places it in SDF.
                var fn = Path.Combine(Path.Combine(DevInfo.Config.DataPath, DevInfo.IsServer ? "BAK" : "SDF"), fileInfo.Name);
                if (File.Exists(fn))
                {
                    File.Delete(fn);
                }
                fileInfo.MoveTo(fn);
                // CheckDbFile is set on the DbParams before LoadConfiguration, and on the user's
                // Login after it.
                DevInfo.Config.DbParams.CheckDbFile = true;
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(3001, "Neue Datenbank wurde empfangen"));
                Ctrl.InvokeNotifyChange(3001, null);
                // Reloads through DbConn after the file has moved, so the new database is the one
                // loaded.
                DevInfo.LoadConfiguration(DbConn);
                DevInfo.DbLoader.DieserAnwender.Login.CheckDbFile = true;
                // On a client this makes ReadLogFile skip change files until the preparation flag
                // is cleared.
                DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the command lines of an .acc or .inf file. Each line begins with a keyword and a
        /// colon, and the text after the colon is the argument. Change lines share one transaction
        /// that is opened lazily, and the file is deleted only if no line failed.
        /// </summary>
        private void ReadAccFile(FileInfo fileInfo)
        {
            try
            {
                var lines = MhFunctions.ReadToList(fileInfo, null);
                // Cleared by any failing line or any false result from ConfirmChanges; it decides
                // between delete and BAK.
                var ok = true;
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1043, "Änderungen bestätigen", DataExchange.GetClientName(fileInfo.Name)));
                var cnt = 0;
                var saveSettings = false;
                // Both stay null until the first Change line; GetOrOpenTransaction opens them only
                // then.
                IDataTransaction trans = null;
                IDataConnection conn = null;
                try
                {
                    // Each line has its own try, so a bad line is logged and the lines after it
                    // still run.
                    foreach (var s in lines)
                    {
                        try
                        {
                            // "Change:5;123;3" gives ConfirmChanges(trans, 5, 123, 3); without a
                            // third field the status is 7. A Change line without ';' matches no
                            // branch and is ignored.
                            if (s.StartsWith("Change:") && s.Contains(";"))
                            {
                                // Each slice length equals its keyword's length, for example 7 for
                                // "Change:" and 10 for "RemovePdf:". A new keyword needs a
                                // matching index.
                                var pars = s[7..].Trim().Split(';');
                                trans = GetOrOpenTransaction(trans, ref conn);
                                // &= keeps ok false once any confirmation has failed, while later
                                // lines are still confirmed.
                                ok &= ConfirmChanges(trans, int.Parse(pars[0]), int.Parse(pars[1]), pars.Length >= 3 ? int.Parse(pars[2]) : 7);
                            }
                            else if (s.StartsWith("RemovePdf:"))
                            {
                                // The rest of the line is a file name in PdfVorlagenPath; a
                                // missing file is not an error.
                                RemovePdf(s[10..].Trim());
                            }
                            else if (s.StartsWith("RemoveAllPdf:"))
                            {
                                // Deletes every template except FrmInstalled.xml.
                                RemovePdf("*");
                            }
                            else if (s.StartsWith("DeleteDevice:"))
                            {
                                DeleteDevice();
                            }
                            else if (s.StartsWith("SetSuspended:"))
                            {
                                SuspendDevice();
                            }
                            else if (s.StartsWith("Resend:"))
                            {
                                // Takes no argument; anything after the colon is ignored.
                                ResendPendingChanges();
                            }
                            else if (s.StartsWith("ResendData:"))
                            {
                                var clName = DataExchange.GetClientName(fileInfo.Name);
                                // The worker is only constructed; all work happens inside its
                                // constructor.
                                var _ = new WorkerResendData(Ctrl, s[11..].Trim(), clName);
                            }
                            else if (s.StartsWith("DeviceConfig:"))
                            {
                                // DeviceConfig needs 7 fields and rewrites Config.txt; DirChange
                                // needs only 5 and changes just the FTP settings.
                                ChangeFtpDir(s[13..].Trim(), false);
                            }
                            else if (s.StartsWith("RequestBefund:"))
                            {
                                PrepareBefund("BEFUND", s[14..].Trim());
                            }
                            else if (s.StartsWith("RequestData:"))
                            {
                                var clName = DataExchange.GetClientName(fileInfo.Name);
                                ResendBefundData(s[12..].Trim(), clName);
                            }
                            else if (s.StartsWith("DirChange:"))
                            {
                                // onlyDir true moves every field index down by 2, see
                                // ChangeFtpDir.
                                ChangeFtpDir(s[10..].Trim(), true);
                            }
                            else if (s.StartsWith("RequestSettings:"))
                            {
                                PrepareSettings(s[16..].Trim());
                            }
                            else if (s.StartsWith("ChangeSetting:"))
                            {
                                ChangeSetting(s[14..].Trim());
                                // Settings are stored once after all lines, not once per changed
                                // setting.
                                saveSettings = true;
                            }
                            else if (s.StartsWith("ChangeMaxId:"))
                            {
                                ChangeMaxId(s[12..].Trim());
                                saveSettings = true;
                            }
                            else if (s.StartsWith("ClearDir:"))
                            {
                                ClearDir(s[9..].Trim());
                            }
                            else if (s.StartsWith("SqlCommand:"))
                            {
                                ExecuteSql(s[11..].Trim());
                            }
                            // Unknown lines are counted too, so progress counts lines, not
                            // commands.
                            cnt++;
                            if (cnt % 25 == 0)
                            {
                                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(2002, cnt + "/" + cnt + "/" + lines.Count, DataExchange.GetClientName(fileInfo.Name)));
                            }
                        }
                        catch (Exception ex)
                        {
                            ok = false;
                            BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
                        }
                    }
                }
                finally
                {
                    // The shared transaction is committed even when some Change lines failed;
                    // those lines then also send the file to BAK.
                    if (trans != null)
                    {
                        // Commit runs in finally, so confirmations that succeeded before an
                        // exception are kept.
                        trans.Commit();
                        trans.Dispose();
                        conn?.Dispose();
                    }
                }
                // A single failed line keeps the whole file in BAK, including the lines that
                // succeeded.
                if (ok)
                {
                    fileInfo.Delete();
                }
                else
                {
                    fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                }
                // Only when a ChangeSetting or ChangeMaxId line occurred, and only if the
                // configuration is an IAndroidConfiguration.
                if (saveSettings)
                {
                    ((DevInfo.Config as IAndroidConfiguration)?.AndroidSettings)?.StoreSettings();
                }
            }
            catch (Exception ex)
            {
                // Reached when reading the file, moving it or storing settings throws; the file
                // then stays in LOG.
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(19, "Fehler beim Auswerten des Files: " + fileInfo.FullName.ToUpper(), DataExchange.GetClientName(fileInfo.Name), ex));
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }

        /// <summary>
        /// Gerät soll nicht mehr synchronisiert werden
        /// </summary>
        void SuspendDevice()
        {
            // Replaces @Idrange with the current user's id range in both the Android and the PC
            // suspend statements; a failure of either is logged by ExecuteSql and does not stop
            // the other.
            ExecuteSql(TablesChanges.SQL_SET_ANDROID_SUSPENDED.Replace("@Idrange", DevInfo.DbLoader.DieserAnwender.Idrange.ToString()));
            ExecuteSql(TablesChanges.SQL_SET_PC_SUSPENDED.Replace("@Idrange", DevInfo.DbLoader.DieserAnwender.Idrange.ToString()));
            DevInfo.DbLoader.DieserAnwender.Suspend();
            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(3004, "Datenbank ist veraltet! - Neue Datenbank erforderlich!"));
            Ctrl.InvokeNotifyChange(3004, null);
        }

        /// <summary>
        /// Deletes one template from PdfVorlagenPath, or all of them for "*", and raises code 3003
        /// either way.
        /// </summary>
        void RemovePdf(string pdfFilename)
        {
            // The "*" form keeps FrmInstalled.xml, compared case-insensitively, while ReadFrmFile
            // deletes the FRM copy of that marker.
            if (pdfFilename == "*")
            {
                var dir = new DirectoryInfo(DevInfo.Config.PdfVorlagenPath);
                foreach (var file in dir.GetFiles())
                {
                    // Only the top level of the folder is cleared; subfolders stay.
                    if (!file.Name.Equals("FrmInstalled.xml", StringComparison.InvariantCultureIgnoreCase))
                    {
                        file.Delete();
                    }
                }
                Ctrl.InvokeNotifyChange(3003, null);
                return;
            }
            // Notification 3003 is raised even when the file did not exist.
            var fi = new FileInfo(Path.Combine(DevInfo.Config.PdfVorlagenPath, pdfFilename));
            if (fi.Exists)
            {
                fi.Delete();
            }
            Ctrl.InvokeNotifyChange(3003, null);
        }

        /// <summary>
        /// Löscht eine Datenbank und trennt diese anschließend von der Konfiguration
        /// </summary>
        void DeleteDevice()
        {
            // Config.txt is removed in its own try, so a failure there does not stop the deletion
            // of the data folder.
            try
            {
                FileInfo fi = new(Path.Combine(DevInfo.Config.DataPath, "Config.txt"));
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            catch
            {
            }
            try
            {
                // Wait.txt is written into DataPath just before the recursive delete of that same
                // folder.
                MhFunctions.SaveToFile(new List<string> { "DeviceDeleted" }, Path.Combine(DevInfo.Config.DataPath, "Wait.txt"));
                // Deletes DataPath with all its contents, including the LOG folder that
                // InternalExecute is still listing; any failure is swallowed without a status.
                Directory.Delete(DevInfo.Config.DataPath, true);
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1104, "Geräte erkannt und Daten gelöscht"));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Raises the stored change ids of the current mobile user; it never lowers them.
        /// </summary>
        void ChangeMaxId(string newId)
        {
            if (!DevInfo.DbLoader.DieserAnwender.IsMobile)
            {
                return;
            }
            // Non-numeric input is ignored; parsing uses the invariant culture, so digit grouping
            // is rejected.
            if (!long.TryParse(newId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var changeId))
            {
                return;
            }
            // The AKT_G<@Changeid condition makes this a no-op when the id would not grow: with
            // AKT_G 500, a new id of 400 changes no row, while 600 sets both columns to 600.
            var sql = "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid, AKT_G=@Changeid WHERE IDRANGE=@Idrange AND AKT_G<@Changeid".Replace("@Idrange", DevInfo.DbLoader.DieserAnwender.Idrange.ToString()).Replace("@Changeid", changeId.ToString(CultureInfo.InvariantCulture));
            var sqlCmd = new SqlCommand(sql);
            DbConn.QuickExecuteCommand(sqlCmd, false);
            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(3001, "MaxID wurde geändert"));
            Ctrl.InvokeNotifyChange(3001, null);
        }

        /// <summary>
        /// Zips the DataPath files that match the mask into a "_CONF.zip" in LOG; the receiving
        /// side routes that suffix to ReadConfFile.
        /// </summary>
        void PrepareSettings(string fileMask)
        {
            try
            {
                var di = new DirectoryInfo(DevInfo.Config.DataPath);
                // Only the top level of DataPath is searched; an empty match creates no zip.
                var fis = di.GetFiles(fileMask);
                if (fis.Any())
                {
                    // The name comes from CreateLogfileName, so it carries the same side prefix as
                    // other outgoing files, with "_CONF.zip" appended.
                    fis.ZipToFile(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(DevInfo.IsServer, DevInfo.DbLoader.DieserAnwender.Name)) + "_CONF.zip", false);
                }
            }
            catch (Exception ex)
            {
                Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(19, "Fehler beim Erstellen des Registry-Zipfiles", DevInfo.DbLoader.DieserAnwender.Name, ex));
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }
        /// <summary>
        /// Applies one "Name=Value" setting to the Android settings of a mobile device; on a PC it
        /// does nothing.
        /// </summary>
        void ChangeSetting(string setting)
        {
            if (DevInfo.Config.IsPc)
            {
                return;
            }
            try
            {
                // Exactly two parts are needed, so a value that itself contains '=' is ignored
                // without a warning.
                var pars = setting.Split('=');
                // "True" and "False" match case-sensitively; "true" is stored as the string
                // "true".
                if (pars.Count() == 2)
                {
                    // A boolean value goes in as bool, "(int) 12" as the integer 12, and anything
                    // else as a string.
                    if ("True".Equals(pars[1]))
                    {
                        ((ISettings)((IAndroidConfiguration)DevInfo.Config).AndroidSettings).SetProperty(pars[0], true);
                    }
                    else if ("False".Equals(pars[1]))
                    {
                        ((ISettings)((IAndroidConfiguration)DevInfo.Config).AndroidSettings).SetProperty(pars[0], false);
                    }
                    else if (pars[1].StartsWith("(int)"))
                    {
                        // An unparsable "(int)" value is skipped without a warning.
                        if (int.TryParse(pars[1][5..].Trim(), out int val))
                        {
                            ((ISettings)((IAndroidConfiguration)DevInfo.Config).AndroidSettings).SetProperty(pars[0], val);
                        }
                    }
                    else
                    {
                        ((ISettings)((IAndroidConfiguration)DevInfo.Config).AndroidSettings).SetProperty(pars[0], pars[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }
        /// <summary>
        /// "TMP;*.bak" deletes the files matching *.bak directly in DataPath/TMP; extra fields are
        /// ignored.
        /// </summary>
        void ClearDir(string param)
        {
            try
            {
                // Fewer than two fields does nothing; a missing folder throws and is logged as a
                // warning.
                var pars = param.Split(';');
                if (pars.Count() >= 2)
                {
                    // The folder is relative to DataPath, so both fields come from the command
                    // line.
                    var di = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, pars[0]));
                    var fis = di.GetFiles(pars[1]);
                    foreach (var fi in fis)
                    {
                        fi.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }
        /// <summary>
        /// Runs one statement outside any transaction and returns the result of
        /// QuickExecuteCommand, or false after logging an exception.
        /// </summary>
        public bool ExecuteSql(string sql)
        {
            try
            {
                var sqlCmd = new SqlCommand(sql);
                return DbConn.QuickExecuteCommand(sqlCmd, false);
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
                return false;
            }
        }
        /// <summary>
        /// On a PC, looks up a blob by id in the archive database and writes it as a "_DAT_" XML
        /// file into LOG for the device named in the parameter.
        /// </summary>
        private void PrepareBefund(string tableName, string parameter)
        {
            try
            {
                // A mobile device ignores this request.
                if (DevInfo.Config.IsPc)
                {
                    // The parameter is "device;id"; extra fields are ignored.
                    var pars = parameter.Split(';');
                    if (pars.Count() >= 2)
                    {
                        var tablesBlobdata = new TablesBlobdata();
                        // The table description is "<tableName>_ARCHIVID", so "BEFUND" looks up
                        // BEFUND_ARCHIVID.
                        var tab = tablesBlobdata.GetTableDescription(tableName + "_ARCHIVID");
                        tab.GetParameterByName("@Id").Value = pars[1];
                        var archivId = 0;
                        string fn = null;
                        using (var conn = DbConn.OpenDataConnection())
                        {
                            using var trans = conn.GetDataTransaction();
                            var rl = new RecordList<RecordFields>();
                            trans.Fill(tab, rl);
                            if (rl.Count > 0)
                            {
                                // A missing or unparsable ArchivId leaves archivId at 0, which is
                                // still passed to GetArchivLogin.
                                var o = rl[0].GetValue("ArchivId");
                                if (o != null)
                                {
                                    try
                                    {
                                        // ArchivId is parsed from its string form, so a value of
                                        // any numeric type works.
                                        archivId = int.Parse(o.ToString());
                                    }
                                    catch
                                    {
                                        archivId = 0;
                                    }
                                }
                                // Dateiname is copied into the exported record's Filename, and
                                // ReadDatFile prefers it when it saves the blob.
                                fn = rl[0].GetValue("Dateiname")?.ToString();
                            }
                        }

                        // Needs an IDbLoaderWinchim to get the archive login; otherwise nothing is
                        // written.
                        if (DevInfo.DbLoader is not IDbLoaderWinchim loader)
                        {
                            return;
                        }
                        // The archive connection is separate from the one used for the lookup,
                        // which is already disposed here.
                        using var wconn = DbConn.OpenDataConnection(loader.GetArchivLogin(archivId));
                        if (wconn == null)
                        {
                            return;
                        }
                        var tab2 = tablesBlobdata.GetTableDescription("DATEN");
                        tab2.GetParameterByName("@Id").Value = pars[1];
                        var rl2 = new RecordList<RecordBlobDaten>();
                        using (var tw = wconn.GetDataTransaction())
                        {
                            tw.Fill(tab2, rl2);
                        }
                        // No row with that id means no file is written and no status is raised.
                        if (rl2.Count > 0)
                        {
                            rl2[0].Filename = fn;
                            var xmlSerializer = new XmlSerializer(rl2[0].GetType());
                            // For device "DEV1" and id 42 on a PC that is not the server this
                            // gives "1_DEV1_DAT_42.xml", which the server reads and ReadDatFile
                            // handles.
                            var fin = (DevInfo.IsServer ? "0_" : "1_") + pars[0] + "_DAT_" + rl2[0].Id.ToString() + ".xml";
                            using var sr = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), fin));
                            xmlSerializer.Serialize(sr, rl2[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
            }
        }
        /// <summary>
        /// Forwards a "Befund;a;b;c;d" request to WorkerBlobSender.PrepareBefund, together with the
        /// requesting device's name.
        /// </summary>
        void ResendBefundData(string parameter, string devName)
        {
            var pars = parameter.Split(';');
            // Fewer than five fields, or a first field other than "Befund" (case-sensitive), is
            // ignored.
            if (pars.Count() < 5)
            {
                return;
            }
            // Only the exact word "Befund" leads to the call; any other first field makes this a
            // no-op.
            if (pars[0] == "Befund")
            {
                new WorkerBlobSender(Controller).PrepareBefund(devName, pars[1], pars[2], pars[3], pars[4]);
            }
        }
        /// <summary>
        /// Rewrites the SFTP settings in ftp.xml, and with onlyDir false also the device id file
        /// Config.txt. It then writes a DeviceConfig reply file into LOG.
        /// </summary>
        void ChangeFtpDir(string newFtpParams, bool onlyDir)
        {
            var pars = newFtpParams.Split(';');
            // The full form is id;deviceIdValue;user;password;server;rootDir;dir with 7 fields;
            // the short form drops the first two fields, so its indices are all 2 lower.
            var offs = onlyDir ? 2 : 0;
            // For onlyDir true at least 5 fields are needed, otherwise at least 7; shorter input
            // is ignored.
            if (pars.Length < 7 - offs)
            {
                return;
            }
            try
            {
                // Config.txt receives two lines, the current DeviceId and pars[1], before the
                // configuration is reloaded from it.
                if (!onlyDir)
                {
                    var idf = Path.Combine(DevInfo.Config.IniPath, "Config.txt");
                    if (File.Exists(idf))
                    {
                        File.Delete(idf);
                    }
                    // The old file is deleted first, so the new contents replace it.
                    MhFunctions.SaveToFile(new List<string>
                    {
                        DevInfo.Config.DeviceId,
                        pars[1]
                    }, idf);

                    DevInfo.Config.ReloadConfiguration();
                }
                // Without an existing ftp.xml nothing is changed and no reply is written.
                var ff = Path.Combine(DevInfo.Config.IniPath, "ftp.xml");
                if (File.Exists(ff))
                {
                    var xmlSerializer = new XmlSerializer(typeof(FtpParams));
                    FtpParams fo;
                    using (var sr = new StreamReader(ff))
                    {
                        fo = xmlSerializer.Deserialize(sr) as FtpParams;
                    }
                    if (fo != null)
                    {
                        // In the short form, pars[0] is the user name; in the full form it is
                        // pars[2].
                        fo.Username = pars[2 - offs];
                        fo.Password = pars[3 - offs];
                        fo.FtpServer = pars[4 - offs];
                        fo.FtpRootDir = pars[5 - offs];
                        // The key is cleared, and SSH with the fixed SFTP port is forced whatever
                        // the file held before.
                        fo.FtpKey = null;
                        fo.Ssh = true;
                        fo.Port = UnitLogin.KO_SFTP_PORT;
                        var dir = pars[6 - offs];
                        using (var sw = new StreamWriter(ff))
                        {
                            xmlSerializer.Serialize(sw, fo);
                        }
                        // The reply repeats the new values under the name "3_<DeviceId>.inf"; its
                        // "3_" prefix does not match the "0_" or "1_" mask that InternalExecute
                        // lists.
                        MhFunctions.SaveToFile("DeviceConfig:" + DevInfo.Config.DeviceId + ";" + DevInfo.Config.DeviceName + ";" + fo.Username + ";" + fo.Password + ";" + fo.FtpServer + ";" + fo.FtpRootDir + ";" + dir, Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "3_" + DevInfo.Config.DeviceId + ".inf"));
                        Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(1046, "Gerät " + DevInfo.Config.DeviceName + " erkannt und konfiguriert"));
                        Ctrl.InvokeNotifyChange(1046, "Gerät " + DevInfo.Config.DeviceName + " erkannt und konfiguriert");
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
            }
        }
        /// <summary>
        /// Builds the statement that confirms one change, runs it in the caller's transaction, and
        /// returns its result.
        /// </summary>
        bool ConfirmChanges(IDataTransaction trans, int idRange, int idChange, int status)
        {
            SqlCommand cm;
            // On a mobile device the CHANGES row is deleted by id alone; idRange and status play
            // no part.
            if (!DevInfo.Config.IsPc)
            {
                cm = new SqlCommand("DELETE FROM CHANGES WHERE ID=@Changeid".Replace("@Changeid", idChange.ToString(CultureInfo.InvariantCulture)));
            }
            else if (status == 7)
            {
                // @Idrange must be replaced before @Id, because @Id is a prefix of @Idrange. With
                // idRange 5 and idChange 12 this gives "ID=12 AND IDRANGE=5"; the reverse order
                // would give "12range".
                cm = new SqlCommand("DELETE FROM LOG_TOSYNC WHERE ID=@Id AND IDRANGE=@Idrange".Replace("@Idrange", idRange.ToString(CultureInfo.InvariantCulture)).Replace("@Id", idChange.ToString(CultureInfo.InvariantCulture)));
            }
            else
            {
                cm = new SqlCommand("UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange".Replace("@Idrange", idRange.ToString(CultureInfo.InvariantCulture)).Replace("@Id", idChange.ToString(CultureInfo.InvariantCulture)).Replace("@Status", status.ToString(CultureInfo.InvariantCulture)));
            }
            // The server also stamps the client with this id range as synced, before the command
            // runs and whether or not it succeeds.
            if (DevInfo.IsServer)
            {
                var client = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Idrange == idRange);
                if (client != null)
                {
                    client.Lastsync = DateTime.Now;
                }
            }
            // The transaction comes from GetOrOpenTransaction and is committed once by
            // ReadAccFile.
            return trans.ExecuteCommand(cm, false);
        }

        /// <summary>
        /// Returns the existing transaction, or opens a connection and a transaction on first use.
        /// conn is passed by ref so that the caller can dispose it afterwards.
        /// </summary>
        IDataTransaction GetOrOpenTransaction(IDataTransaction trans, ref IDataConnection conn)
        {
            if (trans != null)
            {
                return trans;
            }
            // The connection is handed back through ref; the transaction alone would not let
            // ReadAccFile dispose it.
            conn = DbConn.OpenDataConnection();
            return conn.GetDataTransaction();
        }

    }
}
