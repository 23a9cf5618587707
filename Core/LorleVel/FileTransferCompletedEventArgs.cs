using System;

namespace LorleVel;

/// <summary>
/// Ereignisinformation für Datenübertragung einer Datei
/// </summary>
public class FileTransferCompletedEventArgs : EventArgs
{
	/// <summary>
	/// All properties are read-only and set only here, so handlers cannot change the reported
	/// result.
	/// </summary>
	public FileTransferCompletedEventArgs(string filename, TransferModes transMode, SucessModes sucess, string messageString)
	{
		Filename = filename;
		TransferMode = transMode;
		Sucess = sucess;
		MessageString = messageString;
	}
	
    /// <summary>
    /// Name der transferoerten Datei(en)
    /// </summary>
	public string Filename { get; }
    
    /// <summary>
    /// Datentransfermodus
    /// </summary>
    public TransferModes TransferMode { get; }
    
    /// <summary>
    /// Erfolg des Datentransfers
    /// </summary>
    public SucessModes Sucess { get; }
    
    /// <summary>
    /// Informationen über den Datentransfer
    /// </summary>
    public string MessageString { get; }
}
