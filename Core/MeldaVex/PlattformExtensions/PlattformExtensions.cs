/*
 * Finds blob files on disk and converts image files to PNG streams. BlobFileFinder looks a file up
 * by id or file name, either in the file name's own folder or in the data path. BitmapHelpers
 * loads a file into a Bitmap and re-encodes it as PNG in memory.
 */
using System;
using System.IO;
using System.Linq;
using LorleVel;

namespace MeldaVex.PlattformExtensions
{
    public static class BlobFileFinder
    {
        public static bool IsImagefile(string fName)
        {
            // Only the extension is compared, ignoring case, so .jpeg, .gif or a name without an
            // extension gives false.
            string ext = System.IO.Path.GetExtension(fName);
            if (string.Equals(ext, ".jpg", StringComparison.InvariantCultureIgnoreCase)) { return true;}
            else if (string.Equals(ext, ".png", StringComparison.InvariantCultureIgnoreCase)) { return true;}
            else if (string.Equals(ext, ".bmp", StringComparison.InvariantCultureIgnoreCase)) { return true;}
            return false;
        }
        public static FileInfo GetBlobfile(string dataPath, string id, string fileName, string title)
        {
            // If FileName/Id given, then fileinfo is in BlobFilePath
            // select the act. file path
            string idFilename = id;
            // Without an id, the file name minus its extension becomes the first search pattern.
            if (string.IsNullOrEmpty(idFilename))
            {
                idFilename = Path.GetFileNameWithoutExtension(fileName);
            }

            DirectoryInfo di = null;
            // A name holding a slash or backslash is searched in its own directory, any other name
            // in dataPath. If that directory part is null or empty, the result is null.
            if (fileName.Contains("/") || fileName.Contains("\\"))
            {
                string actFileDirectory = Path.GetDirectoryName(fileName);
                if(!string.IsNullOrEmpty(actFileDirectory))
                {
                    di=new DirectoryInfo(actFileDirectory);
                }
            }
            else
            {
                di=new DirectoryInfo(dataPath);
            }
            if (di == null)
            {
                return null;
            }

            FileInfo[] fInfo = di.GetFiles(idFilename);
            // If the first pattern finds nothing and id is not null, a file named id with any
            // extension is tried, so id "42" matches "42.jpg".
            if (!fInfo.Any() && id != null)
            {
                fInfo = di.GetFiles(id + ".*");

            }
            if ((fInfo.Any() && fInfo[0].Exists))
            {
                return fInfo[0];
            }
            else
            {
                return null;
            }
        }
    }

    public static class BitmapHelpers
    {
        public static MemoryStream GetPngStream(FileInfo fileInfo)
        {
            try
            {
                // Any failure while loading or encoding, including a null fileInfo, returns null.
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(fileInfo.FullName);

                MemoryStream stream = new MemoryStream();
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0; // important!
                return stream;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }

}
