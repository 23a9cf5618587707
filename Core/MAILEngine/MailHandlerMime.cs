/*
 * Builds a System.Net.Mail message from a group of PDFs and wraps it, together with a shared SMTP
 * client, in a MimeMailItem for later sending. OpenMailServer creates the client once and
 * reapplies credentials, SSL and timeout on every call. PrepareEmail must follow it, because it
 * hands the client to the item with a null-forgiving operator. CloseMailServer and Dispose release
 * the client and clear the field, so the next open builds a fresh one. Failures are recorded
 * through SetErrorMessage or the shared ErrorList, and reported as false or null rather than
 * thrown.
 */
using MAILTypes;
using BraneRa;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace MAILEngine
{
  internal class MailHandlerMime : AbstactMailHandler
  {
    /// <summary>
    /// SmtpClient.Timeout is in milliseconds and bounds each synchronous Send made through this
    /// client.
    /// </summary>
    private const int KO_TIMEOUT = 30000; // 30 Sekunden auf Antwort warten
    private EmailSettings settings;
    private System.Net.Mail.SmtpClient? client;

    public MailHandlerMime(EmailSettings settings)
      : base(settings)
    {
      this.settings = settings;
    }

    protected override Task<bool> OpenMailServer()
    {
      try
      {
        // An existing client is reused, and without a port the client's default port applies.
        if (client == null)
          client = settings.Port.HasValue ? new System.Net.Mail.SmtpClient(settings.Server, settings.Port.Value) : new System.Net.Mail.SmtpClient(settings.Server);

        // These settings are reapplied even to a reused client, so changed settings take effect on
        // the next open.
        client.Credentials = new NetworkCredential(settings.User, settings.Passwort);
        client.EnableSsl = settings.Ssl;
        client.Timeout = KO_TIMEOUT;
        return Task.FromResult(true);
      }
      catch (System.Exception ex)
      {
        SetErrorMessage(ex.Message);
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Danger, null!);
        return Task.FromResult(false);
      }
    }

    protected override void CloseMailServer()
    {
      if (client != null)
      {
        client.Dispose();
        client = null;
      }
    }

    protected override IMailItem? PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
    {
      try
      {
        System.Net.Mail.MailMessage mailItem = new System.Net.Mail.MailMessage();
        mailItem.From = new MailAddress(settings.Absender);
        // Only the first PDF supplies the subject and recipient, and every PDF in the group
        // becomes an attachment.
        bool first = true;
        BodyLoader.BodyType bodyType = BodyLoader.BodyType.NotAvailable;
        foreach (var pdf in pdfGroup)
        {
          if (first)
          {
            try
            {
              mailItem.Subject = BodyLoader.GetSubjectText(settings.Subject, pdf);
            }
            catch (System.Exception ex)
            {
              SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + ex.Message);
              return null;
            }
            // In test mode the mail goes back to the sender instead of the PDF's address.
            mailItem.To.Add(this.Testmode ? settings.Absender : pdf.Email);
            first = false;
          }

          // The body is chosen once. The fallback branch sets bodyType to Text so later PDFs skip
          // this block, and IsBodyHtml keeps its default of false there.
          if (bodyType == BodyLoader.BodyType.NotAvailable)
          {
            try
            {
              bodyType = BodyLoader.GetBodyType(pdf.Firma, pdf.Ertragsgruppe);
              if (bodyType == BodyLoader.BodyType.Html)
              {
                mailItem.Body = BodyLoader.GetBodyText(pdf);
                mailItem.IsBodyHtml = true;
              }
              else if (bodyType == BodyLoader.BodyType.Text)
              {
                mailItem.Body = BodyLoader.GetBodyText(pdf);
                mailItem.IsBodyHtml = false;
              }
              else
              {
                bodyType = BodyLoader.BodyType.Text;
                mailItem.Body = BodyLoader.GetBodyLine(settings.Body, pdf);
              }
            }
            catch (System.Exception ex)
            {
              SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + ex.Message);
              return null;
            }
          }

          mailItem.Attachments.Add(new Attachment(pdf.FileInfo.FullName));
        }

        // Reached only for an empty group, since any PDF either sets bodyType or returns null.
        if (bodyType == BodyLoader.BodyType.NotAvailable)
        {
          mailItem.Body = settings.Body;
        }

        // Additional attachments that do not exist on disk are skipped without an error.
        foreach (var file in settings.AdditionalAttachments)
        {
          if (System.IO.File.Exists(file))
          {
            mailItem.Attachments.Add(new Attachment(file));
          }
        }

        if (settings.Lesebestaetigung)
          mailItem.Headers.Add("Disposition-Notification-To", settings.Absender);

        // Bcc is left out in test mode so test mails reach only the sender.
        if (!Testmode)
        {
          foreach (var address in settings.GetBccAdressen())
            mailItem.Bcc.Add(new MailAddress(address));
        }

        // In test mode no output path is passed.
        return new MimeMailItem(client!, mailItem, Testmode ? null : base.OutputPfad, pdfGroup);
      }
      catch (System.Exception ex)
      {
        SetErrorMessage(ex.Message);
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Danger, null!);
        return null;
      }
    }

    /// <summary>
    /// Führt anwendungsspezische Aufgaben durch, die mit dem Freigeben, Zurückgeben oder Zurücksetzen von nicht verwalteten Ressourcen zusammenhängen.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        if (client != null)
        {
          CloseMailServer();
          this.client?.Dispose();
          this.client = null;
        }
      }
    }

  }
}
