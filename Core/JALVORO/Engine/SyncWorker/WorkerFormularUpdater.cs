/*
 * Runs a whole form-template update inside the constructor. It fetches the PdfVorlagenHandler
 * module, downloads FrmList.xml, compares the local and FTP template lists, deletes local files
 * that newer entries replace, downloads newer and still-to-install files into the data path, and
 * resets the handler once if anything was downloaded. Without the handler module nothing happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DBLoader.PDF;
using MeldaVex.FtpService;
using BraneRa;
using LorleVel;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerFormularUpdater : CtrlBaseModul
    {
        private readonly string frmPath;
        private readonly IJalvoroFtpService ftpService;
        private readonly PdfVorlagenHandler pdfHandler;

        public WorkerFormularUpdater(ControllerBase cont, IJalvoroFtpService jalvoroFtpService, string dataPath) : base(cont)
        {
            frmPath = dataPath;
            ftpService = jalvoroFtpService;
            // The as cast gives null for a missing or differently typed module, and the
            // constructor then stops before any download.
            this.pdfHandler = Ctrl.DataProvider.GetDataModul("PdfVorlagenHandler") as PdfVorlagenHandler;
            if (this.pdfHandler == null)
                return;
            LoadFrmInfoFile();
            List<string> updList = this.GetUpdateableFiles(this.pdfHandler.Vorlagen, this.pdfHandler.FtpVorlagen);
            // doReset gathers both download branches, so Reset(false) runs at most once.
            bool doReset = false;
            if (updList != null && updList.Count > 0)
            {
                ftpService.DownloadFiles(updList.ToArray(), "FRM", frmPath);
                doReset = true;
            }
            // If FilesToInstall is null, the ?. comparison is false and the branch is skipped.
            if (this.pdfHandler.FilesToInstall?.Count > 0)
            {
                ftpService.DownloadFiles(this.pdfHandler.FilesToInstall.ToArray(), "FRM", frmPath);
                doReset = true;
            }
            if (doReset)
                this.pdfHandler.Reset(false);
        }

        private void LoadFrmInfoFile()
        {
            if (ftpService == null) return;

            ftpService.DownloadFile("FrmList.xml", "FRM", frmPath);
        }

        /// <summary>
        /// Returns the file names to download and, as a side effect, deletes local files named by
        /// FormerName entries.
        /// </summary>
        private List<string> GetUpdateableFiles(FrmList vorlagen, FrmList ftpVorlagen)
        {
            List<string> updList = new List<string>();
            List<string> delList = new List<string>();
            foreach (FrmInfo curInfo in ftpVorlagen.Formulars)
            {
                // A FormerName that matches a local template name, ignoring case under the current
                // culture, marks that old file for deletion.
                if (vorlagen.Formulars.Exists((FrmInfo p) => p.Name.Equals(curInfo.FormerName, StringComparison.CurrentCultureIgnoreCase)))
                    delList.Add(curInfo.FormerName);
                FrmInfo vInfo = vorlagen.Formulars.FirstOrDefault((FrmInfo f) => f.Name.Equals(curInfo.FileName, StringComparison.OrdinalIgnoreCase));
                // Updates need a local template with the same FileName, the version gate against
                // "4.2.2", and a higher FTP Version; e.g. local 3 and FTP 4 qualify, while equal
                // versions do not.
                if (vInfo != null && MhFunctions.GetVersionNumber("4.2.2") >= MhFunctions.GetVersionNumber(curInfo.AppVersion) && curInfo.Version > vInfo.Version)
                {
                    updList.Add(curInfo.FileName);
                    foreach (string curFileName in curInfo.FileNames)
                    {
                        // Companion files are added without duplicates.
                        if (!updList.Contains(curFileName))
                            updList.Add(curFileName);
                    }
                }
            }
            if (delList.Any())
            {
                foreach (string fileName in delList)
                {
                    // Each deletion has its own try, so one failure is logged as a Warning and the
                    // rest continue.
                    try
                    {
                        // A null frmPath resolves relative to the current directory.
                        string filePath = Path.Combine(frmPath ?? string.Empty, fileName);
                        // Names such as "..\x" resolve outside frmPath and are skipped rather than
                        // deleted.
                        if (IsInsideFolder(frmPath, filePath) && File.Exists(filePath))
                            File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
                    }
                }
            }
            return updList;
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator keeps "C:\Frm" from matching "C:\FrmOld\a".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
