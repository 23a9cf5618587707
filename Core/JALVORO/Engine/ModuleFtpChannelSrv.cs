/*
 * Moves files between the device's data directory and an FTP or SFTP account: it uploads
 * error-analysis archives and .inf files, checks for a device key file, downloads .inf files that
 * match a prefix mask, and passes the connection to a form updater. Instances come only from
 * NewInstance, which constructs the channel, calls Initialize and then sets Enabled, or records
 * the exception in ErrorList and returns null. CreateFtpService builds the FtpService from
 * GetAccountParams, which decrypts the stored credentials. Each public method first calls
 * FtpService.Connect with an area name before touching files, and reports progress through
 * Ctrl.InvokeNotifyChange and the optional Sh status handler.
 */
#region Imports

using BraneRa;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.GZip;

#endregion

namespace JALVORO.Engine;

/// <summary>
/// Diese Klasse beschreibt den Datenaustauschkanal zwischen Endgerät und einem Server
/// </summary>
public class ModuleFtpChannelSrv : ModuleFtpChannel
{
    /// <summary>
    /// Key handed to UnitLogin.GetPw; the returned password keys the CryptoService that decrypts
    /// SRV_FTP_USER and SRV_FTP_PW.
    /// </summary>
    private const string SRV_FTP_KEY = "ServiceChannel";
    private const string SRV_FTP_SERVER = "ftp://ftpserver.example";
    private const string SRV_FTP_USER = "ENCRYPTED_FTP_USER_PLACEHOLDER";
    private const string SRV_FTP_PW = "ENCRYPTED_FTP_PASSWORD_PLACEHOLDER";

    /// <summary>
    /// Notification ids, each passed both to Ctrl.InvokeNotifyChange and as the code of a
    /// StatusChangedEventArgs.
    /// </summary>
    private const int NOTIFY_CONNECTED_SERVER = 1040;
    private const int NOTIFY_ERR_SERVER = 1041;
    private const int NOTIFY_TRANSFER_DATA = 1043;
    private const int NOTIFY_DEVICE_ID_SENDED = 1044;
    private const int NOTIFY_DEVICE_ID_ERR = 1045;
    private const int NOTIFY_RECEIVE_SERVER_DATA = 1051;

    /// <summary>
    /// Copied into FtpParams.Ssh, and when true it also selects UnitLogin.KO_SFTP_PORT as the port.
    /// </summary>
    private readonly bool _sftp;

    #region Constructors

    /// <summary>
    /// Private so that every instance is created through NewInstance, which completes
    /// initialization.
    /// </summary>
    private ModuleFtpChannelSrv(DbController cont, bool sftp) : base(cont)
    {
        _sftp = sftp;
    }

