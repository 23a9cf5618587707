using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MailKit.Net.Smtp;
using MailKit.Security;
using MAILTypes;
using BraneRa;
using MimeKit;
using LorleVel;

namespace MAILEngine
{
    class MailKitHandler : AbstactMailHandler
    {
        private EmailSettings settings;

        private SmtpClient client;

        const int KO_TIMEOUT = 30000;
        const int KO_DEFAULT_SMPT_PORT = 465;
        const int KO_DEFAULT_TLS_PORT =587;

        public MailKitHandler(EmailSettings settings) : base(settings)
        {
            this.settings = settings;
        }


        protected override async Task<bool> OpenMailServer()
        {
            try
            {
                if (client == null) client = new SmtpClient();

                client.Timeout = KO_TIMEOUT;

                if (settings.DisableCertCheck)
                {
                    client.ServerCertificateValidationCallback = (s, c, h, e) => true;
                }

                if (settings.Ssl)
                    await client.ConnectAsync(settings.Server, settings.Port ?? KO_DEFAULT_SMPT_PORT, SecureSocketOptions.SslOnConnect);
                else
                    await client.ConnectAsync(settings.Server, settings.Port ?? KO_DEFAULT_TLS_PORT, SecureSocketOptions.StartTls);
                await client.AuthenticateAsync(settings.User, settings.Passwort);

                return true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex.Message);
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);

                return false;
            }
        }

        protected override void CloseMailServer()
        {
            if (client != null) 
            {
                client.Disconnect(true);
                client.Dispose();
                client = null;
            }
        }

        protected override IMailItem PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
        {
            try
            {
                MimeMessage mail = new MimeMessage();
                mail.From.Add(new MailboxAddress(settings.Absender, settings.Absender));

                bool o = false;
                BodyLoader.BodyType bt=BodyLoader.BodyType.NotAvailable;
                var bb = new BodyBuilder();

                foreach (PdfInfo pi in pdfGroup)
                {
                    if (!o)
                    {
                        try
                        {
                            mail.Subject = BodyLoader.GetSubjectText(settings.Subject, pi);
                        }
                        catch (Exception ex)
                        {
                            SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + ex.Message);
                            return null;
                        }

                        mail.To.Add(new MailboxAddress(pi.Name, Testmode ? settings.Absender : pi.Email));
                        o = true;
                    }

                    if (bt == BodyLoader.BodyType.NotAvailable)
                    {
                        try
                        {
                            bt = BodyLoader.GetBodyType(pi.Firma, pi.Ertragsgruppe);
                            if (bt == BodyLoader.BodyType.Html) 
                                bb.HtmlBody = BodyLoader.GetBodyText(pi);
                            else if (bt == BodyLoader.BodyType.Text) 
                                bb.TextBody = BodyLoader.GetBodyText(pi);
                            else
                                bb.TextBody = BodyLoader.GetBodyLine(settings.Body, pi);
                        }
                        catch (Exception ex)
                        {
                            SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + ex.Message);
                            return null;
                        }
                    }

                    bb.Attachments.Add(pi.FileInfo.FullName);
                }

                foreach (string attPath in settings.AdditionalAttachments)
                {
                    if (File.Exists(attPath)) { 
                        bb.Attachments.Add(attPath);
                    }
                }

                mail.Body = bb.ToMessageBody();

                if (!Testmode)
                {
                    foreach (string bcc in settings.GetBccAdressen())
                    {
                        mail.Bcc.Add(new MailboxAddress(bcc, bcc));
                    }
                }


                if (settings.Lesebestaetigung)
                {
                    // Benachrichtigung, wenn Mail gelesen wurde!
                    mail.Headers.Add("Disposition-Notification-To", settings.Absender);
                }

                var mailItem = new MailKitMailItem(client, mail, Testmode ? null : OutputPfad, pdfGroup);

                return mailItem;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex.Message);
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);

                return null;
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && client != null)
            {
                CloseMailServer();
                client?.Dispose();
                client = null;
            }
        }
    }
}
