/*
 * Wraps the status log held by the controller's "StatusEntryLogger" module. StoreLogging writes
 * the unstored entries through DataModulXmlLog and confirms them only when writing succeeds.
 * LoadHistory stores first, then reloads the entries for a date range, regroups them and signals
 * LogEntriesChanged.
 */
using JALVORO.BaseClasses;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.Service;

public class SyncPcTasks : ISyncPcTasks
{
    private ModulStatusLog logging;
    private DbController ctrl { get; }
    /// <summary>
    /// The lookup happens lazily. A failed cast leaves null, so the lookup is retried on the next
    /// access.
    /// </summary>
    public ModulStatusLog Logging => logging ??= ctrl.DataProvider.GetDataModul("StatusEntryLogger") as ModulStatusLog;
    public SyncPcTasks(DbController ctrl) {  this.ctrl = ctrl; }

    public void StoreLogging()
    {
        DataModulXmlLog xlog = new DataModulXmlLog(ctrl);
        if (xlog.StoreXmlLog(Logging.GetUnstoredList()))
            Logging.ConfirmStorage();
    }

    public void LoadHistory( TwoDates dates)
    {
        // Storing first lets pending entries appear in the history that is read back.
        StoreLogging();
        DataModulXmlLog xlog = new DataModulXmlLog(ctrl);
        xlog.LoadXmlLog(Logging.Entries, dates.FirstDate, dates.SecondDate);
        Logging.RefreshGroups();
        ctrl.InvokeNotifyChange(DataChange.LogEntriesChanged, null);
    }
}
