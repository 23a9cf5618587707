namespace LorleVel;
/// <summary>
/// Delegate's für TransferEvents
/// </summary>

public delegate void TransferCompletedEventHandler(object sender, TransferCompletedEventArgs e);
/// <summary>
/// Handler for a single finished file transfer.
/// </summary>
public delegate void FileTransferCompletedEventHandler(object sender, FileTransferCompletedEventArgs e);

/// <summary>
/// Defines's zur Transfer-Anforderung
/// </summary>
public enum TransferModes { Download, Upload, Delete, Move, Normal, Service, Receive = Download, Send = Upload }
