/*
 * Wraps an Outlook mail object reached through dynamic COM calls. It sends the mail either
 * directly or after a modal display, and moves the PDFs through MoveToSended only once sending is
 * confirmed. A failed move is logged and returned as false even though the mail already left. The
 * COM object is released after every Send, so an instance supports a single Send.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MAILTypes;
using BraneRa;

namespace MAILEngine
{
  public class OutlookMailItem : ActractMailItem, IMailItem
  {
    private readonly dynamic mailItem;
    public OutlookMailItem(dynamic mailItem, string? sendedPath, IGrouping<string, PdfInfo> pdfGroup)
      : base(sendedPath, pdfGroup)
    {
      this.mailItem = mailItem;
    }

    public bool Send(bool showBeforeSend)
    {
      try
      {
        bool sent;
        if (showBeforeSend)
        {
          // The modal display blocks until the user closes the mail, so the outcome has to be read
          // afterwards.
          mailItem.Display(true);
          sent = WurdeGesendet();
        }
        else
        {
          mailItem.Send();
          sent = true;
        }

        if (sent && !MoveToSended())
        {
          SingletonProvider<ErrorList>.Instance.Add(
              new System.IO.IOException("PDF konnte nach dem Senden nicht in den GESENDET-Ordner verschoben werden."),
              DalnoNor.MessageStatus.Danger,
              null!);
          return false;
        }

        return sent;
      }
      catch (System.Exception ex)
      {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Danger, null!);
        return false;
      }
      finally
      {
        // Runs on success, failure and exception alike, which leaves mailItem unusable after this
        // call.
        System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
      }
    }

    /// <summary>
    /// Frägt das mailItem, ob die Mail gesendet wurde oder nicht, wertet die Rückgabe aus und zeigt überhaupt keine
    /// dialog an. Falls das mailItem kein Sent anbietet, wird eine MessageBox dargestellt.
    /// </summary>
    private bool WurdeGesendet()
    {
      try
      {
        // If Sent is missing or is not a bool, the access or cast throws and the user is asked
        // instead.
        return (bool)(dynamic)mailItem.Sent;
      }
      catch
      {
        return MessageBox.Show(
            "Der Sendestatus der Mail konnte nicht automatisch ermittelt werden.\n\nWurde die Mail ordnungsgemäß gesendet?",
            "Mailversand bestätigen",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes;
      }
    }
  }
}
