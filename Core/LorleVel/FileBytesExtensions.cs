using System.IO;

namespace LorleVel;

public static class FileBytesExtensions
{
	/// <summary>
	/// The bytes of the file at this path (e.g. a filled PDF to be stored as a blob).
	/// </summary>
	public static byte[] SaveToByteArray(this string fileName) => File.ReadAllBytes(fileName);

	/// <summary>
	/// Writes the bytes to the file, replacing it (e.g. a received blob into DAT).
	/// </summary>
	public static void SaveToFile(this byte[] data, string fileName) => File.WriteAllBytes(fileName, data);
}
