/*
 * Runs synchronisation in the server role by queuing SyncTask items on the inherited Sync object
 * and starting a background run. StartSync starts a thread whose InternalStartSync enters a
 * Monitor on Sync with TryEnter, so a thread that finds a run in progress returns without work.
 * After each run the timer interval is set from the result. Log storage goes through SyncPcTasks
 * and also runs on Stop.
 */
using JALVORO.BaseClasses;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using RalbeDor;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Engine.Service;

// ein Sync-Sevice in der Rolle des Servers 
public class SyncServiceServer : SyncService, ISyncServicePc
{
    private bool syncAgain;
    private readonly SyncPcTasks pcTasks;

    /// <summary>
    /// The constructor is private, so instances come only from here, with Initialize running after
    /// construction.
    /// </summary>
    public static SyncServiceServer NewInstance(DbController ctrl)
    {
        SyncServiceServer instance = new SyncServiceServer(ctrl);
        instance.Initialize();
        return instance;
    }

    private SyncServiceServer(DbController ctrl) : base(ctrl)
    {
        pcTasks = new SyncPcTasks(ctrl);
    }

    public ISyncPcTasks PcTasks => pcTasks;

    public void ChangeDeviceName(FullSyncParams fullSyncParams)
    {
        // The command layout is the one of SendDeviceCommand: command, parameter (the new name),
        // device.
        var t = new SyncTask(SyncTask.TaskOptions.SendDeviceCommand, new string[]
        {
            "ChangeDeviceName",
            fullSyncParams.NewDeviceName,
            ((EAnwender)fullSyncParams.SelectedClients[0])?.Name
        });
        Sync.AddSyncTask(t);
        StartSync();
    }

    public bool DeviceAnlegen(FullSyncParams fullSyncParams)
    {
        SyncTask newDevice = new SyncTask(SyncTask.TaskOptions.AddDevices, fullSyncParams);
        // Runs the task synchronously and keeps its result before StartSync, whose queued work
        // sets WorkDone again.
        Sync.Execute(newDevice);
        fullSyncParams.Ok = Sync.SyncState.WorkDone;
        StartSync();
        return fullSyncParams.Ok;
    }

    public bool SendDeviceCommand(string command, string parameter, string deviceName)
    {
        SyncTask t = new SyncTask(SyncTask.TaskOptions.SendDeviceCommand, new string[]
        {
            command, parameter, deviceName
        });
        Sync.AddSyncTask(t);
        StartSync();
        return true;
    }

    /// <summary>
    /// Each selected client gets its own task and its own StartSync thread. Threads that find Sync
    /// locked return at once. Ok is set to true regardless.
    /// </summary>
    public void SendDeviceCommand(string command, string parameter, FullSyncParams fullSyncParams)
    {
        foreach (RecordAnwender client in fullSyncParams.SelectedClients)
        {
            SyncTask t = new SyncTask(SyncTask.TaskOptions.SendDeviceCommand, new string[]
                {command, parameter, client.Name});
            Sync.AddSyncTask(t);
            StartSync();
        }
        fullSyncParams.Ok = true;
    }

    public void CancelFullSync(string clientName)
    {
        // clientName is not used, and the whole sync is stopped.
        Sync.Stop();
        Sh.Stopped = true;
    }

    public override void Stop()
    {
        // Pending log entries are stored after the base stop.
        base.Stop();
        PcTasks.StoreLogging();
    }

    /// <summary>
    /// Queues the two tasks without starting a run, so they wait until a run is started.
    /// </summary>
    public void RewriteArbeitsStatus()
    {
        Sync.AddSyncTask(new SyncTask(SyncTask.TaskOptions.FillAufgabenArbeitStatus));
        Sync.AddSyncTask(new SyncTask(SyncTask.TaskOptions.ReloadObjektErledigung));
        Sh?.SendServiceMsg(this, new StatusChangedEventArgs() { MessId = 1047, Message = "Erledigungsstatus aktualisieren" });
    }

    /// <summary>
    /// Runs the transfer directly, not through the queue. Ok is false when the "DataTransferPdf"
    /// module is missing; otherwise it is the transfer's result.
    /// </summary>
    public bool SendPdfVorlagen(FullSyncParams fullSyncParams)
    {
        DataModulTransferPdf transferPdf = Ctrl.DataProvider.GetDataModul("DataTransferPdf") as DataModulTransferPdf;
        fullSyncParams.Ok = transferPdf != null;
        if (transferPdf == null)
            return false;
        fullSyncParams.Ok = transferPdf.TransferItems(fullSyncParams);
        return fullSyncParams.Ok;
    }

    public void RewriteVorjahresTermine()
    {
        // As with RewriteArbeitsStatus, the task is only queued.
        Sync.AddSyncTask(new SyncTask(SyncTask.TaskOptions.VorjahresTermine));
        Sh?.SendServiceMsg(this, new StatusChangedEventArgs()
        {
            MessId = 1047,
            Message = "Vorjahrestermine werden frisch übertragen"
        });
    }

    protected override bool StartSync()
    {
        Sh.Stopped = false;
        System.Threading.Thread th = new System.Threading.Thread(InternalStartSync) { IsBackground = true };
        th.Start();
        // Always returns false; the run itself happens on the background thread.
        return false;
    }

    private void InternalStartSync()
    {
        // TryEnter does not wait, so overlapping starts are dropped rather than queued.
        if (System.Threading.Monitor.TryEnter(Sync))
        {
            Sh.Stopped = false;
            // The timer is switched off for the run and back on in finally, even when Synchronize
            // throws.
            StartStopTimer(false);
            try
            {
                syncAgain = Sync.Synchronize();
            }
            finally
            {
                // A run that reports more work switches to KO_FASTSYNC, otherwise SyncIntervall is
                // used. A stopped service triples it, so an interval of 60000 becomes 180000. If
                // Synchronize throws, syncAgain keeps the previous run's value.
                SyncTimer.Interval = syncAgain ? KO_FASTSYNC : SyncIntervall;
                if (Stopped) SyncTimer.Interval *= 3;
                StartStopTimer(true);
                // Releasing in finally keeps the lock from staying held after an exception.
                System.Threading.Monitor.Exit(Sync);
            }
        }
    }
}
