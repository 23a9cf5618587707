/*
 * Collects invoice PDFs from the data folders, groups the unsent ones by property and sends them
 * through a mail handler chosen from the email settings. The constructor loads the PDF list,
 * creates the handler and restores extra attachments stored in the settings. The UI selects an
 * item or group first, and SendSingle, OpenMail and Delete then act on that selection.
 * SendAllAsync sends every unsent group in timed batches. Progress events from the handler update
 * the shared counters and are passed on to the controller as change notifications.
 */
using MAILTypes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleVel;
using System.Threading.Tasks;
using BraneRa;

namespace MAILEngine
{
    public class ModulMailSender: IPdfHolder, IDisposable
    {
        #region Felder

        private const bool USE_DUMMY_MAILHANDLER = false;

        /// <summary>
        /// Null when the controller passed to the constructor does not implement IMailController;
        /// every later method dereferences it without a check.
        /// </summary>
        private readonly IMailController controller;
        /// <summary>
        /// Replaced by PrepareMailHandler and null when the configured mail type has neither an
        /// Outlook nor a MailKit handler.
        /// </summary>
        private IMailHandler mailHandler;

        private int cntOk = 0;
        private int cntErr = 0;
        private int cntAll = 0;
        /// <summary>
        /// Holds both the PDFs in ERSTELLT and those already moved to today's GESENDET folder; the
        /// Gesendet flag of each PdfInfo tells them apart.
        /// </summary>
        private readonly List<PdfInfo> pdfList;
        private IFtpItem currentItem;
        /// <summary>
        /// When set, a send or delete acts on the whole group instead of only on currentItem.
        /// </summary>
        private IGrouping<string, PdfInfo> currentGroup;
        private string errorMessage;
        private readonly List<FileInfo> additionalAttachments;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor, lädt Datenbasis
        /// </summary>
        public ModulMailSender(ControllerBase cont)
        {
            controller = cont as IMailController;

            pdfList = new List<PdfInfo>();
            additionalAttachments = new List<FileInfo>();

            // InitCollection
            LoadPdfList();
            // PrepareMailHandler must run before any send; LoadAttachments runs last so its change
            // notification goes out after the list and the handler are ready.
            PrepareMailHandler();
            LoadAttachments();
        }
        #endregion

        #region Öffentliche Methoden


        /// <summary>
        /// Rechnungen versenden
        /// </summary>
        public async Task SendAllAsync()
        {
            // The preview is always told to close, but the one-second wait only happens when it
            // was open beforehand.
            var previewopen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange(ControllerNotificationType.eClosePreview);
            if (previewopen)
                await Task.Delay(1000);


            ErrorList errorlogger = SingletonProvider<ErrorList>.Instance;

            try
            {
                // Counters are reset here, and the progress events from the handler then raise
                // cntOk and cntErr while the batches are sent.
                cntAll = 0;
                cntOk = 0;
                cntErr = 0;
                errorMessage = "Kein Mailhandler definiert";

                if (mailHandler != null)
                {
                    errorMessage = "Mailversand läuft!";
                    mailHandler.ShowBeforeSend = false;
                    mailHandler.Testmode = false;

                    var limitProp = controller.Configuration.Settings.GetProperty("ProviderLimit");

                    // A setting that is missing, not numeric or zero falls back to 300 mails per
                    // batch.
                    if (!int.TryParse(limitProp?.ToString(), out int limit))
                    {
                        limit = 300;
                    }
                    
                    if (limit == 0)
                    {
                        limit = 300;                        
                    }

                    var minutenProp = controller.Configuration.Settings.GetProperty("MinutenLimit");

                    // Missing, non-numeric or zero values fall back to a five-minute pause between
                    // batches.
                    if (!int.TryParse(minutenProp?.ToString(), out int minuten))
                    {
                        minuten = 5;
                    }

                    if (minuten == 0)
                    {
                        minuten = 5;
                    }

                    IEnumerable<IGrouping<string, PdfInfo>> enumerable = GetErstelltList();
                    // The lazy grouping is materialised once, so Skip/Take slice one fixed list
                    // and do not regroup pdfList for every batch.
                    var objektFiles = enumerable as IList<IGrouping<string, PdfInfo>> ?? enumerable.ToList();
                    cntAll = objektFiles.Count();

                    // Example: 650 groups with limit 300 gives Ceiling(2.17) = 3 batches of 300,
                    // 300 and 50 groups.
                    var batches = (int) Math.Ceiling(cntAll / (double) limit);
                    for (var i = 0; i < batches; i++)
                    {
                        var currentList = objektFiles.Skip(i * limit).Take(limit).ToList();


                        await mailHandler.SendGroupList(currentList, cntAll, cntOk);
                        errorMessage = mailHandler.ErrorMessage;

                        // The pause is only taken between batches; after the last batch the method
                        // returns without waiting.
                        if (i < batches-1)
                        {
                            mailHandler.InvokeMailProgress(new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Waiting, cntAll, cntOk, cntErr));
                            await Task.Delay(TimeSpan.FromMinutes(minuten));
                        }

                    }
                }

                // Sent only when the batch loop finishes without throwing; on an exception the
                // error goes to the list instead, and the list is saved to file in both cases.
                controller.InvokeNotifyChange(ControllerNotificationType.eFileListChanged);
            }
            catch (Exception e)
            {
                errorlogger.Add(e, DalnoNor.MessageStatus.eError);
            }

