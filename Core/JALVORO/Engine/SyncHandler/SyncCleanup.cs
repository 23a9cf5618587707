using System.IO;
using JALVORO.Engine.Service;
using LorleVel;
using MeldaVex.DBConnection;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// Housekeeping: task 6 deletes applied changes (CHANGES State 30 to 39) and files older than
/// KEEP_DAYS in BAK, ERR and TMP; task 21 removes the files of suspended devices; task 10
/// stores the status log into the blob database (XMLLOG).
/// </summary>
public class SyncCleanup : SyncBase
{
    private const int KEEP_DAYS = 14;

    public SyncCleanup(ControllerBase cont) : base(cont)
    {
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        if (syncTask.TaskId == 6)
        {
            Controller.DbConnection.QuickExecuteCommand(new SqlCommand("DELETE FROM CHANGES WHERE State>=30 AND State<40"));
            int cnt = 0;
            var limit = DateTime.Now.AddDays(-KEEP_DAYS);
            foreach (var dir in new[] { "BAK", "ERR", "TMP" })
            {
                var di = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, dir));
                if (!di.Exists) continue;
                foreach (var fi in di.GetFiles().Where(p => p.LastWriteTime < limit))
                {
                    try
                    {
                        fi.Delete();
                        cnt++;
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            SyncState.WorkDone = cnt > 0;
            Sh?.SendServiceMsg(this, new StatusChangedEventArgs(1047, "Aufräumen: " + cnt + " alte Dateien gelöscht"));
            return true;
        }
        if (syncTask.TaskId == 21 && DevInfo.IsServer)
        {
            // Files waiting for suspended devices are removed here and on the FTP server (the
            // loader reads active users only).
            var inactive = DevInfo.DbLoader.Anwender.Where(p => p.Idrange > 0 && p.IsSuspended).Select(p => p.Name).ToArray();
            var log = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "LOG"));
            var files = inactive.SelectMany(p => log.GetFiles("0_" + p + "_*.*")).ToList();
            files.ForEach(p => p.Delete());
            if (files.Count > 0)
                (Ctrl.DataProvider.GetDataModul("CommunicationHandler") as SyncWorker.CommunicationHandler)?.DeleteNotUsedClientFiles(inactive);
            SyncState.WorkDone = files.Count > 0;
            return true;
        }
        if (syncTask.TaskId == 10)
        {
            new SyncPcTasks(Controller).StoreLogging();
            return true;
        }
        return false;
    }
}
