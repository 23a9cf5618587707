/*
 * Edits the email settings object held by the controller's configuration. The constructor reads
 * the settings, builds a two-column table of labelled inputs and loads the values into it. OK
 * validates the port, writes every field back into the same settings object and closes the dialog
 * with OK. This dialog does not save them; storing is left to the caller.
 */
using System;
using System.Windows.Forms;
using LorleVel;
using MAILEngine;
using MAILTypes;
using SharedViews;

namespace MAIL.View;

/// <summary>
/// Settings dialog (view 5) for email.xml: mail handler, SMTP server and login, sender, BCC, subject, body and the
/// provider limit. OK writes the values into the settings; the controller stores them.
/// </summary>
public class FormMailSettings : FormBase
{
  private readonly EmailSettings settings;
  /// <summary>
  /// The rows are created one at a time by Add, which grows RowCount.
  /// </summary>
  private readonly TableLayoutPanel table = new() { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
  private readonly ToolTip toolTip = new();

  private ComboBox cbTyp, cbAbsender;
  private TextBox tbServer, tbPort, tbUser, tbPasswort, tbBcc, tbSubject, tbAttachmentName, tbBody, tbProviderLimit, tbMinutenLimit;
  private CheckBox chkSsl, chkCert, chkLesebestaetigung;

  public FormMailSettings(ControllerBase contr)
    : base(contr)
  {
    settings = ((IMailController)contr).Configuration.Settings as EmailSettings;
    InitializeComponent();
    LoadValues();
  }

  private void LoadValues()
  {
    // Matches one of the three EmailTyp items in the list; for a value not in the list, nothing is
    // selected.
    cbTyp.SelectedItem = settings.Typ;
    // Outlook offers its accounts as senders; without Outlook the list stays empty and any address can be typed.
    var accounts = OutlookParams.GetOutlookAccounts();
    if (accounts != null)
      foreach (var a in accounts)
        cbAbsender.Items.Add(a);
    cbAbsender.Text = settings.Absender;
    tbServer.Text = settings.Server;
    // A null port shows as an empty box, which stands for the default ports named in the label.
    tbPort.Text = settings.Port?.ToString();
    chkSsl.Checked = settings.Ssl;
    chkCert.Checked = settings.DisableCertCheck;
    tbUser.Text = settings.User;
    tbPasswort.Text = settings.Passwort;
    tbBcc.Text = settings.Bcc;
    tbSubject.Text = settings.Subject;
    tbAttachmentName.Text = settings.AttachmentName;
    tbBody.Text = settings.Body;
    chkLesebestaetigung.Checked = settings.Lesebestaetigung;
    tbProviderLimit.Text = settings.ProviderLimit.ToString();
    tbMinutenLimit.Text = settings.MinutenLimit.ToString();
  }

  /// <summary>
  /// The port is checked before any setting is changed, so input such as "abc" shows a warning,
  /// leaves the settings untouched and keeps the dialog open.
  /// </summary>
  private void BtnOkClick(object sender, EventArgs e)
  {
    int? port = null;
    if (!string.IsNullOrWhiteSpace(tbPort.Text))
    {
      if (!int.TryParse(tbPort.Text, out int p))
      {
        MessageBox.Show("Der Port muss eine Zahl sein.", "Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      port = p;
    }
    settings.Typ = (EmailTyp)cbTyp.SelectedItem;
    settings.Absender = cbAbsender.Text;
    settings.Server = tbServer.Text;
    settings.Port = port;
    settings.Ssl = chkSsl.Checked;
    settings.DisableCertCheck = chkCert.Checked;
    settings.User = tbUser.Text;
    settings.Passwort = tbPasswort.Text;
    settings.Bcc = tbBcc.Text;
    settings.Subject = tbSubject.Text;
    settings.AttachmentName = tbAttachmentName.Text;
    settings.Body = tbBody.Text;
    settings.Lesebestaetigung = chkLesebestaetigung.Checked;
    // Text that is not a number, an empty box included, is stored as 0.
    settings.ProviderLimit = int.TryParse(tbProviderLimit.Text, out int limit) ? limit : 0;
    settings.MinutenLimit = int.TryParse(tbMinutenLimit.Text, out int minuten) ? minuten : 0;
    // Setting DialogResult closes the modal dialog and reports OK to the caller.
    DialogResult = DialogResult.OK;
  }

  private T Add<T>(string label, T control) where T : Control
  {
    control.Dock = DockStyle.Fill;
    // Uses the old count as the new row index: the first call puts its label and control in row 0
    // and leaves RowCount at 1.
    int row = table.RowCount++;
    table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
    table.Controls.Add(control, 1, row);
    return control;
  }

  private void InitializeComponent()
  {
    SuspendLayout();
    table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
    cbTyp = Add("Versand über", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbTyp" });
    cbTyp.Items.AddRange(new object[] { EmailTyp.None, EmailTyp.Outlook, EmailTyp.Mime });
    cbAbsender = Add("Absender", new ComboBox { Name = "cbAbsender" });
    tbServer = Add("SMTP-Server", new TextBox { Name = "tbServer" });
    tbPort = Add("Port (leer = 465/587)", new TextBox { Name = "tbPort" });
    chkSsl = Add("", new CheckBox { Text = "SSL (sonst STARTTLS)", Name = "chkSsl" });
    chkCert = Add("", new CheckBox { Text = "Zertifikat nicht prüfen", Name = "chkCert" });
    tbUser = Add("Benutzer", new TextBox { Name = "tbUser" });
    tbPasswort = Add("Passwort", new TextBox { UseSystemPasswordChar = true, Name = "tbPasswort" });
    tbBcc = Add("BCC (; getrennt)", new TextBox { Name = "tbBcc" });
    tbSubject = Add("Betreff", new TextBox { Name = "tbSubject" });
    tbAttachmentName = Add("Anhangname", new TextBox { Name = "tbAttachmentName" });
    tbBody = Add("Mailtext", new TextBox { Multiline = true, Height = 80, ScrollBars = ScrollBars.Vertical, Name = "tbBody" });
    chkLesebestaetigung = Add("", new CheckBox { Text = "Lesebestätigung anfordern", Name = "chkLesebestaetigung" });
    tbProviderLimit = Add("Providerlimit", new TextBox { Name = "tbProviderLimit" });
    toolTip.SetToolTip(tbProviderLimit, MAIL.View.Properties.Resources.ProviderLimit);
    tbMinutenLimit = Add("Pause (Minuten)", new TextBox { Name = "tbMinutenLimit" });
    // An empty last row takes up the spare height, so the rows above keep their size.
    table.RowCount++;

    var btnOk = new Button { Text = "OK", Name = "btnOk" };
    btnOk.Click += BtnOkClick;
    var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "btnCancel" };
    var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
    buttons.Controls.Add(btnCancel);
    buttons.Controls.Add(btnOk);

    ClientSize = new System.Drawing.Size(520, 560);
    Controls.Add(table);
    Controls.Add(buttons);
    AcceptButton = btnOk;
    CancelButton = btnCancel;
    FormBorderStyle = FormBorderStyle.FixedDialog;
    StartPosition = FormStartPosition.CenterParent;
    Name = "FormMailSettings";
    Text = "E-Mail-Einstellungen";
    ResumeLayout(false);
  }
}
