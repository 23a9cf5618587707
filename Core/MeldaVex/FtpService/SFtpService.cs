using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LorleVel;
using static BraneRa.DalnoNor;

namespace MeldaVex.FtpService
{
	/// <summary>
	/// Client to access/use a SFTP-Server
	/// </summary>
	public class SFtpService : IFtpService, IDisposable
	{
		#region Constructor

		/// <summary>
		/// ctor with default parameters (port = 22 and timeout = 30s)
		/// </summary>
		public SFtpService()
		{
			ftp = new FtpParams();

			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		/// <summary>
		/// ctor with the given parameters
		/// </summary>
		public SFtpService(FtpParams ftpParams)
		{
			ftp = ftpParams;
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		#endregion

		/// <summary>
		/// Set credentials to use for Connect()
		/// </summary>
		/// <param name="ftpParams">Host, Username and Password (and RootDir), Port</param>
		public void SetCredentials(FtpParams ftpParams)
		{
			Disconnect();
			ftp = ftpParams;
		}

		private const int KONST_TIMEOUT = 30;
		private const int DEFAULT_PORT = 22;

		private FtpParams ftp;
		private string ftpRootDir;
		private SftpClient ftpClient;

		private bool canceled;

		private static FileInformation ToFileInformation(Renci.SshNet.Sftp.ISftpFile sftpFile)
		{
			if (sftpFile == null)
				return null;

			return new FileInformation
			{
				Filename = sftpFile.Name,
				FullName = sftpFile.FullName,
				Size = sftpFile.Length,
				Date = sftpFile.LastWriteTime,
				IsDirectory = sftpFile.IsDirectory
			};
		}

		/// <summary>
		/// Get the FTP-Client, create it new if not existent
		/// </summary>
		protected SftpClient FtpClient
		{
			get
			{
				try
				{
					if (ftpClient != null)
						return ftpClient;

					ftpClient = new SftpClient(ftp.FtpHost, ftp.Port ?? DEFAULT_PORT, ftp.Username, ftp.Password);
					ftpClient.OperationTimeout = TimeSpan.FromSeconds(KONST_TIMEOUT);

					ftpClient.ConnectionInfo.Encoding = Encoding.GetEncoding("Windows-1252");
				}
				catch (Exception ex)
				{
					BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, MessageStatus.Error);
				}
				return ftpClient;
			}
		}

		/// <summary>
		/// Connect by using the credentials in ftp: FtpParams
		/// </summary>
		public bool Connect()
		{
			return Connect(ftp);
		}

		/// <summary>
		/// Connect to a FTP-Server with the given parameters
		/// </summary>
		public bool Connect(FtpParams ftpParams)
		{
			try
			{
				Disconnect();
				ftp = ftpParams;
				FtpClient.Connect();

				if (!string.IsNullOrEmpty(ftp.FtpRootDir))
				{
					FtpClient.ChangeDirectory(ftp.FtpRootDir);
				}

				ftpRootDir = ftpClient.WorkingDirectory;

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Connect to a FTP-Server with the given parameters
		/// </summary>
		/// <param name="host">Hostname or IP-Address of FTP-Server</param>
		/// <param name="rootDir">Root-directory on FTP-Server</param>
		/// <param name="user">Username</param>
		/// <param name="password">Password</param>
		/// <param name="port">Port (default = 22)</param>
		public bool Connect(string host, string rootDir, string user, string password, int? port)
		{
			Disconnect();
			ftp = new FtpParams
			{
				FtpServer = host,
				Username = user,
				Password = password,
				FtpRootDir = rootDir,
				Port = port
			};

			return Connect(ftp);
		}

		/// <summary>
		/// Get connection status
		/// </summary>
		public bool IsConnected => ftpClient != null && ftpClient.IsConnected;

		/// <summary>
		/// disconnect from FTP-Server
		/// </summary>
		public void Disconnect()
		{
			if (ftpClient != null)
			{
				try
				{
					ftpClient?.Disconnect();
					ftpClient?.Dispose();
				}
				catch
				{
				}
				ftpClient = null;
			}
		}

		/// <summary>
		/// Cancel transfers.
		/// </summary>
		public void Cancel()
		{
			canceled = true;
		}

		/// <summary>
		/// Create a directory on FTP-Server
		/// </summary>
		/// <param name="dir">Name of directory to create</param>
		public bool MakeDir(string dir)
		{
			try
			{
				FtpClient.CreateDirectory(dir);

				bool result = FtpClient.Exists(dir);

				DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Completed, 0, null));
				return result;
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		/// <summary>
		/// Check if remote directory exists
		/// </summary>
		/// <param name="dir">Name of directory</param>
		public bool DirectoryExists(string dir)
		{
			try
			{
				return FtpClient.Exists(dir);
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		/// <summary>
		/// Change working-directory (relative)
		/// </summary>
		/// <param name="dir">Directory to change to</param>
		public bool ChangeDir(string dir)
		{
			try
			{
				ftpClient.ChangeDirectory(dir);

				return true;
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(dir, 0, FtpTransferModes.ChangeDir, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		/// <summary>
		/// Change to the FTP-Root-Directory
		/// </summary>
		public bool ChangeToRootDir()
		{
			return ChangeDir(ftpRootDir);
		}

		/// <summary>
		/// Get the working directory on FTP-Server
		/// </summary>
		public string GetWorkDir()
		{
			return ftpClient.WorkingDirectory;
		}

		/// <summary>
		/// Get file-information for a file on FTP-Server 
		/// </summary>
		/// <param name="fileName">filename or path</param>
		public FileInformation GetFileInfo(string fileName)
		{
			try
			{
				canceled = false;
				return ToFileInformation(FtpClient.Get(fileName));
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, 0, FtpTransferModes.FileInfo, FtpSucessModes.Error, 0, ex));
				return null;
			}
		}

		/// <summary>
		/// Check if file exists on FTP-Server
		/// </summary>
		/// <param name="fileName">Filename including path (what is the working directoy)</param>
		public bool FileExists(string fileName)
		{
			try
			{
				return FtpClient.Exists(fileName);
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, 0, FtpTransferModes.FileInfo, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		/// <summary>
		/// Get a List of files on (working)directory
		/// </summary>
		public IList<FileInformation> GetFileList(string directory)
		{
			try
			{
				List<FileInformation> fileInfos = new List<FileInformation>();
				var files = FtpClient.ListDirectory(directory);
				foreach (var file in files)
				{
					fileInfos.Add(ToFileInformation(file));
				}

				return fileInfos.OrderBy(p => p.Filename).ToList();

			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(directory, 0, FtpTransferModes.FileList, FtpSucessModes.Error, 0, ex));
				return null;
			}
		}

		/// <summary>
		/// Get a List of files on (working)directory
		/// </summary>
		public IList<FileInformation> GetFileList(string directory, string mask)
		{
			return ApplyFileMask(GetFileList(directory), mask);
		}

		internal static IList<FileInformation> ApplyFileMask(IList<FileInformation> files, string fileMask)
		{
			if (files == null)
				return null;

			//wildcards * and ? to regular expression
			string pattern = "^" + Regex.Escape(fileMask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
			Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);

			return files.Where(f => regex.IsMatch(f.Filename)).ToList();
		}

		internal static string GetRemotePath(string path, string fileName)
		{
			if (string.IsNullOrEmpty(path))
				return fileName;

			//remove curren workdirecotry
			if (path.EndsWith("/"))
				path = path.Substring(0, path.Length - 1);
			if (path.StartsWith("/"))
				path = path.Substring(1);
			if (path == ".")
				return fileName;


			return string.Join("/", [path, fileName]).Replace("//", "/");
		}

		/// <summary>
		/// Upload a file to currently open path on FTP-Server
		/// </summary>
		/// <param name="stream">Stream to upload</param>
		/// <param name="fileName">Filename on FTP-Server</param>
		public bool Upload(Stream stream, string fileName)
		{
			if (stream == null)
				return false;

			var len = stream.Length;

			try
			{
				canceled = false;
				DateTime startTime = DateTime.Now;
				SftpUploadAsyncResult transfer = null;
				transfer = (SftpUploadAsyncResult)FtpClient?.BeginUploadFile(stream, fileName, null, null, uploaded =>
				{
					DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, FtpSucessModes.InProgress, uploaded, null, startTime));
					if (transfer != null) transfer.IsUploadCanceled = canceled; //stops before the next chunk; null until BeginUploadFile has returned
				});
				FtpClient?.EndUploadFile(transfer);

				var fileInfo = GetFileInfo(fileName);
				bool succeeded = stream.Length == fileInfo.Size;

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
		/// Upload a file to FTP-Server
		/// </summary>
		/// <param name="filePath">File to upload</param>
		public bool Upload(string filePath, string remoteDir = "")
		{
			try
			{
				canceled = false;
				string fileName = Path.GetFileName(filePath);

				bool succeeded;
				long len;
				var remotepath = GetRemotePath(remoteDir, fileName);

				DateTime startTime = DateTime.Now; //start upload timer
				using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					len = fs.Length;
					SftpUploadAsyncResult transfer = null;
					transfer = (SftpUploadAsyncResult)FtpClient?.BeginUploadFile(fs, remotepath, null, null, uploaded =>
					{
						DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, FtpSucessModes.InProgress, uploaded, null, startTime));
						if (transfer != null) transfer.IsUploadCanceled = canceled; //stops before the next chunk; null until BeginUploadFile has returned
					});
					FtpClient?.EndUploadFile(transfer);

					var fileInfo = GetFileInfo(remotepath); //fileInfo auf dem FTP-Server
					succeeded = fs.Length == fileInfo.Size; //Vergleich mit lokaler Datei
				}

				DoOnFtpEvent(this, new FtpTransferEventArgs(fileName, len, FtpTransferModes.Upload, succeeded ? FtpSucessModes.Completed : FtpSucessModes.Error, 0, null));
				return succeeded;
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(filePath, 0, FtpTransferModes.Upload, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		/// <summary>
		/// Download a file to local directory
		/// </summary>
		/// <param name="fileName">Filename on FTP-Server</param>
		/// <param name="localDir">Filename on local temp path</param>
		/// <returns></returns>
		public bool Download(string fileName, string localDir)
		{
			FileInformation fileInfo = GetFileInfo(fileName);
			return fileInfo != null && Download(fileInfo, localDir);
		}

		/// <summary>
		/// Download a file and store it on local temp path
		/// </summary>
		/// <param name="fileInfo">FileInformation of File on FTP-Server</param>
		/// <param name="localDir">Filename on local temp path</param>
		public bool Download(FileInformation fileInfo, string localDir)
		{
			try
			{
				canceled = false;
				string localFileName = Path.Combine(localDir, fileInfo.Filename); //change fileName to include local temp directory...
				if (!IsInsideDirectory(localDir, localFileName))
					throw new IOException($"File name '{fileInfo.Filename}' resolves to a path outside of the local directory.");

				DateTime startTime = DateTime.Now;
				using (var fileStream = File.Create(localFileName))
				{
					SftpDownloadAsyncResult transfer = null;
					transfer = (SftpDownloadAsyncResult)FtpClient?.BeginDownloadFile(fileInfo.FullName, fileStream, null, null, bytesDownloaded =>
					{
						DoOnFtpEvent(this, new FtpTransferEventArgs(fileInfo.Filename, fileInfo.Size, FtpTransferModes.Download, FtpSucessModes.InProgress, bytesDownloaded, null, startTime));
						if (transfer != null) transfer.IsDownloadCanceled = canceled; //stops before the next chunk; null until BeginDownloadFile has returned
					});
					FtpClient?.EndDownloadFile(transfer);
					fileStream.Close();
				}

				var fileLength = new FileInfo(localFileName).Length;
				return fileLength == fileInfo.Size;
			}
			catch (Exception ex)
			{
				DoOnFtpEvent(this, new FtpTransferEventArgs(fileInfo.Filename, fileInfo.Size, FtpTransferModes.Download, FtpSucessModes.Error, 0, ex));
				return false;
			}
		}

		internal static bool IsInsideDirectory(string baseDir, string path)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;

			return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
		}

		/// <summary>
		/// Delete file on FTP-Sever
		/// </summary>
		/// <param name="filename">Filename including path if needed on FTP-Server</param>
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
		/// Rename a file on FTP-Server (does not work when files are in different directories!)
		/// </summary>
		/// <param name="source">Sourcefile to be renamed</param>
		/// <param name="destination">Destination file name</param>
		public bool Move(string source, string destination)
		{
			try
			{
				string backup = null;
				if(FtpClient.Exists(destination))
				{
					//keep existing file aside until the rename has succeeded
					backup = destination + "." + Guid.NewGuid().ToString("N");
					FtpClient.RenameFile(destination, backup);
				}

				try
				{
					FtpClient.RenameFile(source, destination);
				}
				catch
				{
					if (backup != null)
						FtpClient.RenameFile(backup, destination);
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

		/// <summary>
		/// Eventhandler for Event occured in FTP-Transfer
		/// </summary>
		public event FtpEventHandler OnFtpEvent;

		private void DoOnFtpEvent(object sender, FtpTransferEventArgs e)
		{
			if (OnFtpEvent == null)
				return;

			OnFtpEvent(sender, e);

			if (e.Cancel || canceled)
				Cancel();
		}

		/// <summary>
		/// Cleanup: disconnect and release the client
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Free other state (managed objects).
				Disconnect();
				ftpClient?.Dispose();
				ftpClient = null;
			}
		}
		~SFtpService()
		{
			Dispose(false);
		}

	}

}
