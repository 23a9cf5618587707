/*
 * Moves log files between the local data folder and an FTP or SFTP server, for either a client
 * device or a server installation. NewInstance constructs the channel and then calls Initialize,
 * which builds the service through the overridable CreateFtpService and stores the device info.
 * PrepareConnection opens a session and records the outcome, SendFiles and ReceiveFiles then
 * upload or download files whose names start with 0_ or 1_ depending on the server role, and
 * CloseConnection ends the session. The two roles use opposite prefixes: a server sends 0_ files
 * and receives 1_ files, and a client does the reverse. Transfer-completed events raised by the
 * service are forwarded through the base class event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using BraneRa;

using LorleVel;

using QuaneNo.Base;


using RalbeDor;


using MeldaVex.DBLoader;
using MeldaVex.FtpService;

namespace JALVORO.Engine;

public class ModuleFtpChannel : ModulTransferChannel, ITransferChannel, IPublisher
{
    /// <summary>
    /// Date of the last ERR cleanup; MinValue makes the first qualifying SendFiles run the cleanup.
    /// </summary>
    private DateTime lastErrLogCleanup = DateTime.MinValue;

    private bool ftpConnectionAvailable;

    /// <summary>
    /// Assigned in InternalCreateFtpService and stays null if CreateFtpService throws.
    /// </summary>
    private JalvoroFtpService? ftpService;

    /// <summary>
    /// Upload size limit in bytes when IsFastWifi is true, ten times the small limit below.
    /// </summary>
    private const int KO_FILESIZELIMIT_LARGE = 500000000;

    private const int KO_FILESIZELIMIT_SMALL = 50000000;

    /// <summary>
    /// If more matching LOG files than this are found, SendLogFiles moves all of them to BAK
    /// instead of uploading any.
    /// </summary>
    private const int KO_MAXFILESTOSEND = 500;

    private const int WAIT_MINUTES_ON_EMPTY = 5;

    /// <summary>
    /// Server-side ERR files older than this many days are deleted by CleanupErrorLogFiles.
    /// </summary>
    private const int KO_ERRLOG_KEEP_DAYS = 14;

    /// <summary>
    /// Becomes true only through a successful PrepareConnection and is cleared by CloseConnection.
    /// </summary>
    private bool isActive;

    /// <summary>
    /// Updated after each upload in SendLogFiles; IsReady measures its five-minute wait from this
    /// time.
    /// </summary>
    private DateTime lastSendTime;

    /// <summary>
    /// PrepareConnection makes no new attempt within 15 minutes of this time unless retryChannels
    /// is set.
    /// </summary>
    private DateTime lastUnsuccessfulConnection;

    private IDevInfo devInfo;

    private bool isSftp;

    protected ModuleFtpChannel(DbController cont)
        : base(cont, cont.DevInfo.Config.ApplicationName, cont.DevInfo.Config.DeviceName)
    {
        lastSendTime = DateTime.Today;
        // Set to yesterday so that the first PrepareConnection passes the 15-minute check.
        lastUnsuccessfulConnection = DateTime.Today.AddDays(-1D);
    }

    public bool AllowSendSdf { get; set; }

    protected IJalvoroFtpService FtpService
    {
        get
        {
            return ftpService;
        }
    }

    protected IDevInfo DevInfo
    {
        get
        {
            return devInfo;
        }
    }

    public bool IsSftp
    {
        get
        {
            return isSftp;
        }
    }

    /// <summary>
    /// The constructor alone leaves the service and the device info unset, so callers go through
    /// NewInstance or a subclass's equivalent, which runs Initialize.
    /// </summary>
    public static ModuleFtpChannel NewInstance(DbController cont)
    {
        ModuleFtpChannel moduleFtpChannel = new ModuleFtpChannel(cont);
        moduleFtpChannel.Initialize(cont);
        return moduleFtpChannel;
    }

    protected virtual void Initialize(DbController cont)
    {
        // The service is created before devInfo is assigned, so CreateFtpService gets the device
        // info as a parameter and cannot read it through DevInfo.
        InternalCreateFtpService(cont.DevInfo);
        devInfo = cont.DevInfo;
    }

    /// <summary>
    /// Any exception during creation, setup or event subscription is reported with status -3 and
    /// added to ErrorList. If SetLocalPath or the subscription throws, ftpService is already
    /// assigned but isSftp keeps its default of false.
    /// </summary>
    private void InternalCreateFtpService(IDevInfo deviceInfo)
    {
        try
        {
            ftpService = CreateFtpService(deviceInfo);
            ftpService.SetLocalPath(deviceInfo.Config.DataPath);
            ftpService.TransferCompleted += DoOnTransferCompleted;
            isSftp = ftpService.IsSftp;
        }
        catch (Exception ex)
        {
            Sh?.InvokeStatusChanged(
                this,
                new StatusChangedEventArgs(
                    -3,
                    "Interner Fehler: FTP-Service kann nicht erzeugt werden!")
            );
            ErrorList.Instance.Add(ex);
        }
    }

    private void DoOnTransferCompleted(object sender, TransferCompletedEventArgs e)
    {
        InvokeTransferCompleted(e);
    }

    /// <summary>
    /// Subclasses override this to supply the service; this default throws, and
    /// InternalCreateFtpService catches that.
    /// </summary>
    protected virtual JalvoroFtpService CreateFtpService(IDevInfo deviceInfo)
    {
        throw new NotSupportedException();
    }

    protected virtual bool IsFastWifi()
    {
        return true;
    }

    protected override long GetFileSizeLimit()
    {
        // IsFastWifi true gives 500,000,000 bytes; false gives 50,000,000.
        return (IsFastWifi() ? KO_FILESIZELIMIT_LARGE : KO_FILESIZELIMIT_SMALL);
    }

    /// <summary>
    /// Sendedateien nicht versenden via FTP/SFTP
    /// </summary>
    protected override string GetBlockedExtensions()
    {
        return ".cab.sdf";
    }

    public override void Cancel()
    {
        base.Cancel();
        FtpService?.Cancel();
    }

    /// <summary>
    /// Open the FTP connection and check whether files are available
    /// </summary>
    /// <returns>the FTP connection has been established</returns>
    public bool PrepareConnection(bool readFileList, bool retryChannels)
    {
        if (!base.Enabled)
        {
            return false;
        }

        try
        {
            // Cleared first, so a skipped or failed attempt leaves the status disconnected.
            ChannelStatus.ConnectionOk = false;
            // After a failed attempt, calls within 15 minutes return false without connecting
            // unless retryChannels is set. Example: a failure at 10:00 blocks further tries until
            // 10:15.
            if (retryChannels
                || lastUnsuccessfulConnection < DateTime.Now.AddMinutes(-15.0))
            {
                // Selects files addressed to this side: a server uses "1_*.*", and a client named
                // DEV uses "0_DEV_*.*".
                string pattern =
                    ((!DevInfo.IsServer)
                        ? ("0_" + DevInfo.Config.DeviceName + "_")
                        : "1_") + "*.*";

                // The "LOG" folder name is passed only when readFileList is set; otherwise null is
                // passed.
                ftpConnectionAvailable = ftpService.Connect(
                    DevInfo.Config.DataPath,
                    readFileList ? "LOG" : null,
                    pattern
                );
                if (Sh != null)
                {
                    if (ftpConnectionAvailable)
                    {
                        Sh?.InvokeStatusChanged(
                            this,
                            new StatusChangedEventArgs(
                                1040,
                                "FTP-Verbindung hergestellt")
                            );
                    }
                    else {
                        Sh?.InvokeStatusChanged(
                            this,
                            new StatusChangedEventArgs(
                                -3,
                                "FTP-Verbindung konnte nicht hergestellt werden")
                            );
                    }
                }

                // Only a failure moves the throttle time; a success leaves it, and CloseConnection
                // resets it.
                if (!ftpConnectionAvailable)
                {
                    lastUnsuccessfulConnection = DateTime.Now;
                }

                isActive = ftpConnectionAvailable;
                ChannelStatus.ConnectionOk = isActive;
                // The counters are cleared for the new session; FilesAvailable is read even when
                // the connection failed.
                ChannelStatus.FilesAvailable = ftpService.FilesAvailable();
                ChannelStatus.CountDownloaded = 0;
                ChannelStatus.CountUploaded = 0;
                return ftpConnectionAvailable;
            }

            return false;
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex);
            return false;
        }
    }

    public int SendFiles()
    {
        if (!base.Enabled)
        {
            return 0;
        }

        int num = 0;

        // LOG files are uploaded only when the loader is paired; the count of names handed to the
        // upload is stored as CountUploaded.
        if (DevInfo.DbLoader.IsPaired)
        {
            num = SendLogFiles();
        }

        ChannelStatus.CountUploaded = num;

        // Error logs are sent and the ERR folder cleaned only on paired client devices that are
        // not PCs.
        if (DevInfo.DbLoader.IsPaired && !DevInfo.IsServer && !DevInfo.Config.IsPc)
        {
            SendErrorLogFiles();
            CleanupErrorLogFiles();
        }

        return num;
    }

    private void CleanupErrorLogFiles()
    {
        // Runs at most once per calendar day. The date is recorded right after a successful
        // connect, so a failing listing or delete is not retried that day.
        if (lastErrLogCleanup.Date != DateTime.Today)
        {
            try
            {
                if (ftpService.Connect(ftpService.GetRootDir()))
                {
                    lastErrLogCleanup = DateTime.Today;
                    FileInformation[] files = ftpService.GetFileList("ERR", "*");
                    if (files != null)
                    {
                        DateTime limit = DateTime.Now.AddDays(-KO_ERRLOG_KEEP_DAYS);
                        // Year > 1900 skips entries whose date was not set. Example: running on
                        // the 20th at noon deletes files dated before noon on the 6th.
                        foreach (FileInformation fi in files.Where(f => f.Date.Year > 1900 && f.Date < limit))
                        {
                            ftpService.Delete("ERR/" + fi.Filename);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex);
            }
        }
    }

    private int SendErrorLogFiles()
    {
        try
        {
            // Each rotated file is uploaded to ERR and its local copy deleted on success; the
            // count returned is the number of successful uploads.
            List<string> list = ErrorLogger.RotateLogFiles(DevInfo.Config.DeviceName);
            if (!list.Any())
            {
                return 0;
            }

            if (!ftpService.Connect(ftpService.GetRootDir()))
            {
                return 0;
            }

            int result = 0;
            // Only the first failed upload triggers one attempt to create ERR and a single retry;
            // later failures in the same call are not retried.
            bool tryFolderCreate = false;
            foreach (string errorLogFile in list)
            {
                bool uploaded = ftpService.UploadSingleFile(errorLogFile, "ERR");
                if (!uploaded && !tryFolderCreate)
                {
                    tryFolderCreate = true;
                    try
                    {
                        // MakeDir errors are ignored so that a refused or redundant create does
                        // not stop the loop before the retry.
                        ftpService.MakeDir("ERR");
                    }
                    catch
                    {
                    }

                    uploaded = ftpService.UploadSingleFile(errorLogFile, "ERR");
                }

                if (uploaded)
                {
                    // The local file is deleted only after a confirmed upload; failed files stay
                    // on disk.
                    File.Delete(errorLogFile);
                    result++;
                }
            }

            return result;
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex);
            return 0;
        }
    }

    /// <summary>
    /// Get installation directory
    /// </summary>
    public string GetRootDir()
    {
        return ftpService.GetRootDir();
    }

    /// <summary>
    /// Create installation directory on server
    /// </summary>
    public bool CheckFtpDir(string rootDir)
    {
        // Connects without a directory argument and returns true at once if rootDir already
        // exists.
        if (!base.Enabled || !ftpService.Connect())
        {
            return false;
        }

        try
        {
            if (ftpService.DirectoryExists(rootDir))
            {
                return true;
            }

            string dirToCreate;
            // For a rootDir such as "Demo/Shop", it changes into Demo and creates "Shop" there;
            // Substring strips the five characters of "Demo/".
            if (rootDir.StartsWith("Demo/"))
            {
                ftpService.Connect("Demo");
                dirToCreate = rootDir.Substring(5, rootDir.Length - 5);
            }
            else
            {
                dirToCreate = rootDir;
            }

            try
            {
                // After creating the folder it switches into the full rootDir and creates LOG, TMP
                // and ERR, ignoring their results. An exception while creating returns false
                // without logging; other exceptions are logged as warnings.
                if (ftpService.MakeDir(dirToCreate))
                {
                    ftpService.Connect(rootDir);
                    ftpService.MakeDir("LOG");
                    ftpService.MakeDir("TMP");
                    ftpService.MakeDir("ERR");
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
        }

        return false;
    }

    private int SendLogFiles()
    {
        if (!base.Enabled)
        {
            return 0;
        }

        if (!ftpService.Connect(ftpService.GetRootDir()))
        {
            return 0;
        }

        try
        {
            string path = Path.Combine(DevInfo.Config.DataPath, "LOG");
            DirectoryInfo directoryInfo = new DirectoryInfo(path);

            // Outgoing files carry the opposite prefix from those this side receives in
            // PrepareConnection and ReceiveLogFiles.
            string searchPattern = DevInfo.IsServer ? "0_*.*" : "1_*.*";

            FileInfo[] files = directoryInfo.GetFiles(searchPattern);

            // Past the limit every matching file goes to BAK, nothing is uploaded, and the method
            // reaches the final return 0.
            if (files.Length > KO_MAXFILESTOSEND)
            {
                MoveFilesToStorage(files);
            }
            else
            {
                if (files.Length == 0)
                {
                    return 0;
                }

                try
                {
                    // Blocked files are moved to BAK. The first failed move ends this loop with a
                    // warning, but the filter below still keeps any unmoved blocked files out of
                    // the upload.
                    foreach (FileInfo fileInfo in files.Where(record => IsBlocked(record)))
                    {
                        fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
                    }
                }
                catch (Exception ex)
                {
                    ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
                }

                var allFiles = files.Where(record => !IsBlocked(record));

                FileInfo[] allFilesArray = allFiles as FileInfo[] ?? allFiles.ToArray();

                string[] filenames = new string[allFilesArray.Count()];

                int cnt = 0;

                bool isDb = false;

                string pdaName = "";

                foreach (FileInfo fi in allFilesArray)
                {
                    // A name ending in .db or _db.zip, with case ignored, marks a database
                    // transfer. pdaName comes from GetPart('_', 1), and if several such files
                    // exist the last one sets it.
                    if (fi.Name.EndsWith(".db", StringComparison.InvariantCultureIgnoreCase)
                        || fi.Name.EndsWith("_db.zip", StringComparison.InvariantCultureIgnoreCase))
                    {
                        isDb = true;
                        pdaName = fi.Name.GetPart('_', 1);
                    }

                    filenames[cnt++] = fi.Name;
                }

                if (allFilesArray.Any())
                {
                    if (isDb && DevInfo.IsServer)
                    {
                        DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name.Equals(pdaName));

                        Sh?.SendApplicationInfoMsg(this,
                            new StatusChangedEventArgs()
                            {
                                ClientName = pdaName,
                                MessId = 1049,
                                Message = "Datenbank wird gesendet",
                            });
                    }

                    Sh?.SendProgressMsg(this, new StatusChangedEventArgs
                    {
                        Message = allFilesArray.Count() + " Dateien an FTP senden",
                        MaxCnt = allFilesArray.Length,
                        CurrCnt = 1
                    });

                    // Only bare file names are passed; the local path was set on the service in
                    // InternalCreateFtpService.
                    ftpService.Upload(filenames);

                    lastSendTime = DateTime.Now;

                    if (isDb && DevInfo.IsServer)
                    {
                        Sh?.SendApplicationInfoMsg(
                           this,
                           new StatusChangedEventArgs()
                           {
                               MessId = 2004,
                               Message = "Datenbank fertig übertragen",
                               ClientName = pdaName
                           });
                    }
                }

                // Returns how many names were passed to Upload, not a confirmed count of
                // transferred files.
                return allFilesArray.Count();
            }
        }
        catch (Exception ex)
        {
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-7, "FTP: Fehler beim Sendern der Dateien"));
            ErrorList.Instance.Add(ex);
            return 0;
        }

        return 0;
    }

    /// <summary>
    /// Each file is moved to BAK, and if the move throws, for example because BAK already holds
    /// that name, the file is deleted instead. An exception from Delete propagates to the catch in
    /// SendLogFiles.
    /// </summary>
    private void MoveFilesToStorage(FileInfo[] files)
    {
        Sh?.InvokeStatusChanged(this,
            new StatusChangedEventArgs(
                1043,
                "FEHLER: Zu viele LOG-Dateien / " +
                files.Length +
                " Dateien in Ordner BAK verschieben"
            )
        );
        foreach (FileInfo fileInfo in files)
        {
            try
            {
                fileInfo.MoveTo(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "BAK"), fileInfo.Name));
            }
            catch
            {
                fileInfo.Delete();
            }
        }
    }

    public List<FileInformation>? ReceiveFiles()
    {
        if (!base.Enabled)
        {
            return null;
        }

        return ReceiveLogFiles();
    }

    private List<FileInformation>? ReceiveLogFiles()
    {
        if (!base.Enabled)
        {
            return null;
        }

        // Returns null without listing the LOG folder when the service reports no files.
        if (!ftpService.FilesAvailable())
        {
            return null;
        }

        try
        {
            string searchPattern =
                (DevInfo.IsServer ? "1_" : ("0_" + DevInfo.Config.DeviceName + "_"))
                + "*.*";

            List<FileInformation> result = new List<FileInformation>();

            FileInformation[] logFiles = ftpService.GetFileList("LOG", searchPattern);

            bool isdb = false;

            if (logFiles != null && logFiles.Any())
            {
                // The iteration runs over ftpService.FileList, not logFiles. A listed file is kept only
                // if a same-named entry in logFiles has an equal size, which skips files whose size
                // differs between the two listings.
                foreach (var fileInformation in ftpService.FileList)
                {
                    // These suffix checks are case-sensitive, unlike the ones in SendLogFiles, and
                    // they also count .sdf files as a database.
                    if (fileInformation.Filename.EndsWith(".db")
                        || fileInformation.Filename.EndsWith(".sdf")
                        || fileInformation.Filename.EndsWith("_DB.zip"))
                    {
                        isdb = true;
                    }

                    // This lookup is linear in logFiles for every listed file, so the cost is quadratic
                    // in the number of server files.
                    var file = logFiles?.FirstOrDefault(p => fileInformation.Filename.Equals(p.Filename));

                    if (file is
                        {
                           Size: var value
                        }
                        && value == fileInformation.Size)
                    {
                        result.Add(file);
                    }
                }
            }

            if (result.Any())
            {
                // Only a client announces the database download beforehand and raises change
                // notification 1042.
                if (isdb && !DevInfo.IsServer)
                {
                    Sh?.SendApplicationInfoMsg(this,
                        new StatusChangedEventArgs
                        {
                            MessId = 1042,
                            Message = "Aktuelle Datenbank von FTP downloaden", ClientName = DevInfo.Config.DeviceName
                        });
                    Ctrl.InvokeNotifyChange(1042, null);
                }

                Sh?.SendProgressMsg(this,
                    new StatusChangedEventArgs(1043, result.Count + " Dateien von FTP downloaden"));

                // CountDownloaded reflects the list returned by Download, not the number of files
                // requested.
                List<FileInformation> downloaded = ftpService.Download(result.ToArray());
                ChannelStatus.CountDownloaded = downloaded.Count;

                if (isdb)
                {
                    Sh?.SendApplicationInfoMsg(this,
                        new StatusChangedEventArgs
                        {
                            MessId = 2004,
                            Message = "Datenbank fertig heruntergeladen", ClientName = DevInfo.Config.DeviceName
                        });
                }

                return downloaded;
            }
        }
        catch (Exception ex)
        {
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-8, "FTP: Fehler beim Empfangen der Dateien", null));
            ErrorList.Instance.Add(ex);
        }

        // Returns null when nothing matched, when files were unavailable, and after an exception;
        // callers never get an empty list.
        return null;
    }

    /// <summary>
    /// Dateien per FTP herunterladen (vom Host)
    /// </summary>
    public List<FileInformation>? DownloadFiles(string dir, string mask)
    {
        if (!base.Enabled)
        {
            return null;
        }

        try
        {
            // No connect is made here; the listing runs on the current connection. The mask is
            // passed to Download as well.
            FileInformation[] files = ftpService.GetFileList(dir, mask);

            if (files.Length != 0)
            {
                Sh?.InvokeStatusChanged(this,
                    new StatusChangedEventArgs(1043, files.Length + " Dateien von FTP downloaden")
                );

                return ftpService.Download(files, mask);
            }
        }
        catch (Exception ex)
        {
            Sh?.InvokeStatusChanged(this,
                new StatusChangedEventArgs(-8, "FTP: Fehler beim Empfangen der Dateien"));
            ErrorList.Instance.Add(ex);
        }

        return null;
    }

    /// <summary>
    /// Dateien per FTP löschen (auf Host)
    /// </summary>
    public bool DeleteFiles(string subDir, string[] filenames)
    {
        if (!base.Enabled) return false;

        // Connects to the root directory first, and the && skips the delete if that fails. This
        // overload has no try/catch, so exceptions reach the caller.
        return ftpService.Connect(ftpService.GetRootDir()) && ftpService.DeleteFiles(subDir, filenames);
    }

    /// <summary>
    /// Dateien per FTP löschen (auf Host)
    /// </summary>
    public bool DeleteFiles(string subDir, string filemask)
    {
        if (!base.Enabled) return false;

        try
        {
            // Lists subDir with the mask and deletes the names found; any exception yields false
            // without being logged.
            if (ftpService.Connect(ftpService.GetRootDir()))
            {
                string[] filenames =
                    ftpService.GetFileList(subDir, filemask)
                        .Select(fileInformation => fileInformation.Filename).ToArray();

                return ftpService.DeleteFiles(subDir, filenames);
            }
            else
            {
                return false;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool CloseConnection()
    {
        // Resets the throttle only if the session is still connected, so the next
        // PrepareConnection may try right away.
        if (ftpService.IsConnected())
        {
            lastUnsuccessfulConnection = DateTime.Today.AddDays(-1.0);
        }

        ftpService.CloseConnection();
        isActive = false;
        Ctrl.InvokeNotifyChange(this, 1048, null);
        Sh?.InvokeStatusChanged(this, new StatusChangedEventArgs(1048, "FTP-Übertragung beendet", null));
        return true;
    }

    public bool IsActive()
    {
        return isActive;
    }

    /// <summary>
    /// Check if the channel is ready for transfer
    /// </summary>
    public bool IsReady(TransferModes transferMode)
    {
        if (!base.Enabled)
        {
            return false;
        }

        // While enabled, the Normal and Service modes are always ready. Any other mode waits five
        // minutes after the last upload: an upload at 10:00 makes the channel ready after 10:05.
        if (transferMode == TransferModes.Normal)
        {
            return true;
        }

        if (transferMode == TransferModes.Service)
        {
            return true;
        }

        if (lastSendTime.AddMinutes(5.0) < DateTime.Now)
        {
            return true;
        }

        return false;
    }

    public override string Name()
    {
        return "FTP";
    }

    /// <summary>
    /// These explicit interface members route subscriptions, status and enabled queries to the base
    /// class.
    /// </summary>
    event TransferCompletedEventHandler ITransferChannel.TransferCompleted
    {
        add
        {
            base.TransferCompleted += value;
        }
        remove
        {
            base.TransferCompleted -= value;
        }
    }

    event FileTransferCompletedEventHandler ITransferChannel.FileTransferCompleted
    {
        add
        {
            base.FileTransferCompleted += value;
        }
        remove
        {
            base.FileTransferCompleted -= value;
        }
    }

    ChannelStatus ITransferChannel.GetChannelStatus()
    {
        return base.GetChannelStatus();
    }

    bool ITransferChannel.IsEnabled()
    {
        return base.IsEnabled();
    }
}
