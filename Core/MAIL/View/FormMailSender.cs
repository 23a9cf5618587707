/*
 * Shows the mail program's main window and routes every button, selection and list change to the
 * controller as an action id of UnitMailDefs. The constructor builds the controls, fills the lists
 * and sets the Outlook button; after that, controller notifications drive all refreshes through
 * ControllerOnNotifyChange. The filling flag is shared state: while the lists are rebuilt, the
 * selection handlers return at once. After a rebuild, the form itself resets the controller's
 * selection. Sends run awaited with the mail toolbar disabled, and FTP and mail progress arrive as
 * notifications that update the status bar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorleVel;
using MAILController;
using MAILEngine;
using MAILTypes;
using MeldaVex.FtpService;
using SharedViews;

namespace MAIL.View;

/// <summary>
/// Main window: the PDFs of ERSTELLT grouped by object, today's GESENDET, the DMS files, the extra attachments
/// and the send progress. Every command goes to the controller as an action id of UnitMailDefs.
/// </summary>
public class FormMailSender : FormBase
{
  private readonly ControllerMailSender ctrl;
  /// <summary>
  /// True only while FillLists rebuilds the lists; binding a DataSource or clearing nodes can raise
  /// selection events that must not reach the controller.
  /// </summary>
  private bool filling;

  /// <summary>
  /// Kept as fields so that the fill and progress methods can reach the controls after
  /// InitializeComponent has created them.
  /// </summary>
  private ToolStrip tsMail;
  private ToolStripButton tsbOpen;
  private TabControl tabs;
  private TreeView tvErstellt;
  private ListBox lbGesendet;
  private ListBox lbDms;
  private ListBox lbAttachments;
  private Label lblDetails;
  private StatusStrip status;
  private ToolStripProgressBar progress;
  private ToolStripStatusLabel lblStatus;

  /// <summary>
  /// InitializeComponent must run first, because FillLists, FillAttachments and EnableOutlook all
  /// write to the controls it creates.
  /// </summary>
  public FormMailSender(ControllerMailSender controller)
    : base(controller)
  {
    ctrl = controller;
    InitializeComponent();
    FillLists();
    FillAttachments();
    EnableOutlook();
  }

  /// <summary>Showing a mail before sending needs Outlook; MailKit would send it at once.</summary>
  private void EnableOutlook()
  {
    // If the settings are not EmailSettings, the cast gives null, the comparison is false and the
    // button stays disabled.
    tsbOpen.Enabled = (ctrl.Configuration.Settings as EmailSettings)?.Typ == EmailTyp.Outlook;
  }

  protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
  {
    // Sending runs asynchronously; notifications from another thread are handed to the UI thread.
    if (InvokeRequired)
    {
      // Re-enters this method on the UI thread with the same arguments; the return keeps the
      // worker thread from touching controls.
      BeginInvoke(new Action(() => ControllerOnNotifyChange(sender, e)));
      return;
    }
    switch (e.ChangeId)
    {
      case UnitMailDefs.NOTIFICATION_LIST_CHANGED:
        FillLists();
        break;
      case UnitMailDefs.NOTIFICATION_CURRENT_PDF_CHANGED:
      case UnitMailDefs.NOTIFICATION_CURRENT_DMS_CHANGED:
        ShowDetails(e.Parameter as PdfInfo);
        break;
      case UnitMailDefs.NOTIFICATION_MAIL_PROGRESS:
        // The parameter must be a boxed int in the range that ShowProgress indexes, 0 to 3.
        ShowProgress((int)e.Parameter);
        break;
      case UnitMailDefs.NOTIFICATION_FTP_PROGRESS:
        // Shows the FTP totals only for the finish status of an FTP handler; other statuses leave
        // the status text unchanged.
        if ((int)e.Parameter == (int)MailEngine.MailStatus.MailSendedFinishStatus && sender is FtpHandlerBase ftp)
          lblStatus.Text = $"FTP: {ftp.CntOk} von {ftp.CntAll} Dateien übertragen";
        break;
      case UnitMailDefs.NOTIFICATION_FTPTRANSFER_PROGRESS:
        if (e.Parameter is FtpTransferEventArgs ft)
          lblStatus.Text = $"FTP: {Path.GetFileName(ft.FileName)} {ft.BytesTransfered}/{ft.FileSize}";
        break;
      case UnitMailDefs.NOTIFICATION_ATTACHMENT_CHANGED:
        FillAttachments();
        break;
    }
  }

  private void FillLists()
  {
    filling = true;
    try
    {
      tvErstellt.BeginUpdate();
      tvErstellt.Nodes.Clear();
      foreach (var group in ctrl.MailHandler.GetErstelltList())
      {
        // The node text is the group key with its count; for example, a group "A12" with three
        // PDFs reads "A12 (3)". The Tag keeps the grouping for TvErstelltAfterSelect.
        var node = tvErstellt.Nodes.Add(group.Key + " (" + group.Count() + ")");
        node.Tag = group;
        foreach (var pdf in group)
          node.Nodes.Add(new TreeNode(pdf.Filename) { Tag = pdf });
      }
      tvErstellt.ExpandAll();
      tvErstellt.EndUpdate();

      // ToList binds a fixed snapshot; a later change only shows after the next list-changed
      // notification.
      lbGesendet.DataSource = ctrl.MailHandler.GetGesendetList().ToList();
      lbGesendet.DisplayMember = "Filename";
      // Binding selects the first item; -1 leaves nothing selected, so no sent PDF looks current.
      lbGesendet.SelectedIndex = -1;
      lbDms.DataSource = ctrl.Dms.GetFileList().ToList();
      lbDms.SelectedIndex = -1;
    }
    finally
    {
      filling = false;
    }
    // The old selection is gone with the rebuilt lists.
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GROUP_CHANGED, null);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, null);
    // The ERSTELLT list is read again and its groups are summed, while the other two counts come
    // from the freshly bound lists.
    lblStatus.Text = $"Erstellt: {ctrl.MailHandler.GetErstelltList().Sum(g => g.Count())}   Heute gesendet: {lbGesendet.Items.Count}   DMS: {lbDms.Items.Count}";
  }

  private void FillAttachments()
  {
    if (lbAttachments == null)
      return;
    // Unbinding first drops the old binding, so the fresh copy of the attachment list is bound
    // anew.
    lbAttachments.DataSource = null;
    lbAttachments.DataSource = ctrl.MailHandler.AdditionalAttachments.ToList();
    lbAttachments.DisplayMember = "FullName";
  }

  private void ShowDetails(PdfInfo pdf)
  {
    lblDetails.Text = pdf == null ? "" :
      $"Datei: {pdf.Filename}\nObjekt: {pdf.Objekt}\nEmpfänger: {pdf.Email}\nName: {pdf.Name}\nTitel: {pdf.Titel}";
  }

  private void ShowProgress(int state)
  {
    var mh = ctrl.MailHandler;
    progress.Maximum = Math.Max(1, mh.CntAll);
    // The Value is kept within the Maximum, because a ProgressBar throws when its Value exceeds
    // the Maximum. With CntAll 0, the Maximum is 1 and the Value is 0.
    progress.Value = Math.Min(progress.Maximum, mh.CntOk + mh.CntErr);
    string[] text = { "Versand startet", "Versand läuft", "Versand beendet", "Providerlimit erreicht, Pause" };
    lblStatus.Text = $"{text[state]}: {mh.CntOk} gesendet, {mh.CntErr} Fehler von {mh.CntAll}";
  }

  /// <summary>
  /// A child node's Tag is a PdfInfo, so for a child the group is null and the PDF itself becomes
  /// current.
  /// </summary>
  private void TvErstelltAfterSelect(object sender, TreeViewEventArgs e)
  {
    if (filling)
      return;
    // A group node selects the whole object with its first PDF as the current one.
    var group = e.Node.Tag as IGrouping<string, PdfInfo>;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GROUP_CHANGED, group);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, group != null ? group.First() : e.Node.Tag);
  }

  private void LbGesendetSelectedIndexChanged(object sender, EventArgs e)
  {
    // Clearing the selection raises this event with no item; that case is skipped rather than sent
    // as a null selection.
    if (filling || lbGesendet.SelectedItem == null)
      return;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GROUP_CHANGED, null);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GESENDET_CHANGED, lbGesendet.SelectedItem);
  }

  private void LbDmsSelectedIndexChanged(object sender, EventArgs e)
  {
    if (!filling)
      ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_FTP_CHANGED, lbDms.SelectedItem);
  }

  /// <summary>
  /// Disabling the whole mail toolbar prevents a second send from starting while one is awaited;
  /// the finally block re-enables it even if the send throws.
  /// </summary>
  private async void Send(int actionId)
  {
    tsMail.Enabled = false;
    try
    {
      await ctrl.HandleActionAsync(actionId, null);
    }
    finally
    {
      tsMail.Enabled = true;
    }
  }

  private void AddAttachment()
  {
    // Each chosen file is handed to the mail handler; the list then refreshes through the
    // attachment-changed notification.
    using var dlg = new OpenFileDialog { Multiselect = true, Title = "Zusätzliche Anhänge" };
    if (dlg.ShowDialog(this) != DialogResult.OK)
      return;
    foreach (var file in dlg.FileNames)
      ctrl.MailHandler.AddAttachment(new FileInfo(file));
  }

  private void DeleteAttachment()
  {
    if (lbAttachments.SelectedItem is FileInfo fi)
      ctrl.MailHandler.DeleteAttachment(fi);
  }

  private void OpenTexte()
  {
    // The template folder is made by the mail handler; without a configured handler it may not exist yet.
    Directory.CreateDirectory(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"));
    using var form = new FormTexte(ctrl);
    form.ShowDialog(this);
  }

  private static ToolStripButton Button(string text, Action click)
  {
    var b = new ToolStripButton(text);
    b.Click += (s, e) => click();
    return b;
  }

  /// <summary>
  /// Docking follows the reverse of the order in which controls are added: the status bar and the
  /// toolbar take their edges first, then the right panel, and the tabs fill what is left.
  /// </summary>
  private void InitializeComponent()
  {
    SuspendLayout();
    tsMail = new ToolStrip { Name = "tsMail" };
    tsbOpen = Button("In Outlook öffnen", () => ctrl.HandleAction(UnitMailDefs.MAIL_OPEN));
    tsMail.Items.AddRange(new ToolStripItem[]
    {
      Button("Senden", () => Send(UnitMailDefs.MAIL_SEND_SINGLE)),
      Button("Alle senden", () => Send(UnitMailDefs.MAIL_SEND_ALL)),
      Button("Testmail", () => Send(UnitMailDefs.MAIL_SEND_TEST)),
      tsbOpen,
      Button("Vorschau", () => ctrl.HandleAction(UnitMailDefs.MAIL_PREVIEW)),
      Button("Löschen", () => ctrl.HandleAction(UnitMailDefs.MAIL_DELETE, true)),
      new ToolStripSeparator(),
      Button("Einstellungen", () => { ctrl.HandleAction(UnitMailDefs.MAIL_OPEN_CONFIG); EnableOutlook(); }),
      Button("Texte", OpenTexte),
      Button("Support senden", () => ctrl.HandleAction(UnitMailDefs.MAIL_SEND_SUPPORT_FTP)),
    });

    tvErstellt = new TreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "tvErstellt" };
    tvErstellt.AfterSelect += TvErstelltAfterSelect;
    lbGesendet = new ListBox { Dock = DockStyle.Fill, Name = "lbGesendet" };
    lbGesendet.SelectedIndexChanged += LbGesendetSelectedIndexChanged;
    lbDms = new ListBox { Dock = DockStyle.Fill, Name = "lbDms", FormattingEnabled = true };
    lbDms.Format += (s, e) => e.Value = ((IFtpItem)e.ListItem).FileInfo.Name;
    lbDms.SelectedIndexChanged += LbDmsSelectedIndexChanged;
    var tsDms = new ToolStrip { Dock = DockStyle.Top, Name = "tsDms" };
    tsDms.Items.AddRange(new ToolStripItem[]
    {
      Button("DMS senden", () => ctrl.HandleAction(UnitMailDefs.MAIL_SEND_SINGLE_FTP)),
      Button("DMS alle senden", () => ctrl.HandleAction(UnitMailDefs.MAIL_SEND_ALL_FTP)),
      Button("DMS Vorschau", () => ctrl.HandleAction(UnitMailDefs.MAIL_DMSPREVIEW)),
      Button("DMS löschen", () => ctrl.HandleAction(UnitMailDefs.MAIL_DELETE_FTP)),
    });

    tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
    var tpErstellt = new TabPage("Erstellt");
    tpErstellt.Controls.Add(tvErstellt);
    var tpGesendet = new TabPage("Heute gesendet");
    tpGesendet.Controls.Add(lbGesendet);
    var tpDms = new TabPage("DMS");
    tpDms.Controls.Add(lbDms);
    tpDms.Controls.Add(tsDms);
    tabs.TabPages.AddRange(new[] { tpErstellt, tpGesendet, tpDms });

    lblDetails = new Label { Dock = DockStyle.Top, Height = 90, Name = "lblDetails" };
    lbAttachments = new ListBox { Dock = DockStyle.Fill, Name = "lbAttachments" };
    var tsAtt = new ToolStrip { Dock = DockStyle.Bottom, Name = "tsAtt" };
    tsAtt.Items.Add(Button("Anhang hinzufügen", AddAttachment));
    tsAtt.Items.Add(Button("Anhang entfernen", DeleteAttachment));
    var gbAtt = new GroupBox { Text = "Zusätzliche Anhänge", Dock = DockStyle.Fill };
    gbAtt.Controls.Add(lbAttachments);
    gbAtt.Controls.Add(tsAtt);
    var right = new Panel { Dock = DockStyle.Right, Width = 320, Padding = new Padding(4) };
    right.Controls.Add(gbAtt);
    right.Controls.Add(lblDetails);

    progress = new ToolStripProgressBar { Name = "progress" };
    lblStatus = new ToolStripStatusLabel { Name = "lblStatus" };
    status = new StatusStrip { Name = "status" };
    status.Items.AddRange(new ToolStripItem[] { progress, lblStatus });

    ClientSize = new System.Drawing.Size(900, 560);
    Controls.Add(tabs);
    Controls.Add(right);
    Controls.Add(tsMail);
    Controls.Add(status);
    Name = "FormMailSender";
    Text = "E-Mail-Versand";
    ResumeLayout(false);
    PerformLayout();
  }
}
