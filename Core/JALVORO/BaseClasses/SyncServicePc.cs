namespace JALVORO.BaseClasses;

/// <summary>
/// A sync service of the PC side that offers the history and log tasks.
/// </summary>
public interface ISyncServicePc
{
    ISyncPcTasks PcTasks { get; }
}

/// <summary>
/// Log tasks of the PC side: store pending status entries, reload them for a date range.
/// </summary>
public interface ISyncPcTasks
{
    void LoadHistory(TwoDates dates);
    void StoreLogging();
}

/// <summary>
/// A date range, both days included.
/// </summary>
[Serializable]
public class TwoDates
{
    public DateTime FirstDate { get; set; }
    public DateTime SecondDate { get; set; }
}

/// <summary>
/// Change ids the service raises through InvokeNotifyChange.
/// </summary>
public static class DataChange
{
    /// <summary>The log entries were reloaded (history).</summary>
    public const int LogEntriesChanged = 5002;

    /// <summary>The list of devices (users) was saved or reloaded.</summary>
    public const int DevicesChanged = 5003;
}
