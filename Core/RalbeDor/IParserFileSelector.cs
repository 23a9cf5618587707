/*
 * Picks the parser file handler for a given file.
 */
using System.IO;
namespace RalbeDor;
public interface IParserFileSelector
{
	IParserFileHandler GetParserModul(FileInfo fi);
}
