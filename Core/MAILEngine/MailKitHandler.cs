/*
 * Sends PDF groups as SMTP mails with MailKit and MimeKit. OpenMailServer connects and
 * authenticates one SmtpClient. PrepareEmail builds a MimeMessage per group, with subject,
 * recipient and body from BodyLoader and the PDFs as attachments, and wraps it in a
 * MailKitMailItem that shares the client. CloseMailServer disconnects and drops that client, so
 * every item must be sent before the base class closes the server.
 */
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

        /// <summary>
        /// Timeout in milliseconds, that is 30 seconds, for client operations.
        /// </summary>
        const int KO_TIMEOUT = 30000;
        const int KO_DEFAULT_SMTP_PORT = 465;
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

                // With DisableCertCheck set, the callback accepts every server certificate.
                if (settings.DisableCertCheck)
                {
                    client.ServerCertificateValidationCallback = (s, c, h, e) => true;
                }

                // With Ssl set, TLS is used from the start on default port 465; otherwise STARTTLS
                // is used on default port 587. A configured Port overrides both defaults.
                if (settings.Ssl)
                    await client.ConnectAsync(settings.Server, settings.Port ?? KO_DEFAULT_SMTP_PORT, SecureSocketOptions.SslOnConnect);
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
            // Disconnect(true) sends QUIT first; the client is then disposed and set to null, so
            // the next OpenMailServer builds a new one.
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

                bool isEmailset = false;
                BodyLoader.BodyType bodyType=BodyLoader.BodyType.NotAvailable;
                var bodyBuilder = new BodyBuilder();

                foreach (PdfInfo pi in pdfGroup)
                {
                    // Subject and recipient come from the first PDF of the group only. In Testmode
                    // the mail goes to the sender address instead of the PDF's Email.
                    if (!isEmailset)
                    {
                        try
                        {
                            mail.Subject = BodyLoader.GetSubjectText(settings.Subject, pi);
                        }
                        catch (Exception ex)
                        {
                            SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + ex.Message);
                            // Subject and body failures set ErrorMessage and return null without
                            // adding an ErrorList entry.
                            return null;
                        }

                        mail.To.Add(new MailboxAddress(pi.Name, Testmode ? settings.Absender : pi.Email));
                        isEmailset = true;
                    }

                    // The template is looked up by Firma and Ertragsgruppe. A .txt template fills
                    // the text body and any other found file fills the HTML body; without a
                    // template, the settings Body is rendered with placeholders.
                    if (bodyType == BodyLoader.BodyType.NotAvailable)
                    {
                        try
                        {
                            bodyType = BodyLoader.GetBodyType(pi.Firma, pi.Ertragsgruppe);
                            if (bodyType == BodyLoader.BodyType.Html) 
                                bodyBuilder.HtmlBody = BodyLoader.GetBodyText(pi);
                            else if (bodyType == BodyLoader.BodyType.Text) 
                                bodyBuilder.TextBody = BodyLoader.GetBodyText(pi);
                            else
                                bodyBuilder.TextBody = BodyLoader.GetBodyLine(settings.Body, pi);
                        }
                        catch (Exception ex)
                        {
                            SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + ex.Message);
                            return null;
                        }
                    }

                    bodyBuilder.Attachments.Add(pi.FileInfo.FullName);
                }

                foreach (string attPath in settings.AdditionalAttachments)
                {
                    // Extra attachments from the settings are added only if the file exists;
                    // missing ones are skipped silently.
                    if (File.Exists(attPath)) { 
                        bodyBuilder.Attachments.Add(attPath);
                    }
                }

                mail.Body = bodyBuilder.ToMessageBody();

                if (!Testmode)
                {
                    // Bcc copies are left out in Testmode, so test mails reach only the sender.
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

                // In Testmode a null sent path keeps the PDFs in place after sending.
                return new MailKitMailItem(client, mail, Testmode ? null : OutputPfad, pdfGroup);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex.Message);
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);

                return null;
            }
        }



        /// <summary>
        /// Closes and releases the client only on an explicit Dispose, not from the finalizer.
        /// </summary>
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
