/*
 * Runs two sync tasks. Task 13 issues the retry statements for foreign-key and deadlock failures,
 * choosing the mobile variants when the own user record is mobile. Task 19 loads every CHANGES row
 * with a State from 11 to 29, applies each one through WorkerApplyRecord inside one transaction
 * and posts them back. It then groups the applied rows by the id range of their id and writes
 * confirmation commands to each known sender. For each sender it runs SQL_APPLY_GENERATORID with
 * the highest id whose LogStatus is 7, and it reports the counts, changed system tables and
 * blocked duplicate keys.
 */
using System.Data;
using JALVORO.Engine.SyncWorker;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Base;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// Applies the changes the devices sent (task 19): SyncLogExchange put them into CHANGES with
/// State 11 to 19; WorkerApplyRecord turns each into SQL and runs it. Task 13 takes failed ones
/// (foreign keys, deadlocks) back into the retry band 21 to 29. The senders get "Change:" lines
/// as confirmation, their AKT_CHANGE follows the applied ids.
/// </summary>
public class SyncApplyChanges : SyncBase
{
    public SyncApplyChanges(ControllerBase cont) : base(cont)
    {
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        switch (syncTask.TaskId)
        {
            case 13:
                bool mobile = DevInfo.DbLoader.DieserAnwender?.IsMobile == true;
                Controller.DbConnection.QuickExecuteCommand(new SqlCommand(mobile ? TablesChanges.SQL_RETRYFOREIGNKEYS_MOBILE : TablesChanges.SQL_RETRYFOREIGNKEYS));
                Controller.DbConnection.QuickExecuteCommand(new SqlCommand(mobile ? TablesChanges.SQL_RETRYDEADLOCKS_MOBILE : TablesChanges.SQL_RETRYDEADLOCKS));
                return true;
            case 19:
                SyncState.WorkDone = ApplyChanges();
                return true;
        }
        // Returning false tells SyncBase.Execute that this handler does not own the task, so
        // Execute returns false and logs nothing.
        return false;
    }

    private bool ApplyChanges()
    {
        var desc = new TablesChanges(DevInfo.Config.IsPc).GetTableDescription("CHANGES");
        desc.SqlCondition = "WHERE State>10 AND State<30";
        var changes = new RecordList<RecordChange>(Controller.DbConnection, desc);
        // A failed read or an empty list ends the task with WorkDone false, before any worker or
        // connection is set up.
        if (!Controller.DbConnection.QuickFill(desc, changes) || changes.Count == 0) return false;

        var worker = new WorkerApplyRecord(Ctrl);
        worker.Prepare();
        var applied = new List<RecordChange>();
        using (var conn = Controller.DbConnection.OpenDataConnection())
        using (var trans = conn.GetDataTransaction())
        {
            foreach (var change in changes)
            {
                // Stopping leaves the remaining rows untouched; only the changes already applied
                // are marked for update and posted with the transaction.
                if (Stopped) break;
                worker.ApplyRecord(change, trans);
                change.UpdateState = UpdateStates.Update;
                applied.Add(change);
            }
            changes.Post(trans, true);
        }

        int myRange = DevInfo.DbLoader.DieserAnwender?.Idrange ?? 0;
        foreach (var sender in applied.GroupBy(p => EAnwender.IdRangeFromId(p.Id)))
        {
            var client = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Idrange == sender.Key);
            if (client == null) continue;
            SyncBroadcaster.WriteDeviceCommands(DevInfo, client.Name, sender.Select(p => "Change:" + myRange + ";" + p.Id + ";" + p.LogStatus));
            // DefaultIfEmpty makes Max return 0 when no change of this sender has LogStatus 7, so
            // statuses 3 and 5 give 0 and skip the update, while ids 40 and 42 both at status 7
            // give 42.
            var done = sender.Where(p => p.LogStatus == 7).Select(p => p.Id ?? 0).DefaultIfEmpty().Max();
            if (done > 0)
            {
                var cmd = new SqlCommand(TablesChanges.SQL_APPLY_GENERATORID);
                cmd.Parameters.Add(new SqlParameterData("@Changeid", DbType.Int32, (object)done));
                cmd.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32, (object)(int)sender.Key));
                Controller.DbConnection.QuickExecuteCommand(cmd);
            }
            Sh?.SendServiceMsg(this, new StatusChangedEventArgs(1050, sender.Count(p => p.LogStatus == 7) + " von " + sender.Count() + " Änderungen übernommen", client.Name));
        }

        foreach (var refValue in worker.ChangedSystemTables)
            Ctrl.InvokeNotifyChange(refValue.Id, refValue.Value);
        if (worker.PrimaryKeyViolationHappened)
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-40, "Änderungen mit doppeltem Schlüssel wurden gesperrt"));
        return applied.Count > 0;
    }
}
