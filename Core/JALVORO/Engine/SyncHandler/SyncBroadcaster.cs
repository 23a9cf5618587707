using System.Data;
using System.IO;
using JALVORO.Engine.Helper;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;

namespace JALVORO.Engine.SyncHandler;

/// <summary>
/// Sends commands to the devices as ".acc" files in LOG, which their SyncLogExchange carries out:
/// a single device command (task 62: command, parameter, device; "ChangeDeviceName" renames the
/// device), removing all PDF templates (34), a changed FTP password (32, "DirChange:"), resending
/// what was not confirmed (35) and reloading the data of a day from the devices (31, yyyyMMdd).
/// </summary>
public class SyncBroadcaster : SyncBase
{
    private static int fileCounter;

    public SyncBroadcaster(ControllerBase cont) : base(cont)
    {
    }

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        switch (syncTask.TaskId)
        {
            case (int)SyncTask.TaskOptions.SendDeviceCommand when syncTask.TaskParams is string[] { Length: 3 } cmd:
                SyncState.WorkDone = cmd[0] == "ChangeDeviceName" ? RenameDevice(cmd[2], cmd[1]) : WriteDeviceCommands(DevInfo, cmd[2], [cmd[0] + ":" + cmd[1]]);
                break;
            case (int)SyncTask.Syncart.SendPdfDelete:
                SyncState.WorkDone = SendToClients("RemoveAllPdf:");
                break;
            case (int)SyncTask.Syncart.PasswordSent:
                var ftp = new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
                var pw = string.IsNullOrEmpty(syncTask.TaskParams as string) ? ftp.Password : (string)syncTask.TaskParams;
                SyncState.WorkDone = SendToClients("DirChange:" + ftp.Username + ";" + pw + ";" + ftp.FtpServer + ";" + ftp.FtpRootDir + ";");
                break;
            case (int)SyncTask.Syncart.RewriteNichtGesendet:
                Controller.DbConnection.QuickExecuteCommand(new SqlCommand("UPDATE LOG_TOSYNC SET Status=0 WHERE Status=1"));
                SyncState.WorkDone = SendToClients("Resend:");
                break;
            case (int)SyncTask.Syncart.ShowTerminData:
                var tag = syncTask.TaskParams is int day ? DateTime.ParseExact(day.ToString(), "yyyyMMdd", null) : DateTime.Today;
                var range = tag.ToString("dd.MM.yyyy") + ";" + tag.ToString("dd.MM.yyyy");
                SyncState.WorkDone = SendToClients("ResendData:KEHRUNG;Datum;" + range + "\n" + "ResendData:TERMINERLEDIGT;Datum;" + range);
                break;
            case 20 when DevInfo.IsServer:
                SaveDeviceStates(syncTask.TaskParams as RecordAnwender);
                return true;
            default:
                return false;
        }
        Sh?.SendServiceMsg(this, new StatusChangedEventArgs(1047, SyncState.WorkDone ? "Gerätebefehl geschrieben" : "Gerätebefehl nicht möglich"));
        return true;
    }

    /// <summary>
    /// Task 20: the last sync times (of the server and of the devices whose files came in) go to
    /// ANWENDER; devices added or removed meanwhile are read again; the views are told.
    /// </summary>
    private void SaveDeviceStates(RecordAnwender server)
    {
        if (server != null) server.Lastsync = DateTime.Now;
        foreach (var a in DevInfo.DbLoader.Anwender.Where(p => p.Lastsync != null && p.Idrange != null).ToList())
        {
            var cmd = new SqlCommand("UPDATE Anwender SET LastSync=@Lastsync WHERE IDRANGE=@Idrange AND (LastSync IS NULL OR LastSync<@Lastsync)");
            cmd.Parameters.Add(new SqlParameterData("@Lastsync", DbType.DateTime, a.Lastsync));
            cmd.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16, a.Idrange));
            Controller.DbConnection.QuickExecuteCommand(cmd);
        }
        var current = new RecordList<RecordAnwender>();
        Controller.DbConnection.QuickFill(TableFactoryApp.GetTableAnwender(DevInfo.Config, DevInfo.DbLoader.DbVersion), current);
        if (!current.Select(p => p.Name).OrderBy(p => p).SequenceEqual(DevInfo.DbLoader.Anwender.Select(p => p.Name).OrderBy(p => p)))
            DevInfo.LoadConfiguration(Controller.DbConnection);
        Ctrl.InvokeNotifyChange(JALVORO.BaseClasses.DataChange.DevicesChanged, null);
    }

    private bool SendToClients(string command)
    {
        var clients = DevInfo.DbLoader.Anwender.Where(p => p.Idrange > 0 && p.IsActivClient).ToList();
        foreach (var client in clients)
            WriteDeviceCommands(DevInfo, client.Name, command.Split('\n'));
        return clients.Any();
    }

    /// <summary>
    /// The device learns its new name from "DeviceConfig:" (device id, name and FTP account), the
    /// user record takes the new name at once.
    /// </summary>
    private bool RenameDevice(string oldName, string newName)
    {
        var client = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name == oldName);
        if (client == null || string.IsNullOrEmpty(newName)) return false;
        if (DevInfo.DbLoader.Anwender.Any(p => p.Name == newName))
        {
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-1047, "Der Gerätename " + newName + " wird bereits verwendet", oldName));
            return false;
        }
        var ftp = new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
        WriteDeviceCommands(DevInfo, oldName, ["DeviceConfig:" + client.Deviceid + ";" + newName + ";" + ftp.Username + ";" + ftp.Password + ";" + ftp.FtpServer + ";" + ftp.FtpRootDir + ";" + DateTime.Today.Year]);
        var cmd = new SqlCommand("UPDATE Anwender SET Name=@Neu WHERE Name=@Alt");
        cmd.Parameters.Add(new SqlParameterData("@Neu", DbType.String, newName));
        cmd.Parameters.Add(new SqlParameterData("@Alt", DbType.String, oldName));
        if (!Controller.DbConnection.QuickExecuteCommand(cmd)) return false;
        client.Name = newName;
        return true;
    }

    /// <summary>
    /// Writes the lines as "0_&lt;device&gt;_&lt;time&gt;_&lt;n&gt;.acc" into LOG (server side;
    /// a device writes "1_").
    /// </summary>
    internal static bool WriteDeviceCommands(IDevInfo devInfo, string deviceName, IEnumerable<string> lines)
    {
        if (string.IsNullOrEmpty(deviceName)) return false;
        var name = DataExchange.CreateLogfileName(devInfo.IsServer, deviceName) + "_" + Interlocked.Increment(ref fileCounter) + ".acc";
        lines.SaveToFile(Path.Combine(devInfo.Config.DataPath, "LOG", name));
        return true;
    }
}
