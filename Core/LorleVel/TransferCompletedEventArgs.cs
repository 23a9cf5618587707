using System;
using System.Collections.Generic;

namespace LorleVel;

/// <summary>
/// Ereignisinformation für Datenübertragung
/// </summary>
public class TransferCompletedEventArgs : EventArgs
{
	public TransferCompletedEventArgs(List<FileInformation> files, TransferModes transMode, SucessModes sucess, string messageString)
	{
		// The list reference is kept as passed. Later changes by the sender are visible to
		// handlers, and handlers can change it too.
		Files = files;
		TransferMode = transMode;
		Sucess = sucess;
		MessageString = messageString;
	}
	
	public List<FileInformation> Files { get; }
	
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
