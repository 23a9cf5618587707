using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;
using LorleVel;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// The transfers of the cycle through CommunicationHandler: task 17 bundles the outgoing LOG files
/// per device (ZipHandler), sends them and fetches what the other side left on the customer's FTP
/// server; task 16 exchanges the device identification files (.inf) over the service channel;
/// task 9 sends the analysis archives of ERR.
/// </summary>
public class SyncCommunicator : SyncBase
{
    private CommunicationHandler communicationhandler;

    public SyncCommunicator(ControllerBase cont) : base(cont)
    {
    }

    protected CommunicationHandler Communicationhandler => communicationhandler ??= Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler;

    public override void Stop()
    {
        base.Stop();
        Communicationhandler?.Cancel();
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        switch (syncTask.TaskId)
        {
            case 17:
                ZipHandler.ZipTransferFiles(DevInfo);
                SyncState.WorkDone = Communicationhandler.SyncTransferFiles(syncTask.TaskParams is true);
                return true;
            case 16:
                Communicationhandler.TransferServiceFiles();
                return true;
            case 9:
                Communicationhandler.TransferAnalyseFiles();
                return true;
        }
        return false;
    }
}
