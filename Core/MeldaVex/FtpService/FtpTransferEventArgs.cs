using System;

namespace MeldaVex.FtpService
{
	/// <summary>
	/// EventArgs included with OnFtpEvent
	/// </summary>
	public class FtpTransferEventArgs : EventArgs
	{
		public DateTime StartTime { get; } = DateTime.Now;

		public FtpTransferEventArgs(string fileName, long fileSize, FtpTransferModes transMode, FtpSucessModes sucess, ulong bytesTransfered, Exception exception, DateTime? startTime = null)
		{
			FileName = fileName;
			FileSize = fileSize;
			TransferMode = transMode;
			Sucess = sucess;
			BytesTransfered = bytesTransfered;
			Exception = exception;
			// Passing the transfer's first start time keeps the rate averaged over the whole
			// transfer; otherwise it starts now.
			StartTime = startTime ?? DateTime.Now;
		}

		/// <summary>
		/// Full Filename
		/// </summary>
		public string FileName { get; }

		/// <summary>
		/// Total size of file
		/// </summary>
		public long FileSize { get; }

		/// <summary>
		/// Modus: Download, Upload, ChangeDir, FileInfo
		/// </summary>
		public FtpTransferModes TransferMode { get; }

		/// <summary>
		/// Sucess: InProgress, Completed, Error
		/// </summary>
		public FtpSucessModes Sucess { get; }

		/// <summary>
		/// Bytes already transfered
		/// </summary>
		public ulong BytesTransfered { get; }

		/// <summary>
		/// Exception (like UnauthorizedAccess)
		/// </summary>
		public Exception Exception { get; }

		/// <summary>
		/// % of bytes transfered
		/// </summary>
		public int Percentage => FileSize > 0
			? (int)((BytesTransfered * 100) / (ulong)FileSize)
			: 0;

		/// <summary>
		/// Set Cancel = true to cancel the transfer!
		/// </summary>
		public bool Cancel { get; set; } = false;

		/// <summary>
		/// Get remaining Time for transfer (not algorm supporting slow-down by network/FTP-server)
		/// </summary>
		public TimeSpan RemainingTime
		{
			get
			{
				// Returning here keeps the rate below from being zero, which would divide by zero.
				if (BytesTransfered == 0)
					return TimeSpan.Zero;

				if (BytesTransfered == (ulong)FileSize)
					return TimeSpan.Zero;

				// Remaining bytes divided by the average rate since StartTime, e.g. 250 of 1000
				// bytes in 5 s gives 50 B/s, so 750 / 50 = 15 s.
				return TimeSpan.FromSeconds((FileSize - (long)BytesTransfered) / (BytesTransfered / (DateTime.Now - StartTime).TotalSeconds));
			}
		}
	}
}