            errorlogger.SaveToFile();

        }

        /// <summary>
        /// Rechnung senden
        /// </summary>
        public async Task<bool> SendSingle(bool test)
        {
            var previewopen = controller.PreviewIsOpen;
            controller.InvokeNotifyChange(ControllerNotificationType.eClosePreview);
            if (previewopen)
                await Task.Delay(1000);

            // Sending without display; when no handler exists or no PdfInfo is selected, this
            // returns false.
            var erg = await SendCurrentPdf(test, false);
            controller.InvokeNotifyChange(ControllerNotificationType.eFileListChanged);

            return erg;
        }

        #endregion

        #region Version 2 - MailKit / Outlook COM

        public int CntOk => cntOk;

        public int CntErr => cntErr;

        public int CntAll => cntAll;

        public IFtpItem CurrentItem => currentItem;

        public string ErrorMessage => errorMessage;


        public void PrepareMailHandler()
        {
            // When the settings are not EmailSettings, the current handler and its subscription
            // are left unchanged.
            if (!(controller.Configuration.Settings is EmailSettings settings))
                return;

            // The handler being replaced is unsubscribed first, so its events no longer update
            // this object's counters.
            if (mailHandler != null)
                mailHandler.OnMailProgress -= mailHandler_OnMailProgress;

            if (settings.Typ == EmailTyp.Outlook)
                mailHandler = new MailHandlerOutlook(settings);
            else if (settings.Typ == EmailTyp.Mime)
                mailHandler = new MailKitHandler(settings);            
            else
                mailHandler = null;

            if (mailHandler != null)
                mailHandler.OnMailProgress += mailHandler_OnMailProgress;
        }

        public List<FileInfo> AdditionalAttachments => additionalAttachments;

        public void AddAttachment(FileInfo fileinfo)
        {
            AdditionalAttachments.Add(fileinfo);
            // The new file is passed with the notification, and the list is then written back to
            // the settings.
            controller.InvokeNotifyChange(ControllerNotificationType.eAdditionalAttachmentsChanged, fileinfo);
            ChangeSettings();
        }

        public void DeleteAttachment(FileInfo fileInfo)
        {            
            AdditionalAttachments.Remove(fileInfo);
            controller.InvokeNotifyChange(ControllerNotificationType.eAdditionalAttachmentsChanged, null);
            ChangeSettings();
        }

        /// <summary>
        /// Rebuilds the stored attachment list from the in-memory list as full paths and saves the
        /// settings, so the two stay in the same order and content.
        /// </summary>
        private void ChangeSettings()
        {
            if (!(controller.Configuration.Settings is EmailSettings settings))
                return;

            settings.AdditionalAttachments.Clear();
            foreach (FileInfo fileInfo in AdditionalAttachments)
                settings.AdditionalAttachments.Add(fileInfo.FullName);
            settings.StoreSettings();
        }


        private void LoadAttachments()
        {
            if (!(controller.Configuration.Settings is EmailSettings settings) || settings.AdditionalAttachments == null)
                return;

            foreach (String path in settings.AdditionalAttachments)
            {
                var fi = new FileInfo(path);
                // Stored paths whose file no longer exists are dropped from the list, but they
                // stay in the settings until the next ChangeSettings.
                if (fi.Exists)
                    AdditionalAttachments.Add(fi);
            }

            controller.InvokeNotifyChange(ControllerNotificationType.eAdditionalAttachmentsChanged, null);
        }


        /// <summary>
        /// PDFListe aktuell laden
        /// </summary>
        private void LoadPdfList()
        {
            // Clearing first means a reload after Delete drops PDFs that no longer exist on disk.
            pdfList.Clear();

            // Erstellt
            var dirInfo = new DirectoryInfo(Path.Combine(controller.Configuration.DataPath, "ERSTELLT"));

            foreach (FileInfo fileInfo in dirInfo.GetFiles("*.pdf"))
            {
                var pdfInfo = new PdfInfo(fileInfo);
                pdfList.Add(pdfInfo);
            }

            // Gesendet
            var outputPfad = Path.Combine(Path.Combine(controller.Configuration.DataPath, "GESENDET"), DateTime.Today.ToString("yyyy.MM.dd"));
            if (!Directory.Exists(outputPfad)) return;

            dirInfo = new DirectoryInfo(outputPfad);

            foreach (FileInfo fileInfo in dirInfo.GetFiles("*.pdf"))
            {
                var pdfInfo = new PdfInfo(fileInfo);
                pdfList.Add(pdfInfo);
            }
        }

