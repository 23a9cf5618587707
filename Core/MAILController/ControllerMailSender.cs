/*
 * Carries out the mail program's action ids for the PDF mail sender, the DMS upload and the
 * support upload. The synchronous handler covers selections, settings, previews, deletion and the
 * FTP sends. The three mail sends are passed on to the asynchronous handler, which awaits the mail
 * handler and reports failures. Results are shown through DisplayMessage, where the FTP sends
 * compare sent and total counts and the mail sends check the handler's error count. The mail and
 * DMS handlers are created in the constructor; the support handler is created on first access.
 * Dispose releases all three handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BraneRa;
using LorleVel;
using LorleVel.MVC;
using MAILEngine;
using MAILTypes;
using static LorleVel.UnitTypeDefs;

namespace MAILController;

/// <summary>
/// Controller of the MAIL program: holds the PDF mail sender (ERSTELLT/GESENDET), the DMS upload and the support
/// upload, and carries out the action ids of UnitMailDefs. The adapter has no database.
/// </summary>
public class ControllerMailSender : ControllerBase, IMailController, IDisposable
{
    private ModulMailSender mailHandler;
    private DmsHandler dms;
    /// <summary>
    /// Null until the Support property first creates it.
    /// </summary>
    private SupportHandler support;

    public ControllerMailSender(IPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
    {
        // Both handlers receive this controller, through which they can reach the configuration
        // and raise notifications.
        mailHandler = new ModulMailSender(this);
        dms = new DmsHandler(this);
    }

    /// <summary>PDFs of ERSTELLT and today's GESENDET, the current selection and the extra attachments.</summary>
    public ModulMailSender MailHandler => mailHandler;

    /// <summary>PDFs of DMS\ERSTELLT for the DMS upload.</summary>
    public DmsHandler Dms => dms;

    /// <summary>Files of SUPPORT\ERSTELLT for the support upload; its folders are made on first use.</summary>
    public SupportHandler Support => support ??= new SupportHandler(this);

    public bool PreviewIsOpen { get; set; }

    public IConfiguration Configuration => PlattformAdapter.Configuration;

    public void RunApplication() => ViewGenerator.RunApplication(null);

    /// <summary>
    /// Returns true when the action was handled, and false for unknown ids, a cancelled dialog or a
    /// declined question.
    /// </summary>
    protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
    {
        switch (actionId)
        {
            case UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED:
                mailHandler.SetSelectedItem(false, actionParam);
                return true;
            case UnitMailDefs.MAIL_SELECTION_GESENDET_CHANGED:
                mailHandler.SetSelectedItem(true, actionParam);
                return true;
            case UnitMailDefs.MAIL_SELECTION_GROUP_CHANGED:
                mailHandler.SetSelectedGroup(false, actionParam);
                return true;
            case UnitMailDefs.MAIL_SETTINGS_CHANGED:
                Configuration.Settings.StoreSettings();
                mailHandler.PrepareMailHandler();
                return true;
            case UnitMailDefs.MAIL_OPEN_CONFIG:
                // The short-circuiting && stores the settings and prepares the handler only when a
                // view exists and the dialog was confirmed.
                using (var view = ViewGenerator.CreateView(this, UnitMailDefs.MAIL_OPEN_CONFIG))
                    return view != null && view.ShowDlg() && HandleAction(UnitMailDefs.MAIL_SETTINGS_CHANGED);
            case UnitMailDefs.MAIL_SEND_SINGLE:
            case UnitMailDefs.MAIL_SEND_ALL:
            case UnitMailDefs.MAIL_SEND_TEST:
                // Sending runs asynchronously; the caller does not wait for it here.
                _ = InternalHandleActionAsync(actionId, actionParam);
                return true;
            case UnitMailDefs.MAIL_PREVIEW:
            case UnitMailDefs.MAIL_DMSPREVIEW:
                // This is the id mapped to eClosePreview, so an open preview is told to close
                // before the new one is shown.
                InvokeNotifyChange(UnitMailDefs.MAIL_BEFORE_SEND, null);
                ViewGenerator.CreateView(this, actionId)?.Show();
                return true;
            case UnitMailDefs.MAIL_BEFORE_SEND:
                InvokeNotifyChange(UnitMailDefs.MAIL_BEFORE_SEND, actionParam);
                return true;
            case UnitMailDefs.MAIL_OPEN:
                mailHandler.OpenMail();
                return true;
            case UnitMailDefs.MAIL_DELETE:
                // Stops without a question when nothing is selected; a "No" answer also returns
                // false.
                if (mailHandler.CurrentItem == null || !DisplayMessage("Sollen die ausgewählten PDF-Dateien gelöscht werden?", "Löschen", MessageTyp.YesNo))
                    return false;
                // The pattern passes true only for a boxed true; any other parameter, null
                // included, passes false.
                mailHandler.Delete(actionParam is true);
                return true;
            case UnitMailDefs.MAIL_SEND_SINGLE_FTP:
                // A single DMS send counts as 1 of 1 on success and 0 of 1 on failure.
                return ReportFtp(dms.SendSingle() ? 1 : 0, 1);
            case UnitMailDefs.MAIL_SEND_ALL_FTP:
                return ReportFtp(dms.SendAll(), dms.CntAll);
            case UnitMailDefs.MAIL_SEND_SUPPORT_FTP:
                return ReportFtp(Support.SendAll(), Support.CntAll);
            case UnitMailDefs.MAIL_DELETE_FTP:
                if (dms.CurrentItem == null || !DisplayMessage("Soll die Datei " + dms.CurrentItem.FileInfo.Name + " gelöscht werden?", "Löschen", MessageTyp.YesNo))
                    return false;
                dms.Delete(dms.CurrentItem);
                return true;
            case UnitMailDefs.MAIL_SELECTION_FTP_CHANGED:
                dms.SetSelectedItem(false, actionParam);
                return true;
        }
        return false;
    }

    protected override async Task<bool> InternalHandleActionAsync(int actionId, object actionParam)
    {
        switch (actionId)
        {
            case UnitMailDefs.MAIL_SEND_SINGLE:
            case UnitMailDefs.MAIL_SEND_TEST:
                // The same send path serves the test mail, with the flag set only for
                // MAIL_SEND_TEST.
                return ReportMail(await mailHandler.SendSingle(actionId == UnitMailDefs.MAIL_SEND_TEST));
            case UnitMailDefs.MAIL_SEND_ALL:
                await mailHandler.SendAllAsync();
                // PDFs left in ERSTELLT were not sent (the handler's error count restarts with each batch).
                return ReportMail(!mailHandler.GetErstelltList().Any());
        }
        return await base.InternalHandleActionAsync(actionId, actionParam);
    }

    /// <summary>Shows the handler's error message when the send failed or a mail of it was not sent.</summary>
    private bool ReportMail(bool ok)
    {
        if (ok && mailHandler.CntErr == 0)
            return true;
        // Falls back to a general message when the handler left no error text.
        DisplayMessage(string.IsNullOrEmpty(mailHandler.ErrorMessage) ? "Die Mail konnte nicht gesendet werden." : mailHandler.ErrorMessage,
            "Fehler beim Mailversand", MessageTyp.Error);
        return false;
    }

    private bool ReportFtp(int sent, int all)
    {
        // Success needs at least one file, with every file sent; 3 of 5, or 0 of 0 when nothing is
        // waiting, shows the warning.
        if (sent > 0 && sent == all)
            return true;
        DisplayMessage($"{sent} von {all} Dateien wurden übertragen.", "FTP-Übertragung", MessageTyp.Warning);
        return false;
    }

    protected override bool InternalHandleException(Exception exception)
    {
        ErrorList.Instance.Add(exception);
        return false;
    }

    /// <summary>
    /// The null-conditional calls cover a support handler that was never created, and nulling the
    /// fields makes a second Dispose do nothing.
    /// </summary>
    public void Dispose()
    {
        mailHandler?.Dispose();
        dms?.Dispose();
        support?.Dispose();
        mailHandler = null;
        dms = null;
        support = null;
    }
}
