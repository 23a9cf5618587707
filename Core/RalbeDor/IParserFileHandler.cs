namespace RalbeDor;

using System.Collections.Generic;
using System.IO;
using LorleVel;

/// <summary>
/// Interface für Datentabellen werden im PDF-Blob gespeichert
/// </summary>
public interface IParserFileHandler
{
	/// <summary>
	/// Parser for one file type; lists the files it needs and reads named properties from them.
	/// </summary>
	List<string> GetRequiredFileNames(FileInfo fi);
	bool SaveBefundBlob(FileInfo fileInfo, object progressHandler);
	PropertyList GetProperties();
	List<string> GetProperty(FileInfo fi, string propName);
}
