using BraneRa;
using LorleVel;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// Result flags of the last task a handler ran.
/// </summary>
public class SyncState
{
    public bool WorkDone { get; set; }
    public bool RedoSync { get; set; }
    public bool ResetLastSync { get; set; }
    public bool Error { get; set; }
}

/// <summary>
/// A handler of the sync cycle. Execute offers a task; InternalExecute returns true when the
/// handler owns it. The stop flag is the one of the shared status handler, so Stop on any handler
/// stops the whole cycle and StartSync of the service clears it.
/// </summary>
public abstract class SyncBase : CtrlBaseModul
{
    private StatusEventHandler sh;
    private bool stopped;

    protected SyncBase(ControllerBase cont) : base(cont)
    {
    }

    public SyncState SyncState { get; } = new();

    protected DbController Controller => Ctrl as DbController;

    protected IDevInfo DevInfo => Controller?.DevInfo;

    protected StatusEventHandler Sh => sh ??= Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;

    protected bool Stopped => Sh?.Stopped ?? stopped;

    public virtual void Stop()
    {
        stopped = true;
        if (Sh != null) Sh.Stopped = true;
    }

    /// <summary>
    /// A task the handler owns is logged with the handler's name. A handler that throws is logged (error log and status log) and counts as having owned the
    /// task with Error set, so the cycle goes on with the next task.
    /// </summary>
    public bool Execute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        SyncState.WorkDone = false;
        SyncState.RedoSync = false;
        SyncState.ResetLastSync = false;
        SyncState.Error = false;
        try
        {
            if (!InternalExecute(taskExecuter, syncTask)) return false;
            Sh?.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 1053, WorkFlowKey = syncTask.TaskId.ToString(), Message = "Task " + syncTask.TaskId + ": " + GetType().Name + (SyncState.Error ? " mit Fehler" : SyncState.WorkDone ? " erledigt" : " geprüft") });
            return true;
        }
        catch (Exception ex)
        {
            SyncState.Error = true;
            SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs { MessId = -1053, WorkFlowKey = syncTask.TaskId.ToString(), Message = GetType().Name + ": Task " + syncTask.TaskId + " fehlgeschlagen: " + ex.Message });
            return true;
        }
    }

    protected abstract bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask);
}

/// <summary>
/// Interval of a task in minutes: below 0 once per start, 0 never from the cycle, above 0 when
/// LastSync is that long ago.
/// </summary>
public class SyncIntervall
{
    public SyncIntervall(int taskId, int minutesIntervall)
    {
        TaskId = taskId;
        MinutesIntervall = minutesIntervall;
    }

    public int TaskId { get; }
    public int MinutesIntervall { get; }
    public DateTime LastSync { get; set; }
    public bool Done { get; set; }
}
