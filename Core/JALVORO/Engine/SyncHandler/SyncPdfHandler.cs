/*
 * Moves PDF findings between devices as part of the sync cycle. On the server, task 22 passes each
 * PDF in the DAT folder to the DataTransferPdf module, provided the PdfBefunde licence is present.
 * On a non-PC device, task 23 finds findings whose blob file was written after their LastAccess,
 * serializes each file as XML into the LOG folder, and queues task 17. The list of recent findings
 * is written back even if the scan throws.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using LorleVel;
using QuaneNo.Records;
using RalbeDor;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncHandler;

public class SyncPdfHandler : SyncBase
{
    private readonly bool isLicencedPdf;
    private IDataModulTransferPdf dataPdf;

    public SyncPdfHandler(ControllerBase cont) : base(cont)
    {
        if (DevInfo.Config is IWinchimConfiguration config)
        {
            isLicencedPdf = config.IsLicenced("PdfBefunde", true, 1);
        }
        else
        {
            isLicencedPdf = false;
        }
    }

    /// <summary>
    /// Resolved once on first use. If the module is missing or of another type the value stays
    /// null, and the save below is skipped.
    /// </summary>
    protected IDataModulTransferPdf DataPdf => dataPdf ??= Ctrl.DataProvider.GetDataModul("DataTransferPdf") as IDataModulTransferPdf;

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        if (syncTask.TaskId == 22 && DevInfo.IsServer)
        {
            return ReadPcPdfFiles();
        }
        if (syncTask.TaskId == 23 && !DevInfo.Config.IsPc)
        {
            return ResendChangedPdfFiles(taskExecuter);
        }

        return false;
    }

    private bool ResendChangedPdfFiles(SyncTaskExecuter syncTaskExecuter)
    {
        void PrepareForSend(BefundChanges befund, FileInfo fi)
        {
            // An earlier export with the same name is deleted before the new one is written.
            string filename = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "1_" + DevInfo.Config.DeviceName + "_DAT_" + befund.Id + ".xml");
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            RecordBlobDaten blobDaten = new()
            {
                Id = befund.Id,
                Objekt = befund.Objekt,
                Datum = fi.LastWriteTime,
                Name = befund.Name,
                Filename = fi.Name,
                Extension = fi.Extension,
                Data = fi.FullName.SaveToByteArray()
            };
            XmlSerializer serializer = new(blobDaten.GetType());
            using StreamWriter dbWriter = new(filename);
            serializer.Serialize(dbWriter, blobDaten);
            // Stamping LastAccess with the file time keeps the same file from being exported again
            // on the next run, as long as the list is saved.
            befund.LastAccess = fi.LastWriteTime;
        }
        var befundChanges = HlpBefundListe.GetChangedBefunde(DevInfo.Config.DataPath);

        var lstNewBefunde = new System.Collections.Generic.List<BefundChanges>();
        try
        {
            var resendPdfToServer = false;
            foreach (var befund in befundChanges)
            {
                var fileInfo = BlobFileFinder.GetBlobfile(Path.Combine(DevInfo.Config.DataPath, "DAT"), befund.Id.ToString(), befund.Filename, befund.Name);
                if (fileInfo != null && fileInfo.Exists)
                {
                    var lastTime = fileInfo.LastWriteTime;
                    if (lastTime > befund.LastAccess)
                    {
                        PrepareForSend(befund, fileInfo);
                        resendPdfToServer = true;
                    }

                    // Only findings accessed within the last three hours go back into the saved
                    // list. Older ones, and those whose file is missing, drop out of it.
                    if (befund.LastAccess > DateTime.Now.AddHours(-3))
                    {
                        lstNewBefunde.Add(befund);
                    }
                }
            }

            // Task 17 is queued at most once per run, however many files were exported.
            if (resendPdfToServer)
            {
                syncTaskExecuter.AddSyncTask(new SyncTask(17));
            }
        }
        finally
        {
            // Runs in finally, so the trimmed list is saved even when an export fails part way.
            HlpBefundListe.WriteNewBefundList(DevInfo.Config.DataPath, lstNewBefunde);
        }

        return true;
    }

    private bool ReadPcPdfFiles()
    {
        if (!DevInfo.IsServer)
        {
            return true;
        }
        var dir = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "DAT"));
        var fi = dir.GetFiles("*.pdf");
        // Without the licence a status message is raised and none of the files is imported, yet
        // the task still reports true.
        if (!isLicencedPdf && fi.Length > 0)
        {
            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(6, "PDF-Befunde nicht freigeschaltet! - PDF-Datei wird NICHT importiert"));
            return true;
        }

        foreach (var f in fi)
        {
            // WorkDone is set once for each file found, even when DataPdf is null.
            SyncState.WorkDone = true;
            DataPdf?.SaveBefundBlob(f);
        }

        return true;
    }
}
