/*
 * Runs batch FTP or SFTP transfers between a local folder (locPath) and a remote folder, using the
 * client chosen from the inherited Ftp settings. Uploads send files from local LOG to remote TMP.
 * CheckUploadedFiles then compares sizes, renames each match into remote LOG and deletes the local
 * copy. Downloads pull remote LOG files into local TMP, and CheckDownloadedFiles deletes each
 * verified remote copy and moves the local file into the destination folder. The client is created
 * on first access to the FtpClient property, so call Connect before the methods that read the
 * ftpClient field directly (GetFileList, Download, DownloadFiles).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using BraneRa;
using LorleVel;

namespace MeldaVex.FtpService
{
    public class JalvoroFtpService : FtpAccount, IJalvoroFtpService, IDisposable
    {
        /// <summary>
        /// Passed to GetSlices in every batched transfer. Upload runs CheckUploadedFiles and
        /// Download runs CheckDownloadedFiles after each slice, so this value also sets how often
        /// the remote folders are reconciled.
        /// </summary>
        private const int TRANSFER_SLICES = 10;

        /// <summary>
        /// Prefix of the update installer name; UpdateFilename appends the version and the .exe
        /// extension.
        /// </summary>
        private const string FTP_UPDATEFILE = "SetupRemoteService_";

        private readonly bool isServer;
        /// <summary>
        /// Set by Cancel and cleared at the start of most operations. Only Download and
        /// DownloadFiles read it, and only between slices.
        /// </summary>
        private bool canceled;
        /// <summary>
        /// Holds the time a local file delete last failed; null means none has failed. CanConnect
        /// refuses to connect while this value falls after today's midnight.
        /// </summary>
        private DateTime? lastErrorOnDelete;
        /// <summary>
        /// Local root for transfers. Upload and download staging use its LOG and TMP subfolders,
        /// and DirectUpload reads straight from it. It is set by SetLocalPath or by the
        /// three-argument Connect.
        /// </summary>
        private string locPath;

        /// <summary>
        /// Backing field for FtpClient. It stays null until the property is read, and Dispose
        /// resets it to null.
        /// </summary>
        private IFtpService ftpClient;

        public bool IsSftp => Ftp.Ssh;

        /// <summary>
        /// Creates the client lazily: SFtpService when Ftp.Ssh is set, FtpService otherwise. Later
        /// calls return the same instance. The getter returns null when there are no Ftp settings
        /// or when construction throws; a construction error is logged first.
        /// </summary>
        protected IFtpService FtpClient
        {
            get
            {
                try
                {
                    if (ftpClient != null)
                        return ftpClient;

                    if (Ftp == null)
                        return null;

                    ftpClient = !Ftp.Ssh ? new FtpService(Ftp) : (IFtpService)new SFtpService(Ftp);

                    // This runs only in the branch that creates the client, so each client gets
                    // exactly one DoOnFtpEvent handler.
                    ftpClient.OnFtpEvent += DoOnFtpEvent;
                }
                catch (Exception exception)
                {
                    SingletonProvider<ErrorList>.Instance.Add(exception);
                }

                return ftpClient;
            }
        }

        /// <summary>
        /// Cancellation takes effect only at the next slice boundary of Download or DownloadFiles;
        /// files in the current slice still transfer. Any later operation clears the flag again.
        /// </summary>
        public void Cancel()
        {
            canceled = true;
        }

        public bool MakeDir(string dir)
        {
            return FtpClient.MakeDir(dir);
        }

        public bool DirectoryExists(string dir)
        {
            return FtpClient.DirectoryExists(dir);
        }

        public string GetWorkDir()
        {
            return FtpClient.GetWorkDir();
        }

        /// <summary>
        /// Reconciles remote TMP against local LOG. A remote file counts as complete when a local
        /// LOG file with the same name has the same length. For example, a 1200-byte local file and
        /// a 1200-byte remote file lead to a rename into remote LOG and deletion of the local file,
        /// while an 800-byte partial upload stays in TMP for a later pass. Returns the files that
        /// were moved.
        /// </summary>
        private List<FileInformation> CheckUploadedFiles()
        {
            var res = new List<FileInformation>();

            // Uses GetFileList, which reads the ftpClient field directly and returns null on any
            // listing failure; in that case no event is raised and an empty list is returned.
            var ftpFiles = GetFileList("TMP", "*.*");
            if (ftpFiles != null)
            {
                foreach (var fi in ftpFiles)
                {
                    try
                    {
                        var file = new FileInfo(MhFunctions.PathCombine(locPath, "LOG", fi.Filename));
                        if (file.Exists && file.Length == fi.Size)
                        {
                            // The local copy is deleted only after the remote rename succeeds, so
                            // a failed rename leaves both copies in place for the next check.
                            if (RenameFile("TMP/" + file.Name, "LOG/" + file.Name))
                            {
                                res.Add(fi);
                                DeleteLocalFile(file);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // A failing file raises an Error event carrying the files moved so far,
                        // and the loop continues with the next file.
                        InvokeTransferCompleted(new TransferCompletedEventArgs(res, TransferModes.Upload, SucessModes.Error,
                            exception.Message));
                        SingletonProvider<ErrorList>.Instance.Add(exception);
                    }
                }

                // Completed is raised at most once per call, and only when at least one file was
                // moved.
                if (res.Any())
                    InvokeTransferCompleted(new TransferCompletedEventArgs(res, TransferModes.Upload, SucessModes.Completed, null));
            }

            return res;
        }

        public void SetLocalPath(string configDataPath)
        {
            locPath = configDataPath;
        }

        #region Event

        /// <summary>
        /// Besides dropping every non-InProgress event, this also drops progress for Delete,
        /// ChangeDir, FileInfo, FileList and Move; listeners on OnFtpProgress hear only about
        /// uploads and downloads. Completion is reported separately through TransferCompleted.
        /// </summary>
        private void DoOnFtpEvent(object sender, FtpTransferEventArgs e)
        {
            if (e.Sucess != FtpSucessModes.InProgress)
                return;
            if ((e.TransferMode == FtpTransferModes.Download || e.TransferMode == FtpTransferModes.Upload))
            {
                OnFtpProgress?.Invoke(this, e);
            }
        }

        #endregion

        #region TransferCompleted Event

        /// <summary>
        /// Raised by CheckUploadedFiles, CheckDownloadedFiles and DeleteFiles, with the transfer
        /// mode and the list of affected files.
        /// </summary>
        public event TransferCompletedEventHandler TransferCompleted;

        private void InvokeTransferCompleted(TransferCompletedEventArgs e)
        {
            TransferCompleted?.Invoke(this, e);
        }

        #endregion

        #region  OnFtpProgress Event

        public delegate void FtpProgressEventHandler(object sender, FtpTransferEventArgs e);

        public event FtpProgressEventHandler OnFtpProgress;

        #endregion

        #region Constructor

        public JalvoroFtpService(string configFile, string password, bool isServer)
            : base(configFile, password)
        {
            this.isServer = isServer;
        }

        public JalvoroFtpService(AccountParams accountParams, bool isServer)
            : base(accountParams)
        {
            this.isServer = isServer;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Reads through the FtpClient property, so this call creates the client if it does not
        /// exist yet.
        /// </summary>
        public bool IsConnected()
        {
            return FtpClient.IsConnected;
        }

        /// <summary>
        /// Gate used by every Connect overload. On any exception the error is logged, the client is
        /// disconnected (errors from that are swallowed), and the method returns false.
        /// </summary>
        private bool CanConnect()
        {
            try
            {
                // A nullable comparison: a null value compares false, so connecting is blocked
                // only after a failed delete. For example, a failure at 14:05 today is later than
                // today's 00:00, so connections are refused until midnight.
                if (lastErrorOnDelete > DateTime.Today)
                {
                    return false;
                }

                // Reconnects only when the client reports it is disconnected, which lets repeated
                // Connect calls reuse an open session.
                if (!FtpClient.IsConnected)
                    FtpClient.Connect();

                canceled = false;
                return FtpClient.IsConnected;
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e);
                try
                {
                    FtpClient.Disconnect();
                }
                catch
                {
                    // ignore
                }
                return false;
            }
        }

        public bool Connect()
        {
            return Connect(Ftp.FtpRootDir);
        }

        /// <summary>
        /// The change of directory is relative to the current remote directory, and its result is
        /// not checked. The method reports the connection state even if the folder could not be
        /// entered.
        /// </summary>
        public bool Connect(string rootDir)
        {
            if (CanConnect())
            {
                if (FtpClient.IsConnected && !string.IsNullOrEmpty(rootDir))
                {
                    FtpClient.ChangeDir(rootDir);
                }
                return FtpClient.IsConnected;
            }
            return false;
        }

        /// <summary>
        /// locPath is assigned before connecting, so it changes even when the connection fails.
        /// Unlike the single-argument overload, this one enters the root as an absolute path ("/"
        /// plus FtpRootDir). It returns true once connected, whether or not the listing succeeds.
        /// </summary>
        public bool Connect(string localPath, string remotePath, string transferMask)
        {
            locPath = localPath;
            if (CanConnect() && FtpClient.IsConnected)
            {
                FtpClient.ChangeDir("/" + Ftp.FtpRootDir);

                if (!string.IsNullOrEmpty(remotePath))
                {
                    InternalFillFileList(remotePath, transferMask);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the field, not the property, so it never creates a client. The client is kept
        /// afterwards and can reconnect later.
        /// </summary>
        public void CloseConnection()
        {
            ftpClient?.Disconnect();
        }

        public string GetRootDir()
        {
            return Ftp.FtpRootDir;
        }

        public bool ChangeDirectory(string dir)
        {
            return FtpClient.ChangeDir(dir);
        }

        public bool ChangeToRootDir()
        {
            return FtpClient.ChangeToRootDir();
        }

        /// <summary>
        /// Rebuilds the inherited FileList from one remote listing. The list is cleared first, so a
        /// null listing leaves it empty, and an exception midway leaves it partly filled.
        /// Directories are skipped, and each remaining entry is copied into a new FileInformation
        /// object.
        /// </summary>
        private void InternalFillFileList(string directory, string filemask)
        {
            try
            {
                FileList.Clear();
                var ftpFiles = ftpClient.GetFileList(directory, filemask);
                if (ftpFiles == null)
                    return;

                foreach (var fi in ftpFiles)
                {
                    var info = new FileInformation
                    {
                        Filename = fi.Filename,
                        Date = fi.Date,
                        Size = fi.Size,
                        IsDirectory = fi.IsDirectory
                    };
                    if (!info.IsDirectory)
                        FileList.Add(info);
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Returns null when the listing fails or throws, and an empty array when the folder holds
        /// only directories. Callers must tell these two cases apart.
        /// </summary>
        public FileInformation[] GetFileList(string directory, string filemask)
        {
            try
            {
                var ffList = new List<FileInformation>();
                var ftpFiles = ftpClient.GetFileList(directory, filemask);
                if (ftpFiles == null)
                    return null;

                foreach (var fi in ftpFiles)
                {
                    if (!fi.IsDirectory)
                        ffList.Add(fi);
                }
                return ffList.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reflects the last InternalFillFileList result, minus the entries CheckDownloadedFiles
        /// has removed since then.
        /// </summary>
        public bool FilesAvailable()
        {
            return FileList.Any();
        }

        public bool Delete(string filename)
        {
            return FtpClient.Delete(filename);
        }

        /// <summary>
        /// Sends each named file from locPath/LOG to remote TMP, then after each slice lets
        /// CheckUploadedFiles move the verified files into remote LOG. The results of the
        /// individual uploads are not used; only the size check decides success. An exception
        /// inside a slice is logged and the next slice continues. The method returns false only
        /// when iterating the slices itself throws.
        /// </summary>
        public bool Upload(string[] fileNames)
        {
            try
            {
                canceled = false;
                // process files in slices to avoid long locks on FtpService while sending many files
                foreach (var sublist in fileNames.GetSlices(TRANSFER_SLICES))
                {
                    try
                    {
                        foreach (var fileName in sublist)
                        {
                            UploadSingleFile(Path.Combine(locPath, "LOG", fileName), "TMP");
                        }
                    }
                    catch (Exception exception)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(exception);
                    }

                    CheckUploadedFiles();
                }

                return true;
            }
            catch (Exception exp)
            {
                SingletonProvider<ErrorList>.Instance.Add(exp);
                return false;
            }
        }

        public bool UploadSingleFile(string file, string serverpath)
        {
            return FtpClient.Upload(file, serverpath);
        }


        /// <summary>
        /// Uploads straight from locPath into remotePath with no TMP staging and no
        /// TransferCompleted event. Unless keepLocal is set, each local file is deleted when the
        /// remote size equals its length. For example, 1024 remote against 1024 local deletes the
        /// file, while a failed size lookup returns -1 and keeps it.
        /// </summary>
        public bool DirectUpload(string[] fileNames, string remotePath, bool keepLocal = false)
        {
            try
            {
                canceled = false;
                // process files in slices to avoid long locks on FtpService while sending many files
                foreach (var sublist in fileNames.GetSlices(TRANSFER_SLICES))
                {
                    try
                    {
                        foreach (var fileName in sublist)
                        {
                            UploadSingleFile(Path.Combine(locPath, fileName), remotePath);
                        }
                    }
                    catch (Exception exception)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(exception);
                    }
                }

                //Delete local files whose size matches the remote file
                if (!keepLocal)
                {
                    foreach (var fileName in fileNames)
                    {
                        long remFileSize = GetFileSize(remotePath, fileName);
                        var fi = new FileInfo(Path.Combine(locPath, fileName));
                        if (remFileSize == fi.Length)
                            DeleteLocalFile(fi);
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                SingletonProvider<ErrorList>.Instance.Add(exp);
                return false;
            }
        }

        /// <summary>
        /// Targets the current remote directory (".") under the file's own name.
        /// </summary>
        public bool Upload(FileInfo fileInfo)
        {
            return FtpClient.Upload(fileInfo.FullName, ".");
        }

        /// <summary>
        /// The local file is renamed to its base name plus .inprocess before uploading;
        /// FileInfo.MoveTo updates fileInfo to the new path. For example, data.csv becomes
        /// data.inprocess, is uploaded under that name, and is then renamed remotely back to
        /// data.csv. The original name therefore appears remotely only after the upload succeeds.
        /// The local copy keeps the .inprocess name.
        /// </summary>
        public bool UploadAndRename(FileInfo fileInfo)
        {
            try
            {
                canceled = false;
                var file = fileInfo.Name;
                var dir = fileInfo.DirectoryName;
                var tempFileName = Path.GetFileNameWithoutExtension(fileInfo.Name) + ".inprocess";
                fileInfo.MoveTo(Path.Combine(dir, tempFileName));

                if (Upload(fileInfo))
                    return RenameFile(tempFileName, file);
            }
            catch (Exception exp)
            {
                SingletonProvider<ErrorList>.Instance.Add(exp);
            }
            return false;
        }

        /// <summary>
        /// Uses remote LOG's counterpart, the local LOG folder, as the destination under locPath.
        /// </summary>
        public List<FileInformation> Download(FileInformation[] fileNames)
        {
            return Download(fileNames, "LOG");
        }

        /// <summary>
        /// Goes through IsConnected, so it returns false rather than trying to transfer when
        /// disconnected. Exceptions are logged and also give false.
        /// </summary>
        public bool DownloadFile(string filename, string localPath)
        {
            try
            {
                if (IsConnected())
                {
                    return FtpClient.Download(filename, localPath);
                }
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
            }
            return false;
        }

        /// <summary>
        /// Downloads remote LOG files into locPath/TMP slice by slice, and after each slice runs
        /// CheckDownloadedFiles to verify them and move them into locPath/destDir. It returns the
        /// accumulated verified files, including after an exception.
        /// </summary>
        public List<FileInformation> Download(FileInformation[] fileNames, string destDir)
        {
            canceled = false;
            var downloadedList = new List<FileInformation>();
            // Reads the field directly, so Connect or another FtpClient access must have run
            // first. A disconnected client gives null rather than an empty list.
            if (!ftpClient.IsConnected)
                return null;

            try
            {
                foreach (var sublist in fileNames.GetSlices(TRANSFER_SLICES))
                {
                    try
                    {
                        // The cancel flag is checked only here, once per slice.
                        if (canceled)
                            break;
                        var names = sublist.Select(p => p.Filename).ToArray();

                        try
                        {
                            ////download in temp folder
                            foreach (var fileName in names)
                            {
                                // The per-file result is not used; the size comparison in
                                // CheckDownloadedFiles decides which files count as downloaded.
                                DownloadFile("LOG/" + fileName, Path.Combine(locPath, "TMP"));
                            }
                        }
                        catch (Exception exception)
                        {
                            SingletonProvider<ErrorList>.Instance.Add(exception);
                        }

                        downloadedList.AddRange(CheckDownloadedFiles(sublist, destDir));
                    }
                    catch (Exception exception)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(exception);
                    }
                }

                return downloadedList;
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
                return downloadedList;
            }
        }

        /// <summary>
        /// A file is accepted when its copy in locPath/TMP exists and matches the listed size. For
        /// example, a listed size of 5000 and a local copy of 5000 lead to deletion of LOG/name
        /// remotely and a move of the file into locPath/destDir, while a 3000-byte partial copy
        /// stays in TMP and the remote file is kept. Each accepted file is also removed from
        /// FileList.
        /// </summary>
        private List<FileInformation> CheckDownloadedFiles(FileInformation[] files, string destDir)
        {
            var downloadedList = new List<FileInformation>();

            foreach (var fi in files)
            {
                try
                {
                    ////Check size
                    var file = new FileInfo(MhFunctions.PathCombine(locPath, "TMP", fi.Filename));
                    if (file.Exists && file.Length == fi.Size)
                    {
                        // The remote copy is deleted before the local move, and the file is added
                        // to the result only when the delete succeeds. A failed delete leaves the
                        // file in TMP and on the server.
                        if (Delete("LOG/" + file.Name))
                        {
                            downloadedList.Add(fi);
                            try
                            {
                                file.MoveTo(MhFunctions.PathCombine(locPath, destDir, file.Name));
                                if (FileList != null)
                                {
                                    var entry = FileList.Find(p => p.Filename == fi.Filename);
                                    if (entry != null)
                                        FileList.Remove(entry);
                                }
                            }
                            catch
                            {
                                // The fallback for a failed move, for example when the target
                                // already exists: it deletes the target and moves again. If this
                                // second attempt throws, the outer catch raises an Error event,
                                // although the file is already in the result list.
                                if (File.Exists(MhFunctions.PathCombine(locPath, destDir, file.Name)))
                                    File.Delete(MhFunctions.PathCombine(locPath, destDir, file.Name));
                                file.MoveTo(MhFunctions.PathCombine(locPath, destDir, file.Name));
                                if (FileList != null)
                                {
                                    var entry = FileList.Find(p => p.Filename == fi.Filename);
                                    if (entry != null)
                                        FileList.Remove(entry);
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Raised once per failing file with the list built so far; the remaining files
                    // are still processed.
                    InvokeTransferCompleted(new TransferCompletedEventArgs(downloadedList, TransferModes.Download,
                        SucessModes.Error, exception.Message));
                    SingletonProvider<ErrorList>.Instance.Add(exception);
                }
            }

            // Completed is raised only when the slice produced at least one verified file.
            if (downloadedList.Count > 0)
            {
                InvokeTransferCompleted(new TransferCompletedEventArgs(downloadedList, TransferModes.Download,
                    SucessModes.Completed, null));
            }

            return downloadedList;
        }

        /// <summary>
        /// Builds "remoteDir/fileName", or just fileName when remoteDir is empty, and passes
        /// destDir as the local target.
        /// </summary>
        public bool DownloadFile(string fileName, string remoteDir, string destDir)
        {
            try
            {
                canceled = false;
                var remoteFile = string.IsNullOrEmpty(remoteDir) ? fileName : remoteDir + "/" + fileName;
                return DownloadFile(remoteFile, destDir);
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
                return false;
            }
        }

        /// <summary>
        /// Enters remoteDir once and downloads each name relative to it, counting the successes. It
        /// returns -1 when setup or slicing throws, for example on a null array. A failure inside a
        /// slice is logged and the count so far is kept.
        /// </summary>
        public int DownloadFiles(string[] fileNames, string remoteDir, string destDir)
        {
            canceled = false;
            var res = 0;
            try
            {
                if (!string.IsNullOrEmpty(remoteDir))
                {
                    ftpClient.ChangeDir(remoteDir);
                }

                try
                {
                    foreach (var filelist in fileNames.GetSlices(TRANSFER_SLICES))
                    {
                        if (canceled)
                            break;

                        try
                        {
                            foreach (var fileName in filelist)
                            {
                                if (DownloadFile(fileName, destDir))
                                {
                                    res++;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            SingletonProvider<ErrorList>.Instance.Add(exception, DalnoNor.MessageStatus.Error);
                        }
                    }
                }
                finally
                {
                    // Steps up one level, which returns to the starting folder when remoteDir is a
                    // single folder name such as "IN".
                    if (!string.IsNullOrEmpty(remoteDir))
                    {
                        ftpClient.ChangeDir("../");
                    }
                }

                return res;
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
            }

            return -1;
        }

        /// <summary>
        /// Deletes ftpDir/name for each name, and returns true if at least one delete succeeded. A
        /// null array returns false without an event.
        /// </summary>
        public bool DeleteFiles(string ftpDir, string[] fileNames)
        {
            try
            {
                var res = new List<FileInformation>();
                canceled = false;

                if (fileNames == null)
                    return false;

                var dir = string.IsNullOrEmpty(ftpDir) ? "" : ftpDir + "/";

                foreach (var fileName in fileNames)
                {
                    if (Delete(dir + fileName))
                    {
                        res.Add(new FileInformation() { Filename = fileName });
                    }
                }

                // Raised even when nothing was deleted, in which case the list is empty.
                InvokeTransferCompleted(
                    new TransferCompletedEventArgs(res, TransferModes.Delete, SucessModes.Completed, null));

                return res.Any();
            }
            catch (Exception exception)
            {
                // The only method here that rethrows: listeners get an Error event with a null
                // file list, and then the caller receives the exception.
                InvokeTransferCompleted(new TransferCompletedEventArgs(null, TransferModes.Delete, SucessModes.Error,
                    exception.Message));
                throw;
            }
        }

        /// <summary>
        /// Returns -1 on any failure, including a missing file info. DirectUpload relies on that
        /// value never matching a real length.
        /// </summary>
        public long GetFileSize(string ftpDir, string fileName)
        {
            try
            {
                canceled = false;

                var remoteFile = string.IsNullOrEmpty(ftpDir) ? fileName : ftpDir + "/" + fileName;
                return FtpClient.GetFileInfo(remoteFile).Size;
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
                return -1;
            }
        }

        /// <summary>
        /// Size of a remote file given with its folder ("LOG/a.txt"); -1 on any failure.
        /// </summary>
        public long GetDirFileSize(string filename)
        {
            return GetFileSize(null, filename);
        }

        public bool RenameFile(string oldFilename, string newFilename)
        {
            return FtpClient.Move(oldFilename, newFilename);
        }

        /// <summary>
        /// A failed delete records the current time, which makes CanConnect refuse connections for
        /// the rest of the day. The cancel flag is cleared here as well.
        /// </summary>
        private void DeleteLocalFile(FileInfo fi)
        {
            try
            {
                canceled = false;
                fi.Delete();
            }
            catch (Exception exception)
            {
                lastErrorOnDelete = DateTime.Now;
                SingletonProvider<ErrorList>.Instance.Add(exception, DalnoNor.MessageStatus.Error);
            }
        }

        /// <summary>
        /// Returns false without doing anything when the installer already sits in destPath under
        /// its plain name. Otherwise it scans destPath: if a staged copy prefixed "0_" exists, it
        /// keeps that copy and returns true; every other file in destPath is deleted. With no
        /// staged copy, it downloads the installer to destPath under the "0_" prefix.
        /// </summary>
        public bool DownloadUpdate(string destPath, string version)
        {
            try
            {
                canceled = false;
                var update_file = UpdateFilename(version);
                if (!File.Exists(EnsureDelimiter(destPath, "\\") + update_file))
                {
                    var di = new DirectoryInfo(destPath);
                    var files = di.GetFiles("*.*");
                    var download = false;

                    foreach (var file in files)
                    {
                        if (file.Name.Equals("0_" + update_file))
                        {
                            download = true;
                        }
                        else
                        {
                            file.Delete();
                        }
                    }

                    if (download)
                        return true;

                    return DownloadFile(update_file, EnsureDelimiter(destPath, "\\") + "0_" + update_file);
                }
                return false;
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
                return false;
            }
        }

        /// <summary>
        /// Uploads a two-line log (the version and the local time) to the current remote directory.
        /// The name is built from the user and device with spaces replaced by underscores; for
        /// example, "field user" and "Tablet 3" give field_user_Tablet_3.log. An empty user name
        /// returns silently, and other errors are logged.
        /// </summary>
        public void UploadVersion(string username, string deviceName, string version)
        {
            if (string.IsNullOrEmpty(username))
                return;
            try
            {
                canceled = false;
                using (var ms = new MemoryStream())
                {
                    using (var sw = new StreamWriter(ms))
                    {
                        sw.WriteLine(version);
                        sw.WriteLine(DateTime.Now);
                        sw.Flush();
                        // The writer leaves the stream positioned at its end, so the stream is
                        // rewound here; otherwise the upload would read no bytes.
                        ms.Seek(0, SeekOrigin.Begin);
                        FtpClient.Upload(ms, username.Replace(' ', '_') + "_" + deviceName.Replace(' ', '_') + ".log");
                    }
                }
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception);
            }
        }
        #endregion

        #region  Protected methods

        /// <summary>
        /// Virtual so subclasses can change the naming. For example, version "2.1.0" gives
        /// SetupRemoteService_2_1_0.exe, because dots become underscores.
        /// </summary>
        protected virtual string UpdateFilename(string version)
        {
            return FTP_UPDATEFILE + version.Replace('.', '_') + ".exe";
        }

        #endregion methods

        #region Implement IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes false, so Dispose(bool) skips the client; only an explicit Dispose closes the
        /// connection.
        /// </summary>
        ~JalvoroFtpService()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disconnects, disposes the client and clears the field. After this, reading FtpClient
        /// would create and subscribe a new client.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseConnection();
                ftpClient?.Dispose();
                ftpClient = null;
            }
        }

        #endregion
    }
}
