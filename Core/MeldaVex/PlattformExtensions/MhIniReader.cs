using System.IO;
using LorleVel;

namespace MeldaVex.PlattformExtensions
{
    /// <summary>
    /// Reads an ini file (Latin-1, "NAME=value" lines) and hands each entry to the callback;
    /// sections, comments and lines without "=" are skipped. A missing file gives no entries.
    /// </summary>
    public class MhIniReader
    {
        public delegate void IniEntryDelegate(string name, string value);

        public MhIniReader(string fileName, IniEntryDelegate entry)
        {
            foreach (var line in new FileInfo(fileName).ReadToList())
            {
                var pos = line.IndexOf('=');
                if (pos <= 0 || line.TrimStart().StartsWith(";") || line.TrimStart().StartsWith("["))
                    continue;
                entry(line.Substring(0, pos).Trim(), line.Substring(pos + 1).Trim());
            }
        }
    }
}
