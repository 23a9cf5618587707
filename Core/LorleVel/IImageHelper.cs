/*
 * Declares a page-to-image delegate and image conversions that return PNG streams.
 */
namespace LorleVel;

using System.IO;

public delegate List<object> DocToBmpDelegate(double dpi, FileInfo fi);

public interface IImageHelper
{
	MemoryStream BmptoPng(MemoryStream imageStream);
	MemoryStream GetPngStream(FileInfo fileInfo);
	
}
