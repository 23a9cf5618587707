/*
 * Manages a folder of form templates (.frm and .pdf files) under the configured PDF template path.
 * Vorlagen is built lazily on first access. That build first reads FrmList.xml into FtpVorlagen,
 * then scans the folder, then returns the cached FrmInstalled.xml if present, or otherwise builds
 * and saves it from the scanned files. Reset and DeleteFromDevice delete these XML caches and
 * clear the lazy field, so the next access to Vorlagen rebuilds the list from disk.
 */
using System.Xml.Serialization;

namespace DBLoader.PDF
{
    using BraneRa;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using LorleVel;
    using MeldaVex.DBLoader;

    public class PdfVorlagenHandler : CtrlBaseModul
    {
        private IDevInfo devInfo;
        private string dataPath;

        /// <summary>
        /// If CreateVorlagen returns null after an error, the field stays null and the next access
        /// tries again.
        /// </summary>
        public FrmList Vorlagen => vorlagen ?? (vorlagen = CreateVorlagen());

        private FrmList vorlagen;
        public FrmList FtpVorlagen { get; private set; }

        public List<string> FilesToInstall { get; private set; }


        /// <summary>
        /// Replaces the list on each call: each form's main FileName comes first, then its extra
        /// FileNames. Duplicates are kept.
        /// </summary>
        public void PrepareForInstall(List<FrmInfo> selected)
        {
            FilesToInstall = new List<string>();

            foreach (var form in selected)
            {
                FilesToInstall.Add(form.FileName);
                foreach (var fileName in form.FileNames)
                    FilesToInstall.Add(fileName);
            }
        }



        public PdfVorlagenHandler(ControllerBase cont) : base(cont)
        {
            // Stays null when cont is not a DbController, and dataPath is then null as well.
            this.devInfo = (cont as DbController)?.DevInfo;
            dataPath = devInfo?.Config.PdfVorlagenPath ;

        }

        private FrmList CreateVorlagen()
        {
            // Runs before the folder scan; FtpVorlagen is left unchanged when FrmList.xml does not
            // exist.
            RefreshFtpFiles();

            var files = LoadVorlagen(dataPath);

            return CreateFrmList(files);
        }

        /// <summary>
        /// Passing true also deletes FrmList.xml. Nulling vorlagen makes the next Vorlagen access
        /// rescan the folder and write a fresh FrmInstalled.xml.
        /// </summary>
        public void Reset(bool both)
        {
            if (both)
                File.Delete(Path.Combine(dataPath, "FrmList.xml"));

            File.Delete(Path.Combine(dataPath, "FrmInstalled.xml"));
            vorlagen = null; 
        }

        public void DeleteFromDevice(List<FrmInfo> selected)
        {
            
            foreach (var vorlageInfo in selected)
            {
                // Only the form's main FileName is deleted here, not the entries in FileNames.
                var loadFileName = Path.Combine(dataPath, vorlageInfo.FileName);
                if (File.Exists(loadFileName))
                {
                    try
                    {
                        File.Delete(loadFileName);
                    }
                    catch (Exception e)
                    {
                        // A failed delete is logged and the loop goes on with the next form.
                        SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error);
                    }
                }
            }

            // Keeps FrmList.xml but drops the installed cache, so the list is rebuilt without the
            // deleted files.
            Reset(false);
        }


        private void RefreshFtpFiles()
        {
            var ftpFrmListFile = Path.Combine(dataPath, "FrmList.xml");
            if (File.Exists(ftpFrmListFile))
                FtpVorlagen = FrmListMaker.LoadFrmList(ftpFrmListFile);
        }

        private FrmList CreateFrmList(List<FileInfo> files)
        {
            try
            {
                // When the cache exists it is returned as it stands, and the scanned files are not
                // used.
                var loadFileName = Path.Combine(dataPath, "FrmInstalled.xml");
                if (File.Exists(loadFileName))
                    return FrmListMaker.LoadFrmList(loadFileName);


                var frmMaker = new FrmListMaker(Ctrl.DataProvider);
                var frmList = new FrmList();

                foreach (var file in files)
                {
                    frmList.Formulars.Add(frmMaker.CreateFrmInfo(file));
                }

                // Saving the cache means later builds read this file instead of creating an
                // FrmInfo for every file again.
                frmList.SaveToFile(Path.Combine(dataPath, "FrmInstalled.xml"));

                return frmList;
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error);
                // Callers get null on any failure; the exception goes only to the shared
                // ErrorList.
                return null;
            }
        }

        private static List<FileInfo> LoadVorlagen(string dataPath)
        {
            var files = new List<FileInfo>();

            try
            {
                if (!Directory.Exists(dataPath))
                {
                    // A missing folder is created and an empty list is returned without scanning.
                    Directory.CreateDirectory(dataPath);
                    return files;
                }

                var di = new DirectoryInfo(dataPath);
                // All .frm files are added before all .pdf files, and subfolders are not searched.
                files.AddRange(di.GetFiles("*.frm", SearchOption.TopDirectoryOnly));
                files.AddRange(di.GetFiles("*.pdf", SearchOption.TopDirectoryOnly));

                return files;
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error);
                return files;
            }
        }
    }
}
