using System;
using System.Collections.Generic;
using System.IO;
using LorleVel;

namespace MeldaVex.FtpService
{
    public delegate void FtpEventHandler(object sender, FtpTransferEventArgs e);

    /// <summary>
    /// JalvoroFtpService forwards only InProgress events to its progress listeners.
    /// </summary>
    public enum FtpSucessModes
    {
        Completed,
        InProgress,
        Suspended,
        Error,
    }

    public enum FtpTransferModes
    {
        Download,
        Upload,
        Delete,
        ChangeDir,
        FileInfo,
        FileList,
        Move,
    }

    /// <summary>
    /// Common contract for the FTP and SFTP clients. JalvoroFtpService picks one by the SSH flag and
    /// works only through this interface.
    /// </summary>
    public interface IFtpService : IDisposable
    {
        bool Connect();
        bool Connect(FtpParams ftpParams);
        bool Connect(string host, string rootDir, string user, string password, int? port);
        void SetCredentials(FtpParams ftpParams);
        


        bool IsConnected { get; }
        //
        //Summary:
        //     Desconecta cliente FTP.
        void Disconnect();

        //
        //Summary:
        //     Cancela descarga o subida de archivos al servidor FTP.
        void Cancel();

        bool MakeDir(string dir);
        bool DirectoryExists(string dir);
        /// <summary>
        /// DownloadFiles relies on "../" moving up exactly one level.
        /// </summary>
        bool ChangeDir(string dir);
        bool FileExists(string fileName);
        IList<FileInformation> GetFileList(string directory);
        /// <summary>
        /// This is the overload JalvoroFtpService uses for listings; it filters out directories itself.
        /// </summary>
        IList<FileInformation> GetFileList(string directory, string mask);
        //
        //Summary:
        //     Envía datos de un stream a un archivo en el servidor FTP.
        bool Upload(Stream stream, string fileName);
        //
        //Summary:
        //     Envía datos de un archivo al servidor FTP.
        bool Upload(string filePath, string remoteDir = ".");
        //
        //Summary:
        //     Descarga un archivo del servidor FTP.
        bool Download(string fileName, string localDir);
        //
        //Summary:
        //     Descarga un archivo del FTP.
        bool Download(FileInformation fileInfo, string localDir);
        //
        //Summary:
        //     Elimina un archivo en el FTP.
        bool Delete(string filename);
        //
        //Summary:
        //     Renombra o mueve archivo o directorio.
        bool Move(string source, string destination);
        //
        //Summary:
        //     Obtiene información del archivo en el servidor FTP.
        FileInformation GetFileInfo(string fileName);

        /// <summary>
        /// JalvoroFtpService subscribes once per client it creates.
        /// </summary>
        event FtpEventHandler OnFtpEvent;

        bool ChangeToRootDir();
        string GetWorkDir();
    }
}
