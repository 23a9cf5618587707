using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MAILTypes;
using LorleVel;
using System.Threading.Tasks;
using MimeKit;
using MimeKit.Cryptography;
using MailKit.Net.Smtp;
using MailKit.Net.Pop3;
using MailKit.Security;
using MailKit;

namespace MAILEngine
{
    /// <summary>
    /// Implemented by MailHandlerOutlook and MailKitHandler. ModulMailSender copies CntOk, CntErr
    /// and ErrorMessage from it after each send.
    /// </summary>
    public interface IMailHandler: IDisposable
    {
        String ErrorMessage { get; }

        /// <summary>
        /// Zeigen oder verschicken?
        /// </summary>
        Boolean ShowBeforeSend { get; set; }

        /// <summary>
        /// an Gmx testmail verschicken?
        /// </summary>
        Boolean Testmode { get; set; }

        int CntOk { get; }
        int CntErr { get; }

        #region Tasks

        /// <summary>
        /// verschickt eine Pdf Rechnung
        /// </summary>
        /// <param name="pdf">die zu verschickende Datei, diese wird via Einstellungen in alle relevanten Dateien konvertiert</param>
        Task<Boolean> SendPdf(PdfInfo pdf);


        /// <summary>
        /// Verschickt mehrere Mails, bei Single-Objekten ohne Count-Variablen, bei Multi-Objekten mit Count Varablen
        /// </summary>
        /// <param name="objektFiles">Liste von allen Pdfinfos für die versendet werden soll</param>
        Task<Boolean> SendGroup(IGrouping<String, PdfInfo> objektFiles);

        /// <summary>
        /// Verschicke eine große Menge an Mails
        /// </summary>
        Task<Boolean> SendGroupList(IEnumerable<IGrouping<String, PdfInfo>> objektFiles, int cntAll, int cntOk);

        /// <summary>
        /// ModulMailSender calls this to report the Waiting state between batches.
        /// </summary>
        void InvokeMailProgress(MailProgressEventArgs e);
        #endregion

        #region Events
        /// <summary>
        /// ModulMailSender subscribes to keep its counters current and to notify the UI.
        /// </summary>
        event MailProgressEventHandler OnMailProgress;
        #endregion
    }

    public interface IMailItem
    {
        bool Send(Boolean showBeforeSend);        
    }

    public delegate void MailProgressEventHandler(object sender, MailProgressEventArgs e);

}
