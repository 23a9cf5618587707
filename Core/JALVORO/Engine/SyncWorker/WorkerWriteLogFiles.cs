using System.IO;
using System.Xml.Serialization;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// Writes the change files a client gets from the server (task 15): the logged changes of its
    /// id range (LOG_ACTIVITIES / LOG_TOSYNC with Status 0) as "0_&lt;client&gt;_&lt;time&gt;.xml",
    /// one RecordChange per changed record with its fields as XmlDataRecord. Sent entries get Status
    /// 1 until the client confirms them ("Change:" in its .acc file).
    /// </summary>
    public class WorkerWriteLogFilesPc : DataModulBase
    {
        private const short STATUS_SENT = 1;
        private bool stopped;
        private List<RecordChange> outgoing = [];

        public WorkerWriteLogFilesPc(DbController cont) : base(cont)
        {
        }

        public void Stop() => stopped = true;

        /// <summary>
        /// Returns false when the client has no id range or the file cannot be written.
        /// </summary>
        public bool WriteLogFiles(RecordAnwender client)
        {
            stopped = false;
            if (client?.Idrange == null) return false;
            var tables = new TablesChanges(true);
            var schema = Ctrl.DataProvider.GetDataModul("DBSchema") as DbSchema;
            var changes = new EventList<RecordChange>();
            var sentIds = new List<int>();
            using (var conn = DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction())
            {
                var activities = new RecordList<RecordFields>();
                var desc = tables.GetTableDescription("LOGACTIVITIES");
                desc.GetParameterByName("@Idrange").Value = (int)client.Idrange;
                if (!trans.Fill(desc, activities)) return false;
                var done = new HashSet<string>();
                // Records with a deleting activity (state bit 4), by "tabId;logId".
                var deleted = new HashSet<string>(activities.Where(p => (Convert.ToInt16(p.GetValue("STATE")) & 4) == 4)
                    .Select(p => Convert.ToInt32(p.GetValue("TABID")) + ";" + Convert.ToInt32(p.GetValue("REFERENZID"))));
                foreach (var act in activities)
                {
                    if (stopped) break;
                    int id = Convert.ToInt32(act.GetValue("ID"));
                    sentIds.Add(id);
                    int tabId = Convert.ToInt32(act.GetValue("TABID"));
                    int logId = Convert.ToInt32(act.GetValue("REFERENZID"));
                    // Later activities of the same record are in the fields read from the first one.
                    if (!done.Add(tabId + ";" + logId)) continue;
                    short state = Convert.ToInt16(act.GetValue("STATE"));
                    if (deleted.Contains(tabId + ";" + logId))
                        state = 4;
                    var jahr = act.GetValue("JAHR");
                    var data = new XmlDataRecord(jahr == null ? null : Convert.ToInt16(jahr)) { TableName = act.GetValue("TABNAME")?.ToString(), TableId = tabId, State = state };
                    foreach (var fieldTable in new[] { "LOGFIELDS", "LOGBLOBFIELDS" })
                    {
                        var fields = new RecordList<RecordFields>();
                        var fd = tables.GetTableDescription(fieldTable);
                        fd.GetParameterByName("@Id").Value = id;
                        fd.GetParameterByName("@Logid").Value = logId;
                        fd.GetParameterByName("@Tabid").Value = tabId;
                        fd.GetParameterByName("@Idrange").Value = (int)client.Idrange;
                        trans.Fill(fd, fields);
                        foreach (var f in fields)
                            data.SetValue(new SqlParameterData(f.GetValue("FIELDNAME")?.ToString().Trim().ToUpper(), f.GetValue("NEWVALUE")));
                    }
                    if ((state & 4) == 4 && !data.Contains("ID")) data.SetValue("ID", logId);
                    if (schema != null && !schema.CheckRecord(data, client)) continue;
                    changes.Add(new RecordChange { Id = id, Tabid = (short)tabId, Transid = Convert.ToInt32(act.GetValue("TRANSID") ?? 0), State = state, Referenzid = logId, Data = data.ToXmlString() });
                }
                // Changes the server itself queued (resend data, State below 10) go to every client; once
                // sent they are done here (State 30 and up, as applied ones), which task 19 does not take
                // for device changes (11 to 29) and task 6 removes.
                if (client == ActiveClients().FirstOrDefault()) outgoing = TakeOutgoingChanges(trans, tables);
                foreach (var ch in outgoing)
                    changes.Add(ch);
                if (changes.Count == 0 && sentIds.Count == 0) return true;
                if (changes.Count > 0 && !WriteChangeFile(changes, Path.Combine(DevInfo.Config.DataPath, "LOG", DataExchange.CreateLogfileName(true, client.Name) + ".xml")))
                {
                    trans.Rollback();
                    return false;
                }
                foreach (var id in sentIds)
                {
                    var cmd = new SqlCommand(TablesChanges.SQL_UPDATE_LOG_TOSYNC);
                    cmd.Parameters.Add(new SqlParameterData("@Status", System.Data.DbType.Int16, (object)STATUS_SENT));
                    cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, (object)id));
                    cmd.Parameters.Add(new SqlParameterData("@Idrange", System.Data.DbType.Int32, (object)(int)client.Idrange));
                    trans.ExecuteCommand(cmd);
                }
            }
            return true;
        }

        private IEnumerable<RecordAnwender> ActiveClients() =>
            DevInfo.DbLoader.Anwender.Where(p => p.IsActivClient && p != DevInfo.DbLoader.DieserAnwender);

        private static List<RecordChange> TakeOutgoingChanges(IDataTransaction trans, TablesChanges tables)
        {
            var desc = tables.GetTableDescription("CHANGES");
            var list = new RecordList<RecordChange>(trans, desc);
            trans.Fill(desc, list);
            foreach (var ch in list)
            {
                var cmd = new SqlCommand("UPDATE Changes SET State=@State WHERE ID=@Id");
                cmd.Parameters.Add(new SqlParameterData("@State", System.Data.DbType.Int16, (object)(short)(ch.State + 30)));
                cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, ch.Id));
                trans.ExecuteCommand(cmd);
            }
            return list.ToList();
        }

        internal static bool WriteChangeFile(EventList<RecordChange> changes, string fileName)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(EventList<RecordChange>));
                using var writer = new StreamWriter(fileName);
                serializer.Serialize(writer, changes);
                return true;
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Writes the changes a device made (CHANGES with State below 10) as
    /// "1_&lt;device&gt;_&lt;time&gt;.xml" for the server and marks them sent (State + 10), which
    /// "Resend:" takes back. With resendAll the sent but unconfirmed ones (State 11 to 19) are
    /// written again, as before the device's database is replaced. A server sends its changes
    /// through WorkerWriteLogFilesPc.
    /// </summary>
    public class WorkerWriteLogFilesMobile : DataModulBase
    {
        public WorkerWriteLogFilesMobile(DbController cont) : base(cont)
        {
        }

        public bool WriteMobileLogFiles(bool resendAll = false)
        {
            if (DevInfo.IsServer) return false;
            var desc = new TablesChanges(DevInfo.Config.IsPc).GetTableDescription("CHANGES");
            if (resendAll) desc.SqlCondition = "WHERE State>10 AND State<20";
            using var conn = DbConn.OpenDataConnection();
            using var trans = conn.GetDataTransaction();
            var list = new RecordList<RecordChange>(trans, desc);
            if (!trans.Fill(desc, list) || list.Count == 0) return false;
            var changes = new EventList<RecordChange>();
            foreach (var ch in list) changes.Add(ch);
            if (!WorkerWriteLogFilesPc.WriteChangeFile(changes, Path.Combine(DevInfo.Config.DataPath, "LOG", DataExchange.CreateLogfileName(false, DevInfo.Config.DeviceName) + ".xml")))
            {
                trans.Rollback();
                return false;
            }
            if (!resendAll)
            {
                var cmd = new SqlCommand("UPDATE Changes SET State=State+10 WHERE State<10 AND ID<=@Id");
                cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, list.Max(p => p.Id)));
                trans.ExecuteCommand(cmd);
            }
            return true;
        }
    }
}
