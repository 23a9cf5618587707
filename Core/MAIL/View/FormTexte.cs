/*
 * Lists mail texts (.txt, .htm and .html files) kept in the CONFIG folder under the controller's
 * DataPath, previews the selected one in an embedded browser, and lets the user create, edit or
 * delete them. The list holds only file names, so every handler rebuilds the full path from that
 * same folder. New and edit hand a path to a modal EditorForm, and delete removes the file after
 * confirmation. Each of these three then calls RefreshListen, so the list reflects the folder
 * again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LiveSwitch.TextControl;
using MAILController;
using MAILTypes;
using SharedViews;
using MeldaVex.PlattformExtensions;

namespace MAIL.View;

public class FormTexte : FormBase
{
  /// <summary>
  /// Set only by the controller constructor; its Configuration.DataPath is the root of every path
  /// this form builds.
  /// </summary>
  private readonly IMailController ctrl;
  private IContainer components;

  private WebBrowser webBrowser1;
  private ListBox lbTexte;
  private Panel panel1;
  private Button btnDelete;
  private Button btnEdit;
  private Button btnNeu;
  private Button btnHilfe;

  /// <summary>
  /// Builds the controls only: ctrl stays null and the list stays empty, so the path-building
  /// handlers depend on the other constructor.
  /// </summary>
  public FormTexte() => InitializeComponent();

  public FormTexte(ControllerMailSender controller)
    : base(controller)
  {
    InitializeComponent();
    ctrl = controller;
    // Must come after InitializeComponent and the ctrl assignment, because RefreshListen uses both
    // the list box and ctrl.Configuration.
    RefreshListen();
  }

  /// <summary>
  /// Lists .txt, .htm and .html files from DataPath\CONFIG in that order, then clears the preview
  /// and selection.
  /// </summary>
  private void RefreshListen()
  {
    lbTexte.Items.Clear();
    // If the CONFIG folder does not exist, GetFiles throws DirectoryNotFoundException.
    DirectoryInfo directoryInfo = new(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"));
    foreach (FileInfo file in directoryInfo.GetFiles("*.txt"))
      lbTexte.Items.Add(file.Name);
    foreach (FileInfo file in directoryInfo.GetFiles("*.htm"))
      lbTexte.Items.Add(file.Name);
    foreach (FileInfo file in directoryInfo.GetFiles("*.html"))
      lbTexte.Items.Add(file.Name);
    webBrowser1.DocumentText = "";
    // Setting -1 raises SelectedIndexChanged with no selected item, which the handler ignores.
    lbTexte.SelectedIndex = -1;
  }

  private void LbTexteSelectedIndexChanged(object sender, EventArgs e)
  {
    if (lbTexte.SelectedItem == null)
      return;
    // The list holds bare file names, so the full path is rebuilt from the same CONFIG folder.
    string path = Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString());
    // The path is absolute, so the Uri becomes a file URI and the browser loads the file from
    // disk.
    webBrowser1.Navigate(new Uri(path));
  }

  private void BtnEditClick(object sender, EventArgs e)
  {
    if (lbTexte.SelectedItem == null)
      return;
    // ShowDialog blocks until the editor closes, so the refresh afterwards sees the saved file.
    new EditorForm(Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString())).ShowDialog();
    RefreshListen();
  }

  private void BtnNeuClick(object sender, EventArgs e)
  {
    using (SaveFileDialog saveFileDialog = new())
    {
      saveFileDialog.AddExtension = true;
      saveFileDialog.DefaultExt = "htm";
      saveFileDialog.InitialDirectory = Path.Combine(ctrl.Configuration.DataPath, "CONFIG");
      // Default extension htm applies only when the typed name has no extension.
      saveFileDialog.Filter = "HTML files (*.html;*.htm)|*.html;*.htm|TEXT files (*.txt)|*.txt";
      // Passing this makes the dialog modal to this form; Cancel leaves the list unchanged.
      if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
        return;
      // The chosen file need not exist yet; the editor receives the path and the list is refreshed
      // after it closes.
      new EditorForm(saveFileDialog.FileName).ShowDialog();
      RefreshListen();
    }
  }

  private void BtnDeleteClick(object sender, EventArgs e)
  {
    if (lbTexte.SelectedItem == null)
      return;
    string path = Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString());
    // Deletes only after the user confirms with OK; Cancel leaves the file in place.
    if (MessageBox.Show($"Soll der Text {lbTexte.SelectedItem} gelöscht werden", "Bestätigung", MessageBoxButtons.OKCancel) != DialogResult.OK)
      return;
    File.Delete(path);
    RefreshListen();
  }

  private void BtnHilfeClick(object sender, EventArgs e)
  {
    // The help file is looked up in the HELP folder beside the application, not under DataPath.
    string helpFile = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), "EmailSender.chm");
    // Opens the help file's keyword index at the entry "Texte".
    Help.ShowHelp(this, helpFile, HelpNavigator.KeywordIndex, "Texte");
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    webBrowser1 = new WebBrowser();
    lbTexte = new ListBox();
    panel1 = new Panel();
    btnHilfe = new Button();
    btnDelete = new Button();
    btnEdit = new Button();
    btnNeu = new Button();
    panel1.SuspendLayout();
    SuspendLayout();
    webBrowser1.Dock = DockStyle.Fill;
    webBrowser1.Location = new System.Drawing.Point(132, 0);
    webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
    webBrowser1.Name = "webBrowser1";
    webBrowser1.Size = new System.Drawing.Size(455, 441);
    webBrowser1.TabIndex = 9;
    lbTexte.Dock = DockStyle.Left;
    lbTexte.FormattingEnabled = true;
    lbTexte.Location = new System.Drawing.Point(0, 0);
    lbTexte.Name = "lbTexte";
    lbTexte.Size = new System.Drawing.Size(132, 441);
    lbTexte.TabIndex = 5;
    lbTexte.SelectedIndexChanged += LbTexteSelectedIndexChanged;
    panel1.Controls.Add(btnHilfe);
    panel1.Controls.Add(btnDelete);
    panel1.Controls.Add(btnEdit);
    panel1.Controls.Add(btnNeu);
    panel1.Dock = DockStyle.Bottom;
    panel1.Location = new System.Drawing.Point(132, 405);
    panel1.Name = "panel1";
    panel1.Size = new System.Drawing.Size(455, 36);
    panel1.TabIndex = 10;
    btnHilfe.Location = new System.Drawing.Point(367, 3);
    btnHilfe.Name = "btnHilfe";
    btnHilfe.Size = new System.Drawing.Size(76, 23);
    btnHilfe.TabIndex = 12;
    btnHilfe.Text = "Hilfe";
    btnHilfe.UseVisualStyleBackColor = true;
    btnHilfe.Click += BtnHilfeClick;
    btnDelete.Location = new System.Drawing.Point(174, 3);
    btnDelete.Name = "btnDelete";
    btnDelete.Size = new System.Drawing.Size(76, 23);
    btnDelete.TabIndex = 11;
    btnDelete.Text = "Löschen";
    btnDelete.UseVisualStyleBackColor = true;
    btnDelete.Click += BtnDeleteClick;
    btnEdit.Location = new System.Drawing.Point(93, 3);
    btnEdit.Name = "btnEdit";
    btnEdit.Size = new System.Drawing.Size(75, 23);
    btnEdit.TabIndex = 10;
    btnEdit.Text = "Ändern";
    btnEdit.UseVisualStyleBackColor = true;
    btnEdit.Click += BtnEditClick;
    btnNeu.Location = new System.Drawing.Point(12, 3);
    btnNeu.Name = "btnNeu";
    btnNeu.Size = new System.Drawing.Size(75, 23);
    btnNeu.TabIndex = 9;
    btnNeu.Text = "Neu";
    btnNeu.UseVisualStyleBackColor = true;
    btnNeu.Click += BtnNeuClick;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    ClientSize = new System.Drawing.Size(587, 441);
    Controls.Add(panel1);
    Controls.Add(webBrowser1);
    Controls.Add(lbTexte);
    Name = "FormTexte";
    Text = "Vorhandene Emailtexte";
    panel1.ResumeLayout(false);
    ResumeLayout(false);
  }
}
