/*
 * Lists the files of the configured template folder for one kind, PDF or Word, so they can be sent
 * to devices through a FormFullSync run of kind UpdateVorlage. The folder is worked out from the
 * controller's configuration on every use, so the list, the add step and the send step all point
 * at the same place. The constructor fills the list, and adding files reloads it. Just before the
 * base class prepares the send, PrepareSyncParams turns the list names into full paths.
 */
using System.IO;
using JALVORO.Controller;
using JALVORO.Engine.Helper;
using LorleVel;
using MeldaVex.DBLoader;

namespace JALVORO.View;

/// <summary>
/// The PDF (or Word) templates of the server: add templates, edit a PDF template in PDFManager and
/// send the selected templates (all when none is selected) to the selected devices. Opened for
/// browsing, it starts with the file selection.
/// </summary>
public class FormVorlagen : FormFullSync
{
    /// <summary>
    /// Chooses the folder, the file filter, the caption and whether editing is offered, for the
    /// whole life of the form.
    /// </summary>
    private readonly bool word;
    /// <summary>
    /// Multi-extended selection lets the user pick several templates with Shift or Ctrl, and all of
    /// them are sent.
    /// </summary>
    private readonly ListBox lbVorlagen = new() { SelectionMode = SelectionMode.MultiExtended, Location = new Point(182, 50), Size = new Size(220, 147), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right };
    private readonly Button btnAdd = new() { Text = "Hinzufügen ...", Location = new Point(182, 203), Size = new Size(105, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
    private readonly Button btnEdit = new() { Text = "Bearbeiten", Location = new Point(297, 203), Size = new Size(105, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

    public FormVorlagen(ControllerBase contr, bool word, bool browse) : base(contr, FullSyncParams.Syncart.UpdateVorlage)
    {
        this.word = word;
        Text = word ? "Word-Vorlagen" : "PDF-Vorlagen";
        PrepareText(Text + " an folgende Geräte senden:");
        ClientSize = new Size(500, 266);
        // The base class's device list stays on the left, and the template list and its buttons
        // are anchored to the right.
        lbClients.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        lbClients.Width = 170;
        btnOk.Location = new Point(412, 143);
        btnCancel.Location = new Point(412, 172);
        btnOk.Text = "Senden";
        // Word templates cannot be edited, so the edit button is hidden for them.
        btnEdit.Visible = !word;
        Controls.AddRange([lbVorlagen, btnAdd, btnEdit]);
        btnAdd.Click += (_, _) => AddFiles();
        btnEdit.Click += (_, _) =>
        {
            // With several items selected, SelectedItem is only the first one, so just that
            // template is opened.
            if (lbVorlagen.SelectedItem != null)
                Ctrl.HandleAction(ActionId.AktivatePdfEdit, Path.Combine(Folder, lbVorlagen.SelectedItem.ToString()));
        };
        // In browse mode the file dialog opens once the window is visible, after the constructor
        // has already loaded the list.
        if (browse) Shown += (_, _) => AddFiles();
        LoadVorlagen();
    }

    /// <summary>
    /// This is null when the controller is not a DbController, or, for Word, when its configuration
    /// is not an IPdfConfiguration; LoadVorlagen then shows an empty list.
    /// </summary>
    private string Folder => word ? ((Ctrl as DbController)?.DevInfo.Config as IPdfConfiguration)?.WordVorlagen : (Ctrl as DbController)?.DevInfo.Config.PdfVorlagenPath;

    private void LoadVorlagen()
    {
        lbVorlagen.Items.Clear();
        // FrmInstalled.xml is left out, so it is never listed or sent as a template.
        if (!string.IsNullOrEmpty(Folder) && Directory.Exists(Folder))
            lbVorlagen.Items.AddRange(new DirectoryInfo(Folder).GetFiles().Where(p => p.Name != "FrmInstalled.xml").Select(p => (object)p.Name).ToArray());
    }

    /// <summary>
    /// PDF templates are added through the controller (AddPdfVorlage), Word templates are copied
    /// into their folder.
    /// </summary>
    private void AddFiles()
    {
        using var dlg = new OpenFileDialog { Multiselect = true, Filter = word ? "Word-Vorlagen|*.rtf;*.doc;*.docx|Alle Dateien|*.*" : "PDF-Vorlagen|*.pdf;*.frm|Alle Dateien|*.*" };
        if (dlg.ShowDialog(this) != DialogResult.OK) return;
        foreach (var file in dlg.FileNames)
        {
            // The true argument lets a copied Word file replace an existing file of the same name.
            if (word) File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)), true);
            else Ctrl.HandleAction(ActionId.AddPdfVorlage, file);
        }
        // The list is reloaded and the added names are then selected, so pressing Senden right
        // away sends only the new files.
        LoadVorlagen();
        foreach (var file in dlg.FileNames)
            lbVorlagen.SelectedItems.Add(Path.GetFileName(file));
    }

    protected override bool PrepareSyncParams(FullSyncParams syncParams)
    {
        // Both collections are cast to object so one expression covers either the selection or the
        // whole list.
        var names = lbVorlagen.SelectedItems.Count > 0 ? lbVorlagen.SelectedItems.Cast<object>() : lbVorlagen.Items.Cast<object>();
        syncParams.Files = names.Select(p => Path.Combine(Folder, p.ToString())).ToArray();
        return base.PrepareSyncParams(syncParams);
    }
}
