/*
 * Writes one blob record as an XML file into the LOG folder under the configured data path, by one
 * of two routes. When the config says PC, PreparePcBefund looks up an archive id by the given id,
 * opens the archive connection that the loader's login for that id gives, loads the matching DATEN
 * row and serializes the first record it gets. Otherwise PrepareBefund finds the file in the DAT
 * folder, builds the record from the file's bytes and metadata, and writes it only if no XML for
 * that id exists yet.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using LorleVel;
using QuaneNo.Records;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerBlobSender : CtrlBaseModul
    {
        /// <summary>
        /// The cast yields null when Ctrl is not a DbController, and DevInfo and DbConn then become
        /// null through the ?. operators.
        /// </summary>
        protected DbController Controller
        {
            get { return this.Ctrl as DbController; }
        }

        protected IDevInfo DevInfo
        {
            get { return Controller?.DevInfo; }
        }

        protected IDbConnectionModul DbConn
        {
            get { return Controller?.DbConnection; }
        }

        public WorkerBlobSender(ControllerBase cont) : base(cont) { }

        public void PrepareBefund(string devName, string objNr, string id, string filename, string befundName)
        {
            if (DevInfo.Config.IsPc)
            {
                PreparePcBefund(devName, id);
                return;
            }

            // With no filename, any extension matches the id, e.g. id "17" gives the filter
            // "17.*".
            string filter = string.IsNullOrEmpty(filename) ? id + ".*" : filename;
            FileInfo file = BlobFileFinder.GetBlobfile(Path.Combine(DevInfo.Config.DataPath, "DAT"), id, filter, befundName);
            // When no blob file is found, nothing is written.
            if (file == null) return;

            // The name is "1_" + device name + "_DAT_" + id + ".xml", e.g. device "D1" and id "17"
            // give "1_D1_DAT_17.xml".
            var xmlpath = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"),
                "1_" + DevInfo.Config.DeviceName + "_DAT_" + id + ".xml");
            // An existing XML counts as already prepared and is not overwritten, unlike the PC
            // route, which has no such check.
            if (File.Exists(xmlpath)) return;

            // int.Parse throws on a non-numeric id, and this route has no catch, so the exception
            // reaches the caller.
            var blob = new RecordBlobDaten
            {
                Id = int.Parse(id),
                Objekt = objNr,
                Datum = file.CreationTime,
                Name = befundName,
                Filename = file.Name,
                Extension = file.Extension,
                Data = file.FullName.SaveToByteArray()
            };

            var serializer = new XmlSerializer(blob.GetType());
            using (var writer = new StreamWriter(xmlpath))
                serializer.Serialize(writer, blob);
        }

        private void PreparePcBefund(string deviceName, string id)
        {
            try
            {
                if (!DevInfo.Config.IsPc) return;

                TablesBlobdata tableblob = new TablesBlobdata();
                TableDescription table = tableblob.GetTableDescription("BEFUND_ARCHIVID");
                table.GetParameterByName("@Id").Value = id;

                // archivid stays 0 when the scalar is null or does not parse as an integer, and
                // GetArchivLogin then receives 0.
                int archivid = 0;
                using (var conn = DbConn.OpenDataConnection())
                using (var trans = conn.GetDataTransaction())
                {
                    var obj = trans.ExecuteScalar(table);
                    if (obj != null)
                    {
                        try
                        {
                            archivid = int.Parse(obj.ToString());
                        }
                        catch
                        {
                            archivid = 0;
                        }
                    }
                }

                // Without an IDbLoaderWinchim loader there is no archive login, so the method
                // returns without writing anything.
                if (!(DevInfo.DbLoader is IDbLoaderWinchim loader))
                    return;

                using (var dataconn = DbConn.OpenDataConnection(loader.GetArchivLogin(archivid)))
                {
                    if (dataconn == null) return;

                    TableDescription datTable = tableblob.GetTableDescription("DATEN");
                    datTable.GetParameterByName("@Id").Value = id;

                    var datenRecord = new RecordList<RecordBlobDaten>();
                    using (var datTrans = dataconn.GetDataTransaction())
                        datTrans.Fill(datTable, datenRecord);

                    // An empty result writes no file, and only the first record is ever
                    // serialized.
                    if (datenRecord.Count <= 0) return;

                    var serializer = new XmlSerializer(datenRecord[0].GetType());
                    // The prefix is "0_" on a server and "1_" otherwise, and the id comes from the
                    // loaded record, not from the parameter.
                    string xmlfileName = (DevInfo.IsServer ? "0_" : "1_") + deviceName + "_DAT_" + datenRecord[0].Id + ".xml";
                    var xmlfile = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), xmlfileName);
                    using (var writer = new StreamWriter(xmlfile))
                        serializer.Serialize(writer, datenRecord[0]);
                }
            }
            catch (Exception ex)
            {
                // Any exception on this route is logged as Critical and swallowed, so
                // PrepareBefund returns normally.
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex,
                    BraneRa.DalnoNor.MessageStatus.Critical);
            }
        }
    }
}
