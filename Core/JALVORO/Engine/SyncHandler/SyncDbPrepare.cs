/*
 * Runs the server's database tasks of the sync cycle, chosen by task id in InternalExecute, and
 * stores each task's outcome in SyncState.WorkDone. Most cases run one fixed SQL command through
 * Execute. DistributeChanges and QueueChanges open their own connection and transaction and work
 * row by row. HandleDatabaseRequests turns request files in SDF into task 63 on the task executer.
 * InternalExecute returns true for the ids it handles and false for any other id.
 */
using System.Data;
using System.IO;
using JALVORO.Engine.Helper;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// Database work of the server before the files are written: task 24 (once at start) registers
/// the server and checks the clients, 12 distributes the logged changes to the clients
/// (PREPARE_SYNC), 8 refreshes object and appointment states, 14 turns the database requests of
/// the devices (SDF/*.new) into task 63, 61 clears the pending entries of new devices. On request:
/// reload the loader (30), look for a new database (33), refresh states (64), send the states (65)
/// and the services of last year (66) to the devices as changes (CHANGES, State 2).
/// </summary>
public class SyncDbPrepare : SyncBase
{
    public SyncDbPrepare(ControllerBase cont) : base(cont)
    {
    }

    private IDbConnectionModul DbConn => Controller.DbConnection;

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        // A device that is not the server handles only PartReloadDb (30); every other id returns
        // false there.
        if (!DevInfo.IsServer && syncTask.TaskId != (int)SyncTask.Syncart.PartReloadDb) return false;
        switch (syncTask.TaskId)
        {
            case 24:
                // Runs SQL_SET_SERVER with this device's user name, then SQL_CHECKANWENDER once
                // for each client that Clients returns.
                Execute(TablesChanges.SQL_SET_SERVER, ("@Name", DevInfo.DbLoader.DieserAnwender.Name));
                foreach (var client in Clients())
                    Execute(TablesChanges.SQL_CHECKANWENDER, ("@Idrange", (int)client.Idrange));
                break;
            case 12:
                // && short-circuits: if PREPARE_SYNC fails, DistributeChanges does not run and
                // WorkDone is false.
                SyncState.WorkDone = Execute(TablesChanges.SQL_PREPARESYNC) && DistributeChanges();
                break;
            case 8:
            case (int)SyncTask.TaskOptions.FillAufgabenArbeitStatus:
                // The single & runs both refreshes even when the first one fails; WorkDone is true
                // only if both succeed.
                SyncState.WorkDone = Execute(TablesChanges.SQL_REFRESH_OBJEKTSTATUS) & Execute(TablesChanges.SQL_REFRESH_TERMINSTATUS);
                break;
            case 14:
                SyncState.WorkDone = HandleDatabaseRequests(taskExecuter);
                break;
            case 61:
                // If TaskParams is not a RecordAnwender array, the empty array is used and nothing
                // happens; clients without an id range are skipped.
                foreach (var client in (syncTask.TaskParams as RecordAnwender[] ?? []).Where(p => p.Idrange != null))
                {
                    Execute(TablesChanges.SQL_DEL_SYNC_IDRANGE, ("@Idrange", (int)client.Idrange));
                    // GEN_ID with step 0 reads the change generator without moving it. AKT_LOG
                    // becomes the current change id, so DistributeChanges does not queue the
                    // earlier changes for this client.
                    Execute("UPDATE Anwender SET AKT_LOG=GEN_ID(CHANGE$ID, 0) WHERE IDRANGE=@Idrange", ("@Idrange", (int)client.Idrange));
                }
                break;
            case (int)SyncTask.Syncart.PartReloadDb:
                DevInfo.LoadConfiguration(DbConn);
                // WorkDone is set to true whatever LoadConfiguration did.
                SyncState.WorkDone = true;
                break;
            case (int)SyncTask.Syncart.NewDbReload:
                // Only raises the notification; WorkDone is left unchanged.
                if (DbConn.PendingDatabaseFileExists()) Ctrl.HandleAction(UnitTypeDefs.SRV_NOTIFYDBCHANGEREQUEST);
                break;
            case (int)SyncTask.TaskOptions.ReloadObjektErledigung:
                SyncState.WorkDone = QueueChanges("REWRITESTATUS", 50, "OBJEKT_JAHR", "ID");
                break;
            case (int)SyncTask.TaskOptions.VorjahresTermine:
                // The single | runs both queues; WorkDone is true if either of them posted rows.
                SyncState.WorkDone = QueueChanges("REWRITEPOOLLEISTUNG", 30, "KEHRBUCH", "KBID") | QueueChanges("REWRITETERMINLEISTUNG", 30, "KEHRBUCH", "KBID");
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// ToList takes a snapshot of the clients with an id range above zero.
    /// </summary>
    private IEnumerable<RecordAnwender> Clients() => DevInfo.DbLoader.Anwender.Where(p => p.Idrange > 0 && p.IsClient).ToList();

    /// <summary>
    /// Each (Name, Value) pair becomes one parameter, and the result is what QuickExecuteCommand
    /// returns.
    /// </summary>
    private bool Execute(string sql, params (string Name, object Value)[] values)
    {
        var cmd = new SqlCommand(sql);
        foreach (var (name, value) in values)
            cmd.Parameters.Add(new SqlParameterData(name, value));
        return DbConn.QuickExecuteCommand(cmd);
    }

    /// <summary>
    /// Queues the logged activities after the client's AKT_LOG for each active client (LOG_TOSYNC,
    /// APPLY_NEWSYNC) and moves AKT_LOG to the current change id.
    /// </summary>
    private bool DistributeChanges()
    {
        using var conn = DbConn.OpenDataConnection();
        using var trans = conn.GetDataTransaction();
        var current = new RecordList<RecordFields>();
        trans.Fill(new TablesChanges(true).GetTableDescription("TRANSID"), current);
        // If the TRANSID query returns no row, no client is touched and the result is false.
        if (current.Count == 0) return false;
        var changeId = Convert.ToInt32(current[0].GetValue("ID"));
        foreach (var client in Clients().Where(p => p.IsActivClient))
        {
            var query = new TableDescription("AKTLOG") { SqlSelect = "SELECT AKT_LOG FROM Anwender WHERE IDRANGE=@Idrange" };
            query.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16, client.Idrange));
            // A null AKT_LOG counts as 0, so every logged change is taken. Example: AKT_LOG 120
            // and changeId 150 run APPLY_NEWSYNC from 120 and set AKT_LOG to 150; the next run
            // with changeId still 150 skips this client.
            var vonId = Convert.ToInt32(trans.ExecuteScalar(query) ?? 0);
            if (vonId >= changeId) continue;
            var cmd = new SqlCommand(TablesChanges.SQL_APPLY_NEWSYNC);
            cmd.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16, client.Idrange));
            cmd.Parameters.Add(new SqlParameterData("@Vonid", DbType.Int32, (object)vonId));
            cmd.Parameters.Add(new SqlParameterData("@Transid", DbType.Int32, (object)trans.TransId));
            var upd = new SqlCommand("UPDATE Anwender SET AKT_LOG=@Aktlog WHERE IDRANGE=@Idrange");
            upd.Parameters.Add(new SqlParameterData("@Aktlog", DbType.Int32, (object)changeId));
            upd.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16, client.Idrange));
            // The first command that fails ends the loop with false; later clients keep their old
            // AKT_LOG.
            if (!trans.ExecuteCommand(cmd) || !trans.ExecuteCommand(upd)) return false;
        }
        return true;
    }

    /// <summary>
    /// "1_&lt;device&gt;_&lt;date&gt;.new" asks for a new database (SyncUpdater of the device).
    /// </summary>
    private bool HandleDatabaseRequests(SyncTaskExecuter taskExecuter)
    {
        var dir = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "SDF"));
        if (!dir.Exists) return false;
        bool found = false;
        foreach (var fi in dir.GetFiles("*.new"))
        {
            // The device name comes from the file name; a file whose name matches no user is only
            // deleted.
            var client = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name == DataExchange.GetClientName(fi.Name));
            if (client != null)
            {
                Sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue Datenbank angefordert", ClientName = client.Name });
                // Queues a full update of this one device (task 63, UpdateDevice), keyed by its
                // device id.
                taskExecuter.AddSyncTask(new SyncTask(63, new FullSyncParams { SyncArt = FullSyncParams.Syncart.UpdateDevice, SelectedClients = [client], DeviceKey = client.Deviceid }));
                found = true;
            }
            // Every request file is deleted after it is read, matched or not, so each request is
            // handled only once.
            fi.Delete();
        }
        return found;
    }

    /// <summary>
    /// Every row of the select becomes an update for the devices, keyed by keyField; WorkerWriteLogFilesPc
    /// writes them into the next change files.
    /// </summary>
    private bool QueueChanges(string select, short tabId, string tabName, string keyField)
    {
        var tables = new TablesChanges(true);
        var desc = tables.GetTableDescription(select);
        // @Jahr is always the current calendar year.
        desc.GetParameterByName("@Jahr").Value = (short)DateTime.Today.Year;
        using var conn = DbConn.OpenDataConnection();
        using var trans = conn.GetDataTransaction();
        var rows = new RecordList<RecordFields>();
        // If the fill fails or returns no rows, the method returns false and nothing is posted.
        if (!trans.Fill(desc, rows) || rows.Count == 0) return false;
        var changeTable = tables.GetTableDescription("CHANGES");
        changeTable.TableId = tabId;
        changeTable.SuppressChangeLog = true;
        var changes = new RecordList<RecordChange>(trans, changeTable);
        foreach (var row in rows)
        {
            // State 2 marks a change the server queued. WorkerWriteLogFilesPc sends it to the
            // devices and raises it by 30 to 32, and task 6 deletes that range.
            var data = new XmlDataRecord((short)DateTime.Today.Year) { TableName = tabName, TableId = tabId, State = 2 };
            foreach (var f in row.Fields)
                data.SetValue(new SqlParameterData(f.Name.ToUpper(), f.Value));
            // Each row gets a new id from the same transaction; Referenzid is the row's keyField
            // value converted to int.
            changes.Add(new RecordChange { Id = DevInfo.DbLoader.GetNextId(trans), Table = changeTable, UpdateState = UpdateStates.Insert, State = 2, Tabid = tabId, Transid = trans.TransId, Referenzid = Convert.ToInt32(row.GetValue(keyField)), Data = data.ToXmlString() });
        }
        Sh?.SendServiceMsg(this, new StatusChangedEventArgs(1047, rows.Count + " Datensätze (" + tabName + ") für die Geräte vorbereitet"));
        // WorkDone follows the result of Post, not the number of rows.
        return changes.Post(trans);
    }
}