        public IEnumerable<IGrouping<string, PdfInfo>> GetErstelltList()
        {
            // Evaluated lazily, so it reflects pdfList at the time it is enumerated; each group
            // key is the property part of the file name.
            return pdfList.Where(p => p.Gesendet == false).GroupBy(p => p.Objekt);
        }

        public IOrderedEnumerable<PdfInfo> GetGesendetList()
        {
            return pdfList.Where(p => p.Gesendet == true).OrderBy(p => p.Objekt);
        }


        public void SetSelectedItem(bool gesendet, object item)
        {
            if (gesendet)
                currentItem = item as PdfInfo;
            else
                currentItem = item as PdfInfo;

            controller.InvokeNotifyChange(ControllerNotificationType.eFileSelectedChanged, currentItem);
        }

        public void SetSelectedGroup(bool gesendet, object item)
        {
            // A value that is not such a grouping sets currentGroup to null, and later sends and
            // deletes then use only currentItem.
            currentGroup = item as IGrouping<string, PdfInfo>;
        }

        private async Task<bool> SendCurrentPdf(bool test, bool display)
        {
            if (mailHandler == null)
            {
                errorMessage = "Mailserver wurde noch nicht konfiguriert.";
                return false;
            }

            mailHandler.ShowBeforeSend = display;
            mailHandler.Testmode = test;

            // A single send always counts as one, even when a whole group is sent.
            cntAll = 1;

            if (!(currentItem is PdfInfo pinfo))
                return false;

            bool gesendet;
            // JedeRechnungExtra is read from the selected PDF and loads its metadata; when it is
            // set, every PDF of the group goes out as its own mail, and the result is that of the
            // last one.
            if (pinfo.JedeRechnungExtra && currentGroup != null)
            {
                gesendet = false;
                foreach (PdfInfo pdfInfo in currentGroup)
                    gesendet = await mailHandler.SendPdf(pdfInfo);
            }
            else
            {
                gesendet = currentGroup != null ? await mailHandler.SendGroup(currentGroup) : await mailHandler.SendPdf(pinfo);
            }

            // The handler's counters are copied here, as a single send does not reset them first.
            cntOk = mailHandler.CntOk;
            cntErr = mailHandler.CntErr;
            errorMessage = mailHandler.ErrorMessage;

            controller.InvokeNotifyChange(ControllerNotificationType.eFileListChanged);

            return gesendet;
            
        }

        public void OpenMail()
        {
            SendCurrentPdf(false, true);
        }

        public void Delete(bool withObjekt)
        {
            if (currentGroup != null)
            {
                foreach (PdfInfo pdfInfo in currentGroup)
                    pdfInfo.FileInfo.Delete();
            }
            else
            {
                // Used only when no group is selected; with nothing selected nothing is deleted,
                // but the list is still reloaded.
                CurrentItem?.FileInfo.Delete();
            }
            LoadPdfList();

            controller.InvokeNotifyChange(ControllerNotificationType.eFileListChanged);
        }

        private void mailHandler_OnMailProgress(object sender, MailProgressEventArgs e)
        {
            cntErr = e.CntErr;
            cntOk = e.CntOk;

            // Progress states are passed on as numbers: Start 0, Running 1, Finished 2, Waiting 3.
            if (e.State == MailProgressEventArgs.ProgressState.Start)
                controller.InvokeNotifyChange(ControllerNotificationType.eMailProcessChanged, 0);
            else if (e.State == MailProgressEventArgs.ProgressState.Running)
                controller.InvokeNotifyChange(ControllerNotificationType.eMailProcessChanged, 1);
            else if (e.State == MailProgressEventArgs.ProgressState.Finished)
                controller.InvokeNotifyChange(ControllerNotificationType.eMailProcessChanged, 2);
            else if (e.State == MailProgressEventArgs.ProgressState.Waiting)
                controller.InvokeNotifyChange(ControllerNotificationType.eMailProcessChanged, 3);

        }
        #endregion

        #region IDisposable Member

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~ModulMailSender()
        {
            Dispose(false);
        }

        /// <summary>
        /// eigene Dispose-Methode
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the handler; the finalizer path does not touch it,
            // since it is a managed object.
            if (disposing && mailHandler != null)
            {
                mailHandler.Dispose();
                mailHandler = null;
            }
        }

        #endregion
    }
}
