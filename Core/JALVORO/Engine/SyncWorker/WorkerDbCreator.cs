/*
 * Builds the databases handed to mobile clients. CreateMobileDbs first prepares every selected
 * client record in the database and then deletes each client's old files. For Windows clients it
 * starts Firebird transportable backups, split by MitRechnungen into Winchim.fbk and
 * WinchimOR.fbk. For Android clients it runs a data pump whose output is copied once per client.
 * The callback given to the constructor goes to each backup handler, and progress and errors are
 * reported through a StatusEventHandler that is looked up on first use.
 */
using BraneRa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerDbCreator : DataModulBase
    {
        /// <summary>
        /// Both modules are looked up on first use through the properties below; a null result is
        /// looked up again on the next access.
        /// </summary>
        private StatusEventHandler sh;
        private CommunicationHandler communicationhandler;

        /// <summary>
        /// The caller's completion callback, handed unchanged to every FbGbakHandler this class
        /// creates.
        /// </summary>
        private readonly FbGbakHandler.OnNotifyGbakFinished doOnFinished;

        protected StatusEventHandler Sh
        {
            get { return sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler); }
        }

        protected CommunicationHandler Communicationhandler
        {
            get { return communicationhandler ?? (communicationhandler = Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler); }
        }

        public WorkerDbCreator(DbController cont, FbGbakHandler.OnNotifyGbakFinished doOnFinished)
            : base(cont)
        {
            this.doOnFinished = doOnFinished;
        }

        /// <summary>
        /// Returns true when nothing is selected. Returns false when record preparation fails or an
        /// exception is thrown. Otherwise it is true only when every build that ran succeeded.
        /// </summary>
        public bool CreateMobileDbs(Helper.FullSyncParams fullSyncParams)
        {
            try
            {
                // An empty selection returns before any message, database change or file deletion.
                if (!fullSyncParams.SelectedClients.Any())
                    return true;

                var clientNames = "";

                // clientNames ends with a separator, e.g. clients A and B give "A, B, ".
                var clientNameArray = fullSyncParams.SelectedClients.Select(p => p.Name).ToArray();
                foreach (var name in clientNameArray)
                    clientNames = clientNames + name + ", ";

                Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs{ MessId = 2003, Message = "Neue Datenbanken erstellen", MobileClients = clientNames , WorkFlowKey = "20"});

                // Records are prepared before old files are deleted, so a failed preparation
                // leaves the previous files in place.
                var result = PrepareFbDatabase(fullSyncParams);
                if (!result)
                {
                    Sh.SendNotificationMsg(this, new StatusChangedEventArgs { MessId = -2004, MobileClients = DevInfo.Config.DeviceName, Message = "Mobiler Client konnte nicht angelegt werden.", WorkFlowKey = "21" });
                    return false;
                }

                // A missing LOG, TMP or SDF folder makes GetFiles throw, which ends in the catch
                // below and returns false.
                DeleteOldDbFiles(clientNameArray);



                //Win-Clients
                var windowsClients = fullSyncParams.SelectedClients.Where(p => p.IsAndroidClient == false).ToList();
                // MakeFirebird only reports whether starting the backups threw; with no Windows
                // clients, result keeps the true from preparation.
                if (windowsClients.Any())
                    result = MakeFirebird(windowsClients);


                //SD-Karten
                var androidClients = fullSyncParams.SelectedClients.Where(p => p.IsAndroidClient).ToList();
                // When both kinds of client are selected, this result is combined with the Windows
                // result, so a failed Windows backup still ends in an error message.
                if (androidClients.Any())
                    result = MakeSdf(androidClients) && result;


                // Both outcomes send messages; on failure the error goes out under this device's
                // name and the info message under the client list.
                if (result)
                    Sh.SendApplicationInfoMsg( this, new StatusChangedEventArgs { MessId = 2004, MobileClients = clientNames, Message = "Neue Datenbank wurde erstellt", WorkFlowKey = "21" });
                else
                {
                    Sh.SendErrorMsg(this, new StatusChangedEventArgs { MessId = 2004, MobileClients = DevInfo.Config.DeviceName, Message = "Fehler beim Erstellen der Client-Datenbanken", WorkFlowKey = "21" });
                    Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, MobileClients = clientNames, Message = "Fehler beim Erstellen der Datenbank", WorkFlowKey = "21" });
                }
                return result;

            }
            catch (Exception ex)
            {
                // Exceptions, including those from file copies in MakeSdf, are recorded in the
                // shared ErrorList and reported only as false.
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return false;
            }

            // Returns true once the backups are started, and false only when creating or starting
            // a handler throws.
            bool MakeFirebird(IList<RecordAnwender> windowsClients)
            {
                try
                {
                    var clientsWithRechnungen = windowsClients.Where(p => p.MitRechnungen).ToList();
                    if (clientsWithRechnungen.Any())
                    {
                        // Each group gets its own handler with doOnFinished, so up to two backups
                        // are started.
                        var gbak = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, doOnFinished);
                        gbak.CreateTransportableBackup(clientsWithRechnungen, Path.Combine(DevInfo.Config.DataPath, "SDF", "Winchim.fbk"));
                    }



                    var clientsWithoutRechnungen = windowsClients.Where(p => p.MitRechnungen == false).ToList();
                    if (clientsWithoutRechnungen.Any())
                    {
                        var gbak = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, doOnFinished);
                        gbak.CreateTransportableBackup(clientsWithoutRechnungen, Path.Combine(DevInfo.Config.DataPath, "SDF", "WinchimOR.fbk"));
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                    return false;
                }
            }

            bool MakeSdf(IList<RecordAnwender> androidClients)
            {
                // A null or empty list counts as success.
                if (androidClients == null || !androidClients.Any())
                    return true;
                var dataPump = new WNDataPump.DataPumpPChim(Controller);
                // The pump writes one file; each Android client gets its own copy, and the
                // original is deleted afterwards.
                if (dataPump.ExecuteDataPump())
                {
                    // A successful pump without a file name fails without sending a notification.
                    if (string.IsNullOrEmpty(dataPump.DbFileName))
                        return false;

                    foreach (var client in androidClients)
                    {
                        // Names follow "0_<client>_PChim_<yyyyMMddHHmmss><ext>". The "0_<client>_"
                        // prefix is what DeleteOldDbFiles matches on the next run.
                        var newFileName = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + Path.GetFileNameWithoutExtension(client.Name) +
                                                                                                       "_PChim_" +
                                                                                                       DateTime.Now.ToString("yyyyMMddHHmmss") +
                                                                                                       Path.GetExtension(dataPump.DbFileName));

                        // File.Copy throws when the target exists, and nothing in MakeSdf catches
                        // it. GetFileNameWithoutExtension shortens a dotted name, e.g. "Tab.1"
                        // becomes "Tab".
                        File.Copy(dataPump.DbFileName, newFileName);
                    }

                    // Errors while deleting the pump file are ignored, so a leftover file does not
                    // turn success into failure.
                    try { File.Delete(dataPump.DbFileName); }
                    catch { }


                    return true;
                }

                // After a failed pump any partial file is removed; errors, including those from an
                // empty name, are ignored.
                try { File.Delete(dataPump.DbFileName); }
                catch { }

                // fullSyncParams is captured from CreateMobileDbs and added as extra info.
                Sh.SendNotificationMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Datenbank konnte NICHT erstellt werden", ZusatzInfo = fullSyncParams.ToString() });

                return false;
            }
        }

        /// <summary>
        /// Rewrites each client's Typ: 7 becomes 5, 6 becomes 4, and null becomes 5 when a device
        /// key is given, otherwise 4. It then runs PREPARE_MOBILECLIENT for each client in one
        /// transaction. Returns true only when every command succeeded.
        /// </summary>
        bool PrepareFbDatabase(Helper.FullSyncParams fullSyncParams)
        {
            // res stays true only while every command succeeds; the call comes first in the &&, so
            // the remaining clients are still processed after a failure.
            var res = true;

            using (var conn = DbConn.OpenDataConnection())
            using (var tran = conn.GetDataTransaction(false))
            {
                foreach (var client in fullSyncParams.SelectedClients)
                {
                    if (client.Typ == "7")
                        client.Typ = "5";
                    else if (client.Typ == "6")
                        client.Typ = "4";
                    else if (client.Typ == null && !string.IsNullOrEmpty(fullSyncParams.DeviceKey))
                        client.Typ = "5";
                    else if (client.Typ == null)
                        client.Typ = "4";

                    // The device id is only written for a new device; other sync kinds keep the
                    // current value.
                    if (fullSyncParams.SyncArt == Helper.FullSyncParams.Syncart.NewDevice)
                        client.Deviceid = fullSyncParams.DeviceKey;

                    client.Jahr = ((short)DateTime.Today.Year);


                    // Values are placed into the SQL text: quotes in text values are doubled and a
                    // null text becomes an empty string literal, while Jahr and Typ go in
                    // unquoted.
                    SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE PREPARE_MOBILECLIENT(@Clientname, @Jahr, @Devicekey, @Typ, @Options, @Mitarbeiter, @Info)"
                                                   .Replace("@Clientname", "'" + client.Name?.Replace("'", "''") + "'")
                                                   .Replace("@Jahr", client.Jahr.ToString())
                                                   .Replace("@Devicekey", "'" + fullSyncParams.DeviceKey?.Replace("'", "''") + "'")
                                                   .Replace("@Typ", client.Typ)
                                                   .Replace("@Options", "'" + client.Options?.Replace("'", "''") + "'")
                                                   .Replace("@Mitarbeiter", "NULL")
                                                   .Replace("@Info", "NULL"));
                    res = tran.ExecuteCommand(cmd) && res;

                    // Lastsync is set even when the command for this client failed.
                    client.Lastsync = DateTime.Now;
                }

                // The Anwender list is posted in the same transaction as the procedure calls.
                DevInfo.DbLoader.Anwender.Post(tran);
            }
            return res;
        }

        /// <summary>
        /// For each named client, deletes files starting with "0_&lt;name&gt;_" with the extensions
        /// sdf, db, inf, inp, xml and zip in LOG, TMP and SDF. Empty names are skipped, so a bare
        /// "0_*" pattern can never match every client's files.
        /// </summary>
        private void DeleteOldDbFiles(string[] clientNames)
        {
            foreach (var clientName in clientNames)
            {
                if (string.IsNullOrEmpty(clientName))
                    continue;

                // The three passes pick LOG, TMP and SDF in turn.
                for (int i = 0; i < 3; i++)
                {
                    var folder = "";
                    switch (i)
                    {
                        case 0:
                            folder = "LOG";
                            break;
                        case 1:
                            folder = "TMP";
                            break;
                        case 2:
                            folder = "SDF";
                            break;
                    }

                    DirectoryInfo di = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, folder));

                    // The underscore after the name keeps clients apart: for "Tab1" the pattern
                    // matches "0_Tab1_x.sdf" but not "0_Tab10_x.sdf".
                    foreach (var file in di.GetFiles("0_" + clientName + "_*.sdf"))
                        file.Delete();

                    foreach (var file in di.GetFiles("0_" + clientName + "_*.db"))
                        file.Delete();

                    foreach (var file in di.GetFiles("0_" + clientName + "_*.inf"))
                        file.Delete();

                    foreach (var file in di.GetFiles("0_" + clientName + "_*.inp"))
                        file.Delete();

                    foreach (var file in di.GetFiles("0_" + clientName + "_*.xml"))
                        file.Delete();

                    foreach (var file in di.GetFiles("0_" + clientName + "_*.zip"))
                        file.Delete();
                }
            }

            // The full array is passed, including any empty names that were skipped above.
            Communicationhandler.DeleteNotUsedClientFiles(clientNames);
        }
    }
}
