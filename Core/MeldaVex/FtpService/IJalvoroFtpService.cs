/*
 * Declares the batch-transfer surface that JalvoroFtpService builds on a single IFtpService
 * client. It covers connecting to a root or to a local/remote pair with a mask; moving sets of
 * files up and down; deleting, sizing and listing remote files; staging a versioned update
 * installer; and reporting the running version. Finished upload, download and delete batches are
 * announced through TransferCompleted.
 */
using System.Collections.Generic;
using LorleVel;

namespace MeldaVex.FtpService
{
    public interface IJalvoroFtpService
    {
        event TransferCompletedEventHandler TransferCompleted;

        void Cancel();
        void CloseConnection();
        bool Connect(string localPath, string remotePath, string transferMask);
        bool Connect(string rootDir);
        bool Upload(string[] fileNames);

        List<FileInformation> Download(FileInformation[] fileNames);
        List<FileInformation> Download(FileInformation[] fileNames, string mask);

        bool DownloadFile(string fileName, string remoteDir, string destDir);
        int DownloadFiles(string[] fileNames, string remoteDir, string destDir);

        bool DeleteFiles(string ftpDir, string[] fileNames);
        long GetFileSize(string ftpDir, string fileName);
        string GetRootDir();
        long GetDirFileSize(string filename);

        FileInformation[] GetFileList(string directory, string filemask);
        bool FilesAvailable();
        bool RenameFile(string oldFilename, string newFilename);
        bool DownloadUpdate(string destPath, string version);
        void UploadVersion(string username, string deviceName, string version);

        bool MakeDir(string dir);
        bool DirectoryExists(string dir);
    }
}
