namespace LorleVel;

/// <summary>
/// Hilfsklasse zur Übertragung des Status eines Datenprovider
/// </summary>
public class ChannelStatus
{
	/// <summary>
	/// True: Verbindung ist in Ordnung
	/// </summary>
    public bool ConnectionOk;
    
    // Anzahl der heruntergeladenen Dateien
    public int CountDownloaded;
    
    // Anzahl der hochgeladenen Dateien
    public int CountUploaded;
    
    // Sind Dateien auf dem Gerät vorhanden
    public bool FilesAvailable;

}
