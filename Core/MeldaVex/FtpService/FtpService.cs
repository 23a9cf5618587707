/*
 * Wraps a FluentFTP client for plain FTP. The client is built lazily from the current FtpParams,
 * opened by Connect and dropped by Disconnect, SetCredentials or Dispose. Most operations catch
 * their own exceptions, raise OnFtpEvent with an Error status and return false or null instead of
 * throwing. Transfers reset a shared canceled flag and report through a progress callback that
 * throws once Cancel has set it, which aborts the running FluentFTP call. Uploads and downloads
 * are judged by comparing sizes afterwards, and path and mask helpers are borrowed from
 * SFtpService.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraneRa;
using FluentFTP;
using LorleVel;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// Client to access/use a plain FTP server (FluentFTP), the counterpart of SFtpService.
    /// </summary>
    public class FtpService : IFtpService
    {
        /// <summary>
        /// Seconds; each timeout below multiplies it by 1000 because FluentFTP takes milliseconds,
        /// so 30 gives 30000 ms.
        /// </summary>
        private const int KONST_TIMEOUT = 30;
        private const int DEFAULT_PORT = 21;

        private FtpParams ftp;
        /// <summary>
        /// The server's working directory right after a successful Connect, so ChangeToRootDir can
        /// return to it. It stays null until then.
        /// </summary>
        private string ftpRootDir;
        private FtpClient ftpClient;
        /// <summary>
        /// Shared by Cancel and the progress callbacks. Every transfer and GetFileInfo set it back
        /// to false at the start, so Cancel only affects a transfer that is already running.
        /// </summary>
        private bool canceled;

        public FtpService(FtpParams ftpParams)
        {
            ftp = ftpParams;
        }

        /// <summary>
        /// Get the FTP-Client, create it new if not existent
        /// </summary>
        protected FtpClient FtpClient
        {
            get
            {
                if (ftpClient != null)
                    return ftpClient;

                // FtpHost strips any scheme and path from FtpServer, and a null Port falls back to
                // 21. The client is only built here; Connect opens it.
                ftpClient = new FtpClient(ftp.FtpHost, ftp.Username, ftp.Password, ftp.Port ?? DEFAULT_PORT);
                ftpClient.Config.ConnectTimeout = KONST_TIMEOUT * 1000;
                ftpClient.Config.ReadTimeout = KONST_TIMEOUT * 1000;
                ftpClient.Config.DataConnectionConnectTimeout = KONST_TIMEOUT * 1000;
                ftpClient.Config.DataConnectionReadTimeout = KONST_TIMEOUT * 1000;
                return ftpClient;
            }
        }

        public void SetCredentials(FtpParams ftpParams)
        {
            // Dropping the old client first makes the next FtpClient access build a new one with
            // the new host and credentials.
            Disconnect();
            ftp = ftpParams;
        }

        public bool Connect()
        {
            return Connect(ftp);
        }

        /// <summary>
        /// Logs in and goes to FtpRootDir. A failure (e.g. a wrong password) is logged and gives false.
        /// </summary>
        public bool Connect(FtpParams ftpParams)
        {
            try
            {
                Disconnect();
                ftp = ftpParams;
                FtpClient.Connect();

                // An empty FtpRootDir keeps the directory the server gives after login.
                if (!string.IsNullOrEmpty(ftp.FtpRootDir))
                    FtpClient.SetWorkingDirectory(ftp.FtpRootDir);

                ftpRootDir = FtpClient.GetWorkingDirectory();
                return true;
            }
            catch (Exception ex)
            {
                // Login failures go to ErrorList, not to OnFtpEvent. The following Disconnect
                // leaves IsConnected false.
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
                Disconnect();
                return false;
            }
        }

        public bool Connect(string host, string rootDir, string user, string password, int? port)
        {
            // Ssh stays false and a null port means 21.
            return Connect(new FtpParams { FtpServer = host, Username = user, Password = password, FtpRootDir = rootDir, Port = port });
        }

        public bool IsConnected => ftpClient != null && ftpClient.IsConnected;

        public void Disconnect()
        {
            if (ftpClient == null)
                return;
            // Errors while closing are swallowed, so the field is cleared in every case and the
            // next access starts fresh.
            try
            {
                ftpClient.Disconnect();
                ftpClient.Dispose();
            }
            catch
            {
            }
            ftpClient = null;
        }

        /// <summary>
        /// Aborts a running upload or download at its next progress tick.
        /// </summary>
        public void Cancel()
        {
            canceled = true;
        }

        public bool MakeDir(string dir)
        {
            try
            {
                // The result comes from the existence check. The event reports Completed whenever
                // both calls returned without throwing.
                FtpClient.CreateDirectory(dir);
                var result = FtpClient.DirectoryExists(dir);
                DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Completed, 0, null));
                return result;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public bool DirectoryExists(string dir)
        {
            try
            {
                return FtpClient.DirectoryExists(dir);
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public bool ChangeDir(string dir)
        {
            try
            {
                FtpClient.SetWorkingDirectory(dir);
                return true;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public bool ChangeToRootDir()
        {
            return ChangeDir(ftpRootDir);
        }

        public string GetWorkDir()
        {
            return FtpClient.GetWorkingDirectory();
        }

        /// <summary>
        /// Only the Directory object type counts as a directory; every other item is treated as a
        /// file.
        /// </summary>
        private static FileInformation ToFileInformation(FtpListItem item)
        {
            return new FileInformation
            {
                Filename = item.Name,
                FullName = item.FullName,
                Size = item.Size,
                Date = item.Modified,
                IsDirectory = item.Type == FtpObjectType.Directory
            };
        }

        public FileInformation GetFileInfo(string fileName)
        {
            try
            {
                canceled = false;
                // A null lookup becomes an exception, so it takes the same Error event and null
                // result as any other failure.
                var item = FtpClient.GetObjectInfo(fileName, true) ?? throw new FileNotFoundException("Datei am FTP-Server nicht gefunden", fileName);
                return ToFileInformation(item);
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, 0, FtpTransferModes.FileInfo, FtpSucessModes.Error, 0, ex));
                return null;
            }
        }

        public bool FileExists(string fileName)
        {
            try
            {
                return FtpClient.FileExists(fileName);
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, 0, FtpTransferModes.FileInfo, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public IList<FileInformation> GetFileList(string directory)
        {
            try
            {
                // The listing is sorted by file name with the default string comparison.
                return FtpClient.GetListing(directory).Select(ToFileInformation).OrderBy(p => p.Filename).ToList();
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(directory, 0, FtpTransferModes.FileList, FtpSucessModes.Error, 0, ex));
                return null;
            }
        }

        public IList<FileInformation> GetFileList(string directory, string mask)
        {
            return SFtpService.ApplyFileMask(GetFileList(directory), mask);
        }

        private Action<FtpProgress> Progress(string fileName, long len, FtpTransferModes mode, DateTime startTime)
        {
            // Throwing inside the callback makes the FluentFTP call fail, and the calling method's
            // catch then reports Error.
            return p =>
            {
                if (canceled)
                    throw new OperationCanceledException("FTP-Übertragung abgebrochen: " + fileName);
                // Negative byte counts are clamped to 0 before the ulong cast, which would
                // otherwise wrap to a huge number.
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, mode, FtpSucessModes.InProgress, (ulong)Math.Max(0, p.TransferredBytes), null, startTime));
            };
        }

        /// <summary>
        /// Upload a stream to the current remote folder; true when the remote size matches.
        /// </summary>
        public bool Upload(Stream stream, string fileName)
        {
            if (stream == null)
                return false;

            // This line is outside the try. A stream that cannot report its Length throws to the
            // caller here.
            var len = stream.Length;
            try
            {
                canceled = false;
                FtpClient.UploadStream(stream, fileName, FtpRemoteExists.Overwrite, false, Progress(fileName, len, FtpTransferModes.Upload, DateTime.Now));

                // A 1024-byte stream succeeds only if the server reports 1024 bytes. A failed
                // lookup gives null, which never equals len.
                var succeeded = GetFileInfo(fileName)?.Size == len;
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, succeeded ? FtpSucessModes.Completed : FtpSucessModes.Error, 0, null));
                return succeeded;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        /// <summary>
        /// Upload a local file into remoteDir ("." or empty: the current folder); true when the remote size matches.
        /// </summary>
        public bool Upload(string filePath, string remoteDir = ".")
        {
            try
            {
                canceled = false;
                var fileName = Path.GetFileName(filePath);
                var remotePath = SFtpService.GetRemotePath(remoteDir, fileName);
                var len = new FileInfo(filePath).Length;

                FtpClient.UploadFile(filePath, remotePath, FtpRemoteExists.Overwrite, false, FtpVerify.None, Progress(fileName, len, FtpTransferModes.Upload, DateTime.Now));

                var succeeded = GetFileInfo(remotePath)?.Size == len;
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, succeeded ? FtpSucessModes.Completed : FtpSucessModes.Error, 0, null));
                return succeeded;
            }
            catch (Exception ex)
            {
                // The full local path is reported with length 0, because the failure may come
                // before the length was read.
                DoOnFtpEvent(this, new FtpTransferEventArgs(filePath, 0, FtpTransferModes.Upload, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public bool Download(string fileName, string localDir)
        {
            // A failed lookup has already raised its Error event, so no transfer is tried.
            var fileInfo = GetFileInfo(fileName);
            return fileInfo != null && Download(fileInfo, localDir);
        }

        /// <summary>
        /// Download into localDir under the remote name; true when the local size matches.
        /// </summary>
        public bool Download(FileInformation fileInfo, string localDir)
        {
            try
            {
                canceled = false;
                var localFileName = Path.Combine(localDir, fileInfo.Filename);
                // Names whose combined path lies outside localDir are refused before any local
                // file is created.
                if (!SFtpService.IsInsideDirectory(localDir, localFileName))
                    throw new IOException($"File name '{fileInfo.Filename}' resolves to a path outside of the local directory.");

                // File.Create replaces an existing local file. The stream is closed before the
                // size check, so the measured length is final.
                using (var fileStream = File.Create(localFileName))
                    FtpClient.DownloadStream(fileStream, fileInfo.FullName, 0, Progress(fileInfo.Filename, fileInfo.Size, FtpTransferModes.Download, DateTime.Now));

                // A size mismatch returns false without raising an event.
                return new FileInfo(localFileName).Length == fileInfo.Size;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(fileInfo.Filename, fileInfo.Size, FtpTransferModes.Download, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public bool Delete(string filename)
        {
            try
            {
                FtpClient.DeleteFile(filename);
                return true;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(filename, 0, FtpTransferModes.Delete, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        /// <summary>
        /// Rename or move a remote file; an existing destination is replaced.
        /// </summary>
        public bool Move(string source, string destination)
        {
            try
            {
                // Move order: the existing destination is renamed to a unique backup, the source
                // takes its name, then the backup is deleted. For example, moving a.txt onto an
                // existing b.txt renames b.txt to b.txt plus a dot and 32 hex digits, renames
                // a.txt to b.txt, then deletes the backup.
                string backup = null;
                if (FtpClient.FileExists(destination))
                {
                    // keep the existing file aside until the rename has succeeded
                    backup = destination + "." + Guid.NewGuid().ToString("N");
                    FtpClient.Rename(destination, backup);
                }

                try
                {
                    FtpClient.Rename(source, destination);
                }
                catch
                {
                    // If the rename fails, the backup gets its name back, so the destination is
                    // not lost.
                    if (backup != null)
                        FtpClient.Rename(backup, destination);
                    // Rethrowing sends the failure to the outer catch, which raises the Error
                    // event.
                    throw;
                }

                if (backup != null)
                    FtpClient.DeleteFile(backup);
                return true;
            }
            catch (Exception ex)
            {
                DoOnFtpEvent(this, new FtpTransferEventArgs(source, 0, FtpTransferModes.Move, FtpSucessModes.Error, 0, ex));
                return false;
            }
        }

        public event FtpEventHandler OnFtpEvent;

        private void DoOnFtpEvent(object sender, FtpTransferEventArgs e)
        {
            if (OnFtpEvent == null)
                return;

            OnFtpEvent(sender, e);

            // A subscriber can set e.Cancel to stop a transfer. The flag makes the next progress
            // tick throw.
            if (e.Cancel)
                Cancel();
        }

        public void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }
    }
}
