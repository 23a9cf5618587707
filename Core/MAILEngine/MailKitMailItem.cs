/*
 * Sends one prepared MimeMessage over the SmtpClient it was given, then moves the group's PDFs to
 * the sent folder. The client belongs to the handler, so Send only works while the handler's
 * connection is open.
 */
using System;
using System.Linq;
using MailKit.Net.Smtp;
using BraneRa;
using MimeKit;

namespace MAILEngine
{
    public class MailKitMailItem : ActractMailItem, IMailItem
    {
        private readonly MimeMessage mailItem;
        private SmtpClient mailClient;

        public MailKitMailItem(SmtpClient mailClient, MimeMessage mailItem, string sendedPath, IGrouping<string, PdfInfo> pdfGroup)
            : base(sendedPath, pdfGroup)
        {
            this.mailItem = mailItem;
            this.mailClient = mailClient;
        }

       

        public bool Send(bool showBeforeSend)
        {
            try
            {
                mailClient.Send(mailItem);
                // If the move fails, the mail has already gone out, yet false is returned and the
                // group is counted as an error; an ErrorList entry records the failed move.
                if (!MoveToSended())
                {
                    SingletonProvider<ErrorList>.Instance.Add(new System.IO.IOException("PDF konnte nach dem Senden nicht in den GESENDET-Ordner verschoben werden."), DalnoNor.MessageStatus.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
                return false;
            }
        }

        public void Display(bool modal)
        {
        }
    }
}
