/*
 * Turns the view ids of the sync service into forms. Several device actions share the generic
 * FormFullSync and differ only in their sync kind and texts. The message kinds map to Windows
 * message boxes, and a bool result reports the answer. External requests either run the data pump
 * on a worker thread or start FillPdf or PDFManager from this program's folder, passing a
 * configuration argument where one applies.
 */
using System.Diagnostics;
using System.IO;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;
using static LorleVel.UnitTypeDefs;

namespace JALVORO.View;

/// <summary>
/// Views of the JALVORO sync service: the service window, the device, template and settings
/// dialogs, message boxes and the programs it starts (FillPdf, PDFManager).
/// </summary>
public class ViewGeneratorServiceWn : ViewGeneratorBase
{
    /// <summary>
    /// The model is cast with as, so any object other than a SyncServiceStarter reaches the service
    /// window as null.
    /// </summary>
    public override void RunApplication(object dm) => Application.Run(new FormJalvoroService(Ctrl, dm as SyncServiceStarter));

    protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
    {
        // An id not listed here gives null, meaning this generator creates no view for it.
        switch (viewType)
        {
            case ViewIdCustDefs.Settings:
                return new FormServiceSettings(contr);
            case ViewIdCustDefs.LoadTerminData:
                return new FormTagLaden(contr);
            case ViewIdCustDefs.History:
                return new FormHistory(contr);
            case ViewIdCustDefs.AddDevice:
                return new FormNewClient(contr, FullSyncParams.Syncart.InsertDevice);
            case ViewIdCustDefs.ChangeDeviceName:
                // Renaming reuses the add-device form with the UpdateDevName sync kind and input
                // mode 1.
                var rename = new FormNewClient(contr, FullSyncParams.Syncart.UpdateDevName) { Text = "Gerät umbenennen" };
                rename.SetInputMode(1);
                return rename;
            case ViewIdCustDefs.RemoveDevice:
                // Deleting devices and creating a new year use the same FormFullSync class; only
                // the sync kind and the texts differ.
                return WithText(new FormFullSync(contr, FullSyncParams.Syncart.DeleteDevice), "Geräte löschen", "Folgende Geräte löschen (Daten am Gerät werden entfernt):");
            case ViewIdCustDefs.NewYear:
                // The year in the text is read when the view is created, not when the sync runs.
                return WithText(new FormFullSync(contr, FullSyncParams.Syncart.UpdateDevice), "Neues Jahr", "Neue Datenbank für das Jahr " + DateTime.Today.Year + " erstellen für:");
            case ViewIdCustDefs.DeviceView:
                return new FormDeviceSettings(contr);
            // The two flags are word and browse: the PDF templates open either with the file
            // dialog or as a plain list, and the Word templates always open with the file dialog.
            case ViewIdCustDefs.BrowsePdfVorlagen:
                return new FormVorlagen(contr, false, true);
            case ViewIdCustDefs.ListPdfVorlagen:
                return new FormVorlagen(contr, false, false);
            case ViewIdCustDefs.BrowseFormularVorlagen:
                return new FormVorlagen(contr, true, true);
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the same form it was given, so each case in the switch can set the texts and return
    /// in one expression.
    /// </summary>
    private static FormFullSync WithText(FormFullSync form, string caption, string text)
    {
        form.Text = caption;
        form.PrepareText(text);
        return form;
    }

    /// <summary>
    /// Only a question can return false, when the user chooses Cancel or closes the box; every
    /// other kind returns true.
    /// </summary>
    public override bool ShowMessage(string message, string caption, MessageTyp messageTyp)
    {
        switch (messageTyp)
        {
            case MessageTyp.Question:
                return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            case MessageTyp.Error:
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            case MessageTyp.Warning:
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            default:
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
        }
    }

    /// <summary>
    /// PdfEdit starts FillPdf, AktivatePdfEdit starts PDFManager, whose start reads its registry
    /// configuration from the first argument: it gets this program's. Both are looked for beside
    /// this program. DataPumpRun runs the cloud data pump of the controller in the background.
    /// </summary>
    public override void StartExternal(int procId, object param)
    {
        if (procId == ExternalProcId.DataPumpRun)
        {
            // The call returns at once, and the pump runs on a thread-pool thread instead of the
            // UI thread.
            Task.Run(() => Ctrl.HandleAction(ActionId.CSDataPump, param));
            return;
        }
        // Process ids other than these three are ignored.
        var program = procId == ExternalProcId.PdfEdit ? "FillPdf" : procId == ExternalProcId.AktivatePdfEdit ? "PDFManager" : null;
        if (program == null) return;
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe");
        // This is null when the controller is not a DbController or its configuration is not an
        // IWinchimConfiguration; PDFManager then starts without an argument.
        var config = ((Ctrl as DbController)?.DevInfo.Config as IWinchimConfiguration)?.ConfigurationName;
        // The quotes keep a configuration name containing spaces as one argument. FillPdf always
        // starts without arguments.
        var args = procId == ExternalProcId.AktivatePdfEdit && config != null ? "\"" + config + "\"" : "";
        // A missing executable and a failed start both lead to the same "not found" message.
        if (!File.Exists(exe) || !ClassProcesses.StartProcess(exe, args, null))
            ShowMessage("Das Programm " + program + " wurde nicht gefunden:\n" + exe, "Programmstart", MessageTyp.Error);
    }
}
