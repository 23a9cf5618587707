/*
 * Handles task 15, writing XML log files for exchange, with the work split by device role. A PC
 * client writes its own log files and then the mobile ones. A PC server writes one set for each
 * other active client and reports progress per client. A non-PC device writes only mobile log
 * files.
 */
using System.Linq;
using LorleVel;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Engine.SyncHandler;

public class SyncWriteLogFiles : SyncBase
{
    private readonly WorkerWriteLogFilesPc logFileWriter;

    public SyncWriteLogFiles(ControllerBase cont) : base(cont)
    {
        logFileWriter = new WorkerWriteLogFilesPc(Controller);
    }

    public override void Stop()
    {
        base.Stop();
        // Only the long-lived PC writer is stopped; the mobile writers are created for each run.
        logFileWriter.Stop();
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        if (syncTask.TaskId != 15)
        {
            return false;
        }

        if (DevInfo.Config.IsPc)
        {
            if (!DevInfo.IsServer)
            {
                logFileWriter.WriteLogFiles(DevInfo.DbLoader.DieserAnwender);
                var mobileWriter = new WorkerWriteLogFilesMobile(Controller);
                mobileWriter.WriteMobileLogFiles(false);
            }
            else
            {
                var blnSendToServerError = false;
                // The server's own user is excluded. Stopped is checked for each client, so a stop
                // leaves the remaining clients unwritten this cycle.
                foreach (var a in DevInfo.DbLoader.Anwender.Where(p => p.IsActivClient && (p != DevInfo.DbLoader.DieserAnwender)))
                {
                    if (Stopped)
                    {
                        break;
                    }

                    Sh.SendProgressMsg(this, new StatusChangedEventArgs { ClientName = a.Name, Message = "XML-Datei erstellen ...", WorkFlowKey = syncTask.TaskId.ToString() });
                    if (logFileWriter.WriteLogFiles(a))
                    {
                        Sh.SendProgressMsg(this, new StatusChangedEventArgs { ClientName = a.Name, Message = "XML-Datei erstellt", WorkFlowKey = syncTask.TaskId.ToString() });
                    }
                    else if (DevInfo.IsServer)
                    {
                        // A failed client does not end the loop. The failure is reported once,
                        // through SyncState.Error, after all clients have been tried.
                        blnSendToServerError = true;
                    }
                }
                if (blnSendToServerError)
                {
                    SyncState.Error = true;
                }
            }
        }
        else
        {
            var logWriter = new WorkerWriteLogFilesMobile(Controller);
            logWriter.WriteMobileLogFiles(false);
        }

        // Task 15 is accepted even when a write failed.
        return true;
    }
}
