using MAILTypes;
using BraneRa;
using MailKit.Net.Smtp;
using MimeKit;
using System.Linq;
using System.Net.Mail;

namespace MAILEngine
{
  public class MimeMailItem : ActractMailItem, IMailItem
  {
    private readonly System.Net.Mail.MailMessage mailItem;
    private System.Net.Mail.SmtpClient mailClient;
    public MimeMailItem(System.Net.Mail.SmtpClient mailClient, System.Net.Mail.MailMessage mailItem, string? sendedPath, IGrouping<string, PdfInfo> pdfGroup)
      : base(sendedPath, pdfGroup)
    {
      this.mailItem = mailItem;
      this.mailClient = mailClient;
    }

    public bool Send(bool showBeforeSend)
    {
      try
      {
        // The message is sent synchronously on the shared client opened by the handler. The PDFs
        // are moved only after a successful send, and a failed move is reported as false.
        mailClient.Send(this.mailItem);
        return MoveToSended();
      }
      catch (System.Exception ex)
      {
        // Any send failure is logged and reported as false, so the PDFs stay where they are.
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Danger, null!);
        return false;
      }
    }

    public void Display(bool modal)
    {
    }

  }
}