    /// <summary>
    /// Returns null instead of throwing when construction or Initialize fails, so callers must
    /// check the result.
    /// </summary>
    public static ModuleFtpChannelSrv? NewInstance(DbController cont, bool sftp)
    {
        try
        {
            var channel = new ModuleFtpChannelSrv(cont, sftp);
            channel.Initialize(cont);
            // Set only after Initialize has succeeded; ReceiveInfFiles and InstallUpdates do
            // nothing while Enabled is false.
            channel.Enabled = true;
            return channel;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
        }

        return null;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns null when the channel is disabled, Connect fails, no file matches or an exception
    /// occurs; otherwise it returns the result of FtpService.Download for the matching files.
    /// </summary>
    public List<FileInformation>? ReceiveInfFiles(string? rootDir)
    {
        try
        {
            if (!Enabled) return null;

            if (FtpService!.Connect("Install"))
            {
                // Removes all slashes and backslashes so the directory becomes a bare name inside
                // the mask; for example "/Wien/" gives "Wien" and the mask "1_Wien_", while a null
                // rootDir gives "1__".
                var dirTemp = rootDir?.Replace("/", "").Replace("\\", "");

                // Each side downloads the prefix that the other side uploads in SendInfFiles: the
                // server uploads "0_" files and reads "1_" files, and a device uploads "1_" files
                // and reads "0_" files that carry its own DeviceId.
                var mask = DevInfo.IsServer
                    ? "1_" + dirTemp + "_"
                    : "0_" + DevInfo.Config.DeviceId + "_";

                var fileInfos = FtpService.GetFileList("LOG", mask + "*.*");

                // The same search message goes to the controller and to the status handler.
                Ctrl.InvokeNotifyChange(this, NOTIFY_RECEIVE_SERVER_DATA,
                    "Suche nach " + mask + " (" + fileInfos.Length + " gefunden)");

                Sh?.InvokeStatusChanged(this,
                    new StatusChangedEventArgs(NOTIFY_RECEIVE_SERVER_DATA,
                        "Suche nach " + mask + " (" + fileInfos.Length + " gefunden)"));

                // With an empty listing nothing is downloaded and control falls through to return
                // null.
                if (fileInfos.Any())
                {
                    Sh?.InvokeStatusChanged(this,
                        new StatusChangedEventArgs(NOTIFY_TRANSFER_DATA,
                            fileInfos.Length + " Dateien von FTP downloaden"));

                    return FtpService.Download(fileInfos);
                }
            }
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
        }

        return null;
    }

    /// <summary>
    /// Es werden alle Fehlerdateien übe FTP an den Server versendet,
    /// sofern es welchen gibt.
    /// Dies betrifft Dateien die vor einem Installvorgang in das Datenverzeichnis (ERR)
    /// des Endgerätes abgelgt wurden. 
    /// </summary>
    public void SendErrFiles()
    {
        try
        {
            // Only zip archives named "3_Analyse_*" in the ERR folder under DataPath are sent.
            var dirLog = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "ERR"));
            var fileList = dirLog.GetFiles("3_Analyse_*.zip");

            // A connection is opened only when there is at least one file to send.
            if (fileList.Length > 0)
                if (FtpService!.Connect("ANALYSE"))
                {
                    Ctrl.InvokeNotifyChange(NOTIFY_CONNECTED_SERVER, null);

                    Sh?.InvokeStatusChanged(this,
                        new StatusChangedEventArgs(NOTIFY_CONNECTED_SERVER,
                            "FTP-Verbindung hergestellt"));

                    // Upload takes full paths, so the FileInfo list is copied into a path array.
                    var fileNames = new string[fileList.Length];
                    var i = 0;

                    foreach (var fi in fileList) fileNames[i++] = fi.FullName;

                    Sh?.InvokeStatusChanged(this,
                        new StatusChangedEventArgs(NOTIFY_TRANSFER_DATA,
                            fileList.Count() + " Dateien an FTP senden"));

                    // The local files are deleted only after Upload reports success, so a failed
                    // upload leaves them in place for the next call.
                    if (FtpService.Upload(fileNames))
                        foreach (var fi in fileList)
                            fi.Delete();
                }
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
        }
    }

    /// <summary>
    /// Makes two passes over the LOG folder and, for each pass that finds files, connects, uploads
    /// them and reports success or failure as the device id notification; the local files are not
    /// deleted.
    /// </summary>
    public void SendInfFiles()
    {
        try
        {
            var dirLog = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "LOG"));

            // Number of passes; each pass uses its own file mask.
            const int size = 2;
            for (var pass = 0; pass < size; pass++)
            {
                var mask = "";
                // Pass 0 sends "3_*.inf" and pass 1 sends the side-specific prefix, "0_*.inf" on a
                // server and "1_*.inf" on a device.
                if (pass == 1)
                    mask = DevInfo.IsServer
                        ? "0_*.inf"
                        : "1_*.inf";
                else
                    mask = "3_*.inf";

                // When a pass finds no files it neither connects nor sends any notification.
                var fileList = dirLog.GetFiles(mask);

                if (fileList.Length > 0)
                    if (FtpService!.Connect("Install"))
                    {
                        Ctrl.InvokeNotifyChange(NOTIFY_CONNECTED_SERVER, null);

                        Sh?.InvokeStatusChanged(this,
                            new StatusChangedEventArgs(NOTIFY_CONNECTED_SERVER,
                                "FTP-Verbindung hergestellt"));

                        var fileNames = new string[fileList.Length];
                        var i = 0;

                        foreach (var fi in fileList) fileNames[i++] = fi.FullName;

                        Sh?.InvokeStatusChanged(this,
                            new StatusChangedEventArgs(NOTIFY_TRANSFER_DATA,
                                fileList.Count() + " Dateien an FTP senden"));

                        if (FtpService.Upload(fileNames))
                        {
                            Sh?.InvokeStatusChanged(this,
                                new StatusChangedEventArgs(NOTIFY_DEVICE_ID_SENDED,
                                    "Gerätekennung wurde übermittelt"));

                            Ctrl.InvokeNotifyChange(NOTIFY_DEVICE_ID_SENDED, null);
                        }
                        else
                        {
                            Sh?.InvokeStatusChanged(this,
                                new StatusChangedEventArgs(NOTIFY_DEVICE_ID_ERR,
                                    "Gerätekennung konnte nicht übermittelt werden"));

                            Ctrl.InvokeNotifyChange(NOTIFY_DEVICE_ID_ERR, null);
                        }
                    }
                    else
                    {
                        // Only a failed Connect in a pass that has files reaches this branch.
                        Ctrl.InvokeNotifyChange(NOTIFY_ERR_SERVER, null);

                        Sh?.InvokeStatusChanged(this,
                            new StatusChangedEventArgs(NOTIFY_ERR_SERVER,
                                "FTP-Verbindung konnte nicht hergestellt werden"));
                    }
            }
        }
        catch (Exception ex)
        {
            // An exception ends the loop, so a failure in pass 0 also skips pass 1.
            SingletonProvider<ErrorList>.Instance.Add(ex);
        }
    }

    /// <summary>
    /// prüft im FTP ob ein device Key eingetragen wurde
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool DeviceKeyAvailable(string key)
    {
        // Looks for the exact name "3_<key>.inf" in LOG, the same pattern that pass 0 of
        // SendInfFiles uploads; a failed Connect or any exception during the lookup gives false.
        if (FtpService!.Connect("Install"))
            try
            {
                var fileInfo = FtpService.GetFileList("LOG", "3_" + key + ".inf");
                // Closed before the result is returned.
                FtpService.CloseConnection();
                return fileInfo.Length > 0;
            }
            catch
            {
                // ignored
            }

        return false;
    }

    public void InstallUpdates(ControllerBase ctrl)
    {
        if (!Enabled) return;

        // The worker receives the open FtpService, and the connection is closed as soon as its
        // constructor returns; the worker object itself is not kept.
        if (FtpService!.Connect("UPDATES"))
        {
            new SyncWorker.WorkerFormularUpdater(ctrl,
                FtpService,
                DevInfo.Config.PdfVorlagenPath);

            FtpService.CloseConnection();
        }
    }

    #endregion

    #region Overrides / Private Methods

    protected override MeldaVex.FtpService.JalvoroFtpService? CreateFtpService(IDevInfo deviceInfo)
    {
        // The server flag of the device info is passed on to the service together with the account
        // parameters.
        return new MeldaVex.FtpService.JalvoroFtpService(GetAccountParams(deviceInfo), deviceInfo.IsServer);
    }

    private FtpParams GetAccountParams(IDevInfo deviceInfo)
    {
        var parms = new FtpParams();

        // The CryptoService is keyed with the password that UnitLogin returns for SRV_FTP_KEY, and
        // both stored credentials are decrypted with it.
        var crypt = new CryptoService(UnitLogin.GetPw(SRV_FTP_KEY));
        parms.FtpServer = SRV_FTP_SERVER;
        parms.Username = crypt.Decrypt(SRV_FTP_USER);
        parms.Password = crypt.Decrypt(SRV_FTP_PW);
        parms.Ssh = _sftp;

        // The port is set only for SFTP; for plain FTP it keeps the FtpParams default.
        if (_sftp)
            parms.Port = UnitLogin.KO_SFTP_PORT;

        return parms;
    }

    #endregion
}
