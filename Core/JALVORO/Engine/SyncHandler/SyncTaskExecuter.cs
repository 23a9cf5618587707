/*
 * Drives one synchronization cycle: it builds a queue of numbered tasks, then offers each dequeued
 * task to a list of handlers until one accepts it. Synchronize runs a cycle, first enqueuing tasks
 * filtered by device role and per-task intervals, then draining the queue. The handler that
 * accepts a task stamps the task's interval, and its RedoSync flag is passed back to the caller.
 * Handlers can add tasks to the shared queue while it drains, as the PDF handler does with task
 * 17.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BraneRa;
using LorleVel;
using RalbeDor;

namespace JALVORO.Engine.SyncHandler;

public class SyncTaskExecuter : SyncBase
{
    /// <summary>
    /// Handlers in the order they are offered tasks. This instance is first, so task 1 is handled
    /// here before any module sees it.
    /// </summary>
    private readonly List<SyncBase> syncHandlerList = [];

    /// <summary>
    /// Entries keep LastSync and Done across cycles, so the list lives as long as the executer
    /// does.
    /// </summary>
    private readonly List<SyncIntervall> syncIntervalls = [];
    private ConcurrentQueue<SyncTask> syncQueue;

    public SyncTaskExecuter(ControllerBase cont) : base(cont)
    {
        LoadSyncHandler();
        LoadSyncIntervall();
        syncQueue = null;
    }

    /// <summary>
    /// Created on first use. It is set back to null when a cycle is cancelled, which drops any
    /// tasks still queued.
    /// </summary>
    public ConcurrentQueue<SyncTask> SyncQueue => syncQueue ??= [];

    public void AddSyncTask(SyncTask syncTask)
    {
        SyncQueue.Enqueue(syncTask);
    }

    public void Execute(SyncTask syncTask)
    {
        foreach (var s in syncHandlerList)
        {
            if (s.Execute(this, syncTask))
            {
                // The executer's WorkDone mirrors the flag of the handler that accepted the last
                // task run.
                SyncState.WorkDone = s.SyncState.WorkDone;
                var si = syncIntervalls.FirstOrDefault(p => p.TaskId == syncTask.TaskId);
                if (si != null)
                {
                    // ResetLastSync stamps midnight, so the task runs again in the next cycle.
                    si.LastSync = s.SyncState.ResetLastSync ? DateTime.Today : DateTime.Now;
                }

                // The handler search ends either way. With RedoSync set, the executer records it
                // so that Synchronize can report it.
                if (!s.SyncState.RedoSync)
                {
                    break;
                }

                SyncState.RedoSync = true;
                return;
            }
        }
    }

    /// <summary>
    /// Returns whether any handler asked for another cycle. The flag is cleared at the start of
    /// ExecuteTaskQueue.
    /// </summary>
    public bool Synchronize()
    {
        LoadTaskList();
        ExecuteTaskQueue();
        return SyncState.RedoSync;
    }

    public override void Stop()
    {
        base.Stop();
        foreach (var h in syncHandlerList)
        {
            // This instance is in its own handler list, so it is skipped: calling Stop on it would
            // re-enter this override without end.
            if (h != this)
            {
                h.Stop();
            }
        }
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        // Task 1 sets every interval's LastSync to today, so each task runs in the next cycle.
        if (syncTask.TaskId == 1)
        {
            foreach (var s in syncIntervalls)
            {
                s.LastSync = DateTime.Today;
            }

            SyncState.WorkDone = true;
            return true;
        }

        return false;
    }

    private void ExecuteTaskQueue()
    {
        try
        {
            SyncState.RedoSync = false;
            while (SyncQueue.TryDequeue(out var syncTask))
            {
                Ctrl.DoEvents();
                // Checked before each task, so a stop takes effect between tasks, not during one.
                if (Stopped)
                {
                    Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, Message = "Sync abgebrochen" });
                    syncQueue = null;
                    break;
                }

                Sh.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 1053, WorkFlowKey = syncTask.TaskId.ToString() });
                Execute(syncTask);
            }

            Sh.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 2001, Message = "Sync ruhend" });
        }
        catch (Exception x)
        {
            SingletonProvider<ErrorList>.Instance.Add(x, DalnoNor.MessageStatus.Failure);
        }
    }

    /// <summary>
    ///     Enqueue tasks to be executed in sync circle.
    /// </summary>
    private void LoadTaskList()
    {
        lock (SyncQueue)
        {
            EnqueueTask(24, null);
            EnqueueTask(2, null);

            if (DevInfo.Config.IsPc)
            {
                EnqueueTask(4, null);
            }

            if (DevInfo.IsServer)
            {
                EnqueueTask(6, null);
            }

            EnqueueTask(7, null);

            if (DevInfo.IsServer)
            {
                EnqueueTask(8, null);
            }

            EnqueueTask(9, null);
            EnqueueTask(10, null);

            if (DevInfo.Config.IsPc)
            {
                EnqueueTask(12, null);
                EnqueueTask(13, null);
                EnqueueTask(14, null);
            }
            else
            {
                EnqueueTask(70, null);
            }

            EnqueueTask(15, null);
            EnqueueTask(16, null);
            EnqueueTask(17, null);

            EnqueueTask(18, null);
            EnqueueTask(19, null);
            if (DevInfo.IsServer)
            {
                // Task 20 carries this device's user record as its parameter; every other task
                // here carries null.
                EnqueueTask(20, DevInfo.DbLoader.DieserAnwender);
                EnqueueTask(21, null);
                EnqueueTask(22, null);
            }

            if (!DevInfo.Config.IsPc)
            {
                EnqueueTask(23, null);
            }
        }
    }

    private void EnqueueTask(int taskId, object parameter)
    {
        // A task without an interval entry is queued every cycle. With a negative interval it is
        // queued once, guarded by Done. With a positive interval it repeats after that many
        // minutes. With zero it is not queued here at all.
        var si = syncIntervalls.FirstOrDefault(p => p.TaskId == taskId);

        if (si == null) // default regeln
        {
            SyncQueue.Enqueue(new SyncTask(taskId, parameter));
            return;
        }

        if (si.MinutesIntervall < 0)
        {
            if (!si.Done)
            {
                // einmalige Ausführung beim Start
                SyncQueue.Enqueue(new SyncTask(taskId, parameter));
                si.Done = true;
            }

            return;
        }

        // wiederholte Ausführung
        if (si.MinutesIntervall > 0)
        {
            // A never-set LastSync or a midnight stamp (a reset) runs the task right away; a run
            // stamped within the first hour of the day waits for its interval.
            if (si.LastSync.TimeOfDay == TimeSpan.Zero)
            {
                SyncQueue.Enqueue(new SyncTask(taskId, parameter));
            }
            else if (si.LastSync.AddMinutes(si.MinutesIntervall) < DateTime.Now)
            {
                SyncQueue.Enqueue(new SyncTask(taskId, parameter));
            }
        }
    }

    private void LoadSyncIntervall()
    {
        syncIntervalls.Add(new SyncIntervall(24, -1));
        syncIntervalls.Add(new SyncIntervall(2, 0));
        syncIntervalls.Add(new SyncIntervall(4, 0));

        syncIntervalls.Add(new SyncIntervall(6, 600));
        syncIntervalls.Add(new SyncIntervall(7, 600));
        syncIntervalls.Add(new SyncIntervall(8, 600));
        syncIntervalls.Add(new SyncIntervall(9, 60));

        syncIntervalls.Add(new SyncIntervall(10, 60));
        syncIntervalls.Add(new SyncIntervall(16, 120));

        syncIntervalls.Add(new SyncIntervall(23, 60));

        if (!DevInfo.Config.IsPc)
        {
            syncIntervalls.Add(new SyncIntervall(70, -1));
        }
    }

    private void LoadSyncHandler()
    {
        void AddSyncHandler(SyncBase syncHandler)
        {
            if (syncHandler != null)
            {
                syncHandlerList.Add(syncHandler);
            }
        }

        // Modules that are missing or are not a SyncBase are skipped, so the number of handlers
        // depends on what the data provider supplies.
        AddSyncHandler(this);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncApplyChanges") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncBroadcaster") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncCleanup") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncCommunicator") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncDbFileHandler") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncDbPrepare") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncLogExchange") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncPdfHandler") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncWriteLogFiles") as SyncBase);
        AddSyncHandler(Ctrl.DataProvider.GetDataModul("SyncUpdater") as SyncBase);
    }
}
