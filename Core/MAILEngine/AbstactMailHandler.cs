/*
 * Drives the mailing of PDF groups through a template method. Subclasses supply OpenMailServer,
 * PrepareEmail and CloseMailServer, and each public Send method calls them in that order: it opens
 * once, builds and sends one IMailItem per group, and closes in a finally block. A single PDF is
 * wrapped in a one-element grouping, so every path goes through PrepareEmail. The counters cntOk
 * and cntErr are reset at the start of each Send call and reported through OnMailProgress as
 * Start, Running and Finished events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MAILTypes;
using BraneRa;

namespace MAILEngine
{
    public abstract class AbstactMailHandler : IMailHandler, IDisposable
    {
        public event MailProgressEventHandler OnMailProgress;
        /// <summary>
        /// Raises OnMailProgress synchronously on the calling thread; with no subscribers nothing
        /// happens.
        /// </summary>
        public void InvokeMailProgress(MailProgressEventArgs e)
        {
            if (OnMailProgress != null)
                OnMailProgress(this, e);
        }

        private readonly BodyLoader bodyLoader;
        private readonly string outputPfad;
        private string errorMessage;
        private int cntOk;
        private int cntErr;


        protected BodyLoader BodyLoader { get { return bodyLoader; } }
        protected string OutputPfad { get { return outputPfad; } }

        public string ErrorMessage { get { return errorMessage; } }

        /// <summary>
        /// Mail vor dem Versenden noch anzeigen
        /// </summary>
        public bool ShowBeforeSend { get; set; }

        public bool Testmode { get; set; }
        public int CntOk { get { return cntOk; } }
        public int CntErr { get { return cntErr; } }

        protected void SetErrorMessage(string mess)
        {
            errorMessage = mess;
        }


        protected AbstactMailHandler(EmailSettings settings)
        {
            // Sent PDFs go to a per-day subfolder of PdfPfad\GESENDET named in yyyy.MM.dd form.
            // The date is taken once here, so a handler kept across midnight keeps the earlier
            // day's folder.
            outputPfad = Path.Combine(Path.Combine(settings.PdfPfad, "GESENDET"), DateTime.Today.ToString("yyyy.MM.dd"));
            // BodyLoader creates the CONFIG folder under PdfPfad if it is missing, so construction
            // already touches the file system.
            bodyLoader = new BodyLoader(settings);
        }

        public async Task<bool> SendPdf(PdfInfo pdf)
        {
            // cntErr starts at 1, so a failed connection leaves CntErr=1 and CntOk=0; only a
            // successful send flips them to 0 and 1.
            cntOk = 0;
            cntErr = 1;

            if (!await OpenMailServer()) return false;

            try
            {
                if (SendEmail(pdf))
                {
                    cntErr = 0;
                    cntOk = 1;
                    return true;
                }
                return false;
            }
            finally
            {
                CloseMailServer();
            }
        }


        public async Task<bool> SendGroupList(IEnumerable<IGrouping<string, PdfInfo>> groupedFiles, int cntAll, int cntOk)
        {
            cntErr = 1;
            // Inside this method the name cntOk means the parameter, which shadows the field. The
            // loop increments the parameter and the finally block copies it back, so CntOk ends as
            // the caller's starting count plus this run's successes.
            this.cntOk = cntOk;

            // The groups are materialized once because they are first counted and then enumerated.
            // An empty input returns true before any event is raised or any connection is opened.
            var objektGroups = groupedFiles as IList<IGrouping<string, PdfInfo>> ?? groupedFiles.ToList();
            if (objektGroups.Count() == 0) return true;

            InvokeMailProgress(
                new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Start, cntAll, 0, 0));

            // On connect failure a Finished event reports the field cntErr=1 and nothing is sent.
            if (!await OpenMailServer())
            {
                InvokeMailProgress(
                    new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, cntAll, cntOk, cntErr));
                return false;
            }

            try
            {
                // From here on cntErr counts failed mails, not groups.
                cntErr = 0;

                foreach (IGrouping<string, PdfInfo> pdfGroup in objektGroups)
                {
                    bool extraSend = false;
                    // A group with several PDFs whose first entry has JedeRechnungExtra set is
                    // sent as one mail per PDF, so three PDFs give three mails and add up to 3 to
                    // the counters. Any other group, including every single-PDF group, goes out as
                    // one mail holding all its PDFs.
                    if (pdfGroup.Count() > 1)
                    {
                        PdfInfo first = pdfGroup.FirstOrDefault();
                        if (first != null && first.JedeRechnungExtra)
                        {
                            extraSend = true;
                            foreach (PdfInfo pi in pdfGroup)
                            {
                                if (SendEmail(pi))
                                    cntOk++;
                                else
                                    cntErr++;
                            }
                        }
                    }
                    if (!extraSend)
                    {
                        IMailItem mess = PrepareEmail(pdfGroup);
                        // A null item means PrepareEmail failed; it is counted as an error, the
                        // same as a failed Send.
                        if (mess != null && mess.Send(ShowBeforeSend))
                            cntOk++;
                        else
                            cntErr++;
                    }

                    // One Running event is raised per group, with Max set to the caller's cntAll
                    // rather than a count of groups or mails.
                    InvokeMailProgress(
                        new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Running, cntAll, cntOk, cntErr));
                }
            }
            finally
            {
                // CloseMailServer runs before the Finished event even if a send throws, so the
                // connection is released first.
                CloseMailServer();
                this.cntOk = cntOk;
                InvokeMailProgress(
                    new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, cntAll, cntOk, cntErr));
            }
            return true;
        }

        /// <summary>
        /// Follows the same flow as SendGroupList for one group, with Max fixed to 1.
        /// JedeRechnungExtra is not checked here, so all PDFs go into one mail.
        /// </summary>
        public async Task<bool> SendGroup(IGrouping<string, PdfInfo> groupedFiles)
        {
            cntOk = 0;
            cntErr = 1;

            InvokeMailProgress(
                new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Start, 1, 0, 0));

            if (!await OpenMailServer())
            {
                InvokeMailProgress(
                    new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, 1, cntOk, cntErr));
                return false;
            }

            try
            {
                cntErr = 0;

                IMailItem mess= PrepareEmail(groupedFiles);
                if (mess != null && mess.Send(ShowBeforeSend))
                    cntOk++;
                else
                    cntErr++;

                InvokeMailProgress(
                    new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Running, 1, cntOk, cntErr));
            }
            finally
            {
                CloseMailServer();
                InvokeMailProgress(
                    new MailProgressEventArgs(MailProgressEventArgs.ProgressState.Finished, 1, cntOk, cntErr));
            }
            return true;
        }

        protected abstract IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup);
        protected abstract Task<bool> OpenMailServer();
        protected abstract void CloseMailServer();



        /// <summary>
        /// Builds a one-element grouping keyed by the PDF's Objekt, so a single PDF can pass
        /// through PrepareEmail.
        /// </summary>
        private IGrouping<string, PdfInfo> MakeGroup(PdfInfo pdfInfo)
        {
            List<PdfInfo> listPdfInfo = new List<PdfInfo> { pdfInfo };
            return listPdfInfo.GroupBy(p => p.Objekt).FirstOrDefault();
        }

        private bool SendEmail(PdfInfo pdfInfo)
        {
            IMailItem mess = PrepareEmail(MakeGroup(pdfInfo));
            if (mess != null && mess.Send(ShowBeforeSend))
                return true;
            return false;
        }



        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~AbstactMailHandler()
        {
            Dispose(false);
        }

        /// <summary>
        /// Empty in the base class; subclasses release their connection here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
