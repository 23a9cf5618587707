/*
 * Creates and extracts zip archives with Ionic.Zip, storing entry names as UTF-8 and using WinZip
 * AES-256 when a password is given. Archives go to a file, a new memory stream or a caller's
 * stream. No method lets an exception escape: each logs it to the shared ErrorList singleton and
 * reports failure by returning false or null.
 */
using System.Text;
using Ionic.Zip;
using BraneRa;
using LorleVel;
using LorleVel.TreeNode;

namespace MeldaVex.GZip;

public static class ZipService
{
    /// <returns>
    /// True wenn alles fehlerfrei abgelaufen ist
    /// </returns>
    public static bool ExtractZipFile(FileInfo fileInfo, string path, string password = "")
    {
        // A missing archive or an empty target path returns false without logging anything.
        if (fileInfo == null || !fileInfo.Exists)
        {
            return false;
        }

        if (string.IsNullOrEmpty(path))
        {
            return false;
        }

        try
        {
            using ZipFile zip = ZipFile.Read(fileInfo.FullName);
            if (!string.IsNullOrEmpty(password))
            {
                zip.Password = password;
            }

            zip.ExtractAll(path, ExtractExistingFileAction.OverwriteSilently);
            return true;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return false;
        }
    }

    /// <summary>
    /// Packt <i>files</i> in die Datei <i>fileName</i>.
    /// </summary>
    /// <param name="files">Die zu zippenden Dateien</param>
    /// <param name="fileName">Der Dateiname der erstellten Zip Datei</param>
    /// <param name="deleteSourceFiles">Sollen <i>files</i> gelöscht werden?</param>
    /// <returns>True wenn alles fehlerfrei abgelaufen ist</returns>
    public static bool ZipToFile(this FileInfo[] files, string fileName, bool deleteSourceFiles, string password = "")
    {
        try
        {
            using ZipFile zip = new ZipFile(Encoding.UTF8);
            if (!string.IsNullOrEmpty(password))
            {
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                zip.Password = password;
            }

            // Passing false and an empty directory places every file at the archive root under its
            // bare file name.
            zip.AddFiles(files.Select(f => f.FullName), false, "");
            zip.Save(fileName);
            // Sources are deleted only after Save succeeds. If a delete fails the method returns
            // false, even though the archive already exists and the earlier files are gone.
            if (deleteSourceFiles)
            {
                foreach (FileInfo file in files)
                {
                    file.Delete();
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return false;
        }
    }

    /// <summary>
    /// Packt <i>fileInfo</i> in die Datei <i>zipFileName</i>
    /// Die innerhalb des Zip Archives enthaltene Datei kann <i>archivFileName</i> umbenannt werden.
    /// </summary>
    /// <param name="fileInfo">Die in die Zip-Datei hinzuzufügende Datei</param>
    /// <param name="zipFileName">Der Dateiname der Zip-Datei</param>
    /// <param name="archivFileName">Der neue Dateiname im Zip</param>
    /// <param name="deleteSourceFile">Soll <i>fileInfo</i> gelöscht werden?</param>
    public static bool ZipToFile(this FileInfo fileInfo, string zipFileName, string archivFileName,
        bool deleteSourceFile, string password = "")
    {
        try
        {
            using (ZipFile zip = new ZipFile(Encoding.UTF8))
            {
                if (!string.IsNullOrEmpty(password))
                {
                    zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                    zip.Password = password;
                }

                // AddFile returns the new entry, and setting its FileName renames the file inside
                // the archive only.
                zip.AddFile(fileInfo.FullName).FileName = archivFileName;
                zip.Save(zipFileName);
            }

            // The source is deleted only after the archive is saved and the ZipFile disposed.
            if (deleteSourceFile)
            {
                fileInfo.Delete();
            }

            return true;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return false;
        }
    }

    public static MemoryStream ZipFilesToMemoryStream(string folder, List<CheckedFileInfo> toAdd,
        string password = "")
    {
        var result = new MemoryStream();

        try
        {
            using var zip = new ZipFile(Encoding.UTF8);

            // The loop below replaces this setting for each file. Encryption and Password apply to
            // entries as they are added, so only files whose IsProtected returns true end up
            // encrypted.
            if (!string.IsNullOrEmpty(password))
            {
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                zip.Password = password;
            }

            // Only items with IsFile set are added, and the rest of toAdd is skipped.
            var files = toAdd.Where((p) => p.IsFile).ToList();
            foreach (CheckedFileInfo file in files)
            {
                try
                {
                    if (file.IsProtected())
                    {
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.Password = password;
                    }
                    else
                    {
                        zip.Password = "";
                        zip.Encryption = EncryptionAlgorithm.None;
                    }

                    // The entry's folder inside the archive comes from the file's path relative to
                    // folder, passed through GetRelativePath and then ExtractFilePath.
                    string newPath = MhFunctions.GetRelativePath(folder, file.FileInfo.FullName);
                    newPath = MhFunctions.ExtractFilePath(newPath);
                    zip.AddFile(file.FileInfo.FullName, newPath);
                }
                catch (Exception exception)
                {
                    // A failure on one file is logged and that file is skipped, while the rest
                    // still go into the archive.
                    SingletonProvider<ErrorList>.Instance.Add(exception);
                }
            }

            zip.Save(result);
            // The stream is rewound so the caller reads the archive from its start. Any failure
            // outside the per-file loop returns null instead.
            result.Seek(0, SeekOrigin.Begin);
            return result;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return null;
        }
    }

    public static bool ZipFolder(string folder, Stream zipStream, List<CheckedFileInfo> toAdd, string password = "")
    {
        try
        {
            using var zip = new ZipFile(Encoding.UTF8);
            if (!string.IsNullOrEmpty(password))
            {
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                zip.Password = password;
            }

            var files = toAdd.Where((p) => p.IsFile).ToList();
            foreach (CheckedFileInfo file in files)
            {
                try
                {
                    // This is the same per-file switch as in ZipFilesToMemoryStream: protected
                    // files get AES-256 with the given password, and other files get no
                    // encryption.
                    if (file.IsProtected())
                    {
                        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                        zip.Password = password;
                    }
                    else
                    {
                        zip.Password = "";
                        zip.Encryption = EncryptionAlgorithm.None;
                    }                    
                    string newPath = MhFunctions.GetRelativePath(folder, file.FileInfo.FullName);
                    newPath = MhFunctions.ExtractFilePath(newPath);
                    zip.AddFile(file.FileInfo.FullName, newPath);
                }
                catch (Exception exception)
                {
                    SingletonProvider<ErrorList>.Instance.Add(exception);
                }
            }

            // The archive is written to the caller's stream, which is not rewound here.
            zip.Save(zipStream);
            return true;
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex);
            return false;
        }
    }
}
