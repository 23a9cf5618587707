using System.Collections.Generic;
using LorleVel;
using static LorleVel.UnitTypeDefs;
namespace LorleVel;

/// <summary>
/// Behandelt Datei-Transfers
/// </summary>
public interface ITransferChannel : IPublisher
{
	/// <summary>
	/// Raised when a whole transfer finishes; FileTransferCompleted is raised for each single file.
	/// </summary>
	event TransferCompletedEventHandler TransferCompleted;
	event FileTransferCompletedEventHandler FileTransferCompleted;


	/// <summary>
	/// Setzt die Verfügbarkeit des Communication-Layers
	/// </summary>
	/// <param name="enabled">true=Connection wird aktiviert</param>
	/// <returns>true den aktuellen Status des Kanals</returns>
	bool Configuration(bool enabled);

	/// <summary>
	/// liefert den Status des Kanals-Image-status
	/// </summary>
	ChannelStatus GetChannelStatus();

	/// <summary>
	/// Verbindet den Transfer-Kanal mit seinem Transfer-Partner
	/// Die FileInformations können hier Vorbereitungen zum Datentransterferfordern Liste vorbereitet werden
	/// </summary>
	/// <returns>true wenn Verbindung erfolgreich aufgebaut werden konnte</returns>
	bool PrepareConnection(bool readFileList, bool retryChannels);
		
	/// <summary>
	/// Überträgt die Dateien zum Kommunikationspartner
	/// </summary>
	/// <returns></returns>
	int SendFiles();

	/// <summary>
	/// Fetches files from the transfer partner and returns their descriptions.
	/// </summary>
	List<FileInformation> ReceiveFiles();

	/// <summary>
	/// Löscht Dateien auf dem Transfer-Partner
	/// </summary>
	/// <param name="subDir">das Verzeichnis in welchem die Daten transferiert werden</param>
	/// <param name="filename">Array mit Dateinamen</param>
	/// <returns>true bei Erfolg false im Fehlerfall</returns>
	bool DeleteFiles(string subDir, string[] filenames);

	/// <summary>
	/// Deletes the files that match a mask in the given directory.
	/// </summary>
	bool DeleteFiles(string subDir, string filemask);
	/// <summary>
	/// Bricht evtl laufenden Komminikations-Thread ab
	/// </summary>
	/// <returns>true wenn ab</returns>
	bool CloseConnection();

	/// <summary>
	/// Bricht evtl laufende Transferaktionen ab 
	/// </summary>
	void Cancel();

	/// <summary>
	/// State queries: active means a transfer is running, enabled reflects Configuration, and ready
	/// is checked per transfer mode.
	/// </summary>
	bool IsActive();

	bool IsEnabled();

	/// <summary>
	/// Readiness can differ between download, upload, delete and move.
	/// </summary>
	bool IsReady(TransferModes transferMode);

	string Name();
}
