using System.IO;
using JALVORO.Engine.Helper;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.GZip;
using RalbeDor;
using WNGlobals;

namespace JALVORO.Engine
{
    /// <summary>
    /// Stores PDF findings the server received (task 22).
    /// </summary>
    public interface IDataModulTransferPdf
    {
        bool SaveBefundBlob(FileInfo fileInfo);
    }
}

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// PDF transfer of the server: received findings go to the blob database through the PDF data
    /// module; templates go to the devices as "_FRM.zip" files in LOG, which the devices unpack into
    /// their template folder.
    /// </summary>
    public class DataModulTransferPdf : DataModulBase, IDataModulTransferPdf
    {
        public DataModulTransferPdf(DbController cont) : base(cont)
        {
        }

        public bool SaveBefundBlob(FileInfo fileInfo)
        {
            return Ctrl.DataProvider.GetDataModul("DataModulPdf") is IParserFileHandler pdf && pdf.SaveBefundBlob(fileInfo, null);
        }

        /// <summary>
        /// Zips the named templates (all files of the PDF template folder when no list is given) once
        /// per selected device; files of the Word template folder go as "_RTF.zip".
        /// </summary>
        public bool TransferItems(FullSyncParams fullSyncParams)
        {
            var dir = new DirectoryInfo(DevInfo.Config.PdfVorlagenPath);
            var files = fullSyncParams.Files != null
                ? fullSyncParams.Files.Select(p => new FileInfo(Path.IsPathRooted(p) ? p : Path.Combine(dir.FullName, p))).Where(p => p.Exists).ToArray()
                : dir.GetFiles().Where(p => !p.Name.Equals("FrmInstalled.xml", StringComparison.InvariantCultureIgnoreCase)).ToArray();
            var wordDir = (DevInfo.Config as IPdfConfiguration)?.WordVorlagen;
            var suffix = !string.IsNullOrEmpty(wordDir) && files.Any() && Path.GetFullPath(wordDir).TrimEnd(Path.DirectorySeparatorChar) == files[0].DirectoryName ? "_RTF.zip" : "_FRM.zip";
            if (files.Length == 0 || fullSyncParams.SelectedClients.Length == 0)
            {
                fullSyncParams.Message = "Keine PDF-Vorlagen oder keine Geräte ausgewählt";
                fullSyncParams.MessageTyp = UnitTypeDefs.MessageTyp.Warning;
                return false;
            }
            var logDir = Path.Combine(DevInfo.Config.DataPath, "LOG");
            foreach (var client in fullSyncParams.SelectedClients)
            {
                if (!files.ZipToFile(Path.Combine(logDir, DataExchange.CreateLogfileName(true, client.Name) + suffix), false, UnitGlobals.GetZipKey()))
                {
                    fullSyncParams.Message = "PDF-Vorlagen konnten für " + client.Name + " nicht gepackt werden";
                    fullSyncParams.MessageTyp = UnitTypeDefs.MessageTyp.Error;
                    return false;
                }
            }
            fullSyncParams.Message = files.Length + " PDF-Vorlagen werden an " + string.Join(", ", fullSyncParams.SelectedClients.Select(p => p.Name)) + " gesendet";
            fullSyncParams.MessageTyp = UnitTypeDefs.MessageTyp.Information;
            return true;
        }
    }
}
