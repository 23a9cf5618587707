namespace LorleVel;

using System.IO;

/// <summary>
///  Schnittstelle zum Finden der Blob-Dateien
/// </summary>
public interface IBlobFileFinder
{
	/// <summary>
	/// Tells image files apart; GetBlobfile finds the blob file that belongs to a record.
	/// </summary>
	bool IsImagefile(string fileName);
	FileInfo GetBlobfile(string dataPath, string id, string fileName, string title);
}
