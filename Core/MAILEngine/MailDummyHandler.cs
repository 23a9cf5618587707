/*
 * A mail handler with no server: opening always succeeds and closing does nothing. Each prepared
 * item only moves the group's PDFs to the sent folder, so the send flow runs without mailing
 * anything. In Testmode the sent path is null and the files stay where they are.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MAILTypes;
using BraneRa;
using LorleVel;

namespace MAILEngine
{
    class MailDummyHandler : AbstactMailHandler
    {
        private EmailSettings settings;

        public MailDummyHandler(EmailSettings settings) : base(settings)
        {
            this.settings = settings;
        }


        protected override Task<bool> OpenMailServer()
        {
            return Task.FromResult(true);
        }

        protected override void CloseMailServer()
        {
            
        }

        protected override IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
        {
            try
            {
                return new MailDummyMailItem(Testmode ? null : OutputPfad, pdfGroup);
            }
            catch (Exception ex)
            {
                // The error is stored in ErrorMessage and logged; returning null makes the caller
                // count the group as failed.
                SetErrorMessage(ex.Message);
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
                return null;
            }
        }
    }
}
