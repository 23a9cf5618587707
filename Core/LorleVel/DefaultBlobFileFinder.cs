using System.IO;
using System.Linq;

namespace LorleVel
{
    /// <summary>
    /// Platform-independent <see cref="IBlobFileFinder"/>: pure filesystem search,
    /// no platform framework involved (Windows) or sufficient on the platform
    /// (Android, where the file name already carries the extension).
    /// </summary>
    public sealed class DefaultBlobFileFinder : IBlobFileFinder
    {
        /// <summary>Shared instance.</summary>
        public static readonly DefaultBlobFileFinder Instance = new DefaultBlobFileFinder();

        public bool IsImagefile(string fileName)
        {
            string ext = Path.GetExtension(fileName);
            return string.Equals(ext, ".jpg", System.StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(ext, ".png", System.StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(ext, ".bmp", System.StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns null when the file is not found. First it tries the path as given or relative to
        /// dataPath, then searches a folder by name, then by id with any extension.
        /// </summary>
        public FileInfo GetBlobfile(string dataPath, string id, string fileName, string title)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;

            // Relative to the export path
            FileInfo info = new FileInfo(string.IsNullOrEmpty(dataPath)
                ? fileName : Path.Combine(dataPath, fileName));
            if (info.Exists)
                return info;

            DirectoryInfo search = null;
            // A path in the file name means its own folder is searched; otherwise dataPath is.
            if (fileName.Contains("/") || fileName.Contains("\\"))
            {
                string dir = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dir))
                    search = new DirectoryInfo(dir);
            }
            else if (!string.IsNullOrEmpty(dataPath))
            {
                search = new DirectoryInfo(dataPath);
            }
            if (search == null || !search.Exists)
                return null;

            // The file name is used as a search pattern, so wildcard characters in it match more
            // than one file.
            FileInfo[] files = search.GetFiles(Path.GetFileName(fileName));
            // Windows: names with a dot (e.g. "first.last") are resolved via the id
            if (!files.Any() && id != null)
                files = search.GetFiles(id + ".*");
            return files.FirstOrDefault(f => f.Exists);
        }
    }
}
