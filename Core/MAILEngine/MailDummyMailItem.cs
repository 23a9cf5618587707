/*
 * A mail item whose Send does no mailing and only moves the group's PDFs to the sent folder,
 * returning true when every move worked. An exception is logged to ErrorList and gives false.
 */
using System;
using System.Linq;
using BraneRa;

namespace MAILEngine
{
    public class MailDummyMailItem : ActractMailItem, IMailItem
    {
        public MailDummyMailItem(string sendedPath, IGrouping<string, PdfInfo> pdfGroup)
            : base(sendedPath, pdfGroup)
        {
        }

        public bool Send(bool showBeforeSend)
        {
            try 
            { 
                return MoveToSended();
            }
            catch (Exception ex) 
            { 
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error); 
                return false;
            }
        }
    }
}
