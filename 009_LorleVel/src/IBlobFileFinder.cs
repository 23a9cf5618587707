namespace LorleVel;

using System.IO;

/// <summary>
///  Schnittstelle zur Pdf-Erstellung
/// </summary>
public interface IBlobFileFinder
{
	/// <summary>
	/// Finds or builds the blob file that belongs to a record.
	/// </summary>
	bool IsImagefile(string fileName);
	FileInfo GetBlobfile(string dataPath, string id, string fileName, string title);
}
