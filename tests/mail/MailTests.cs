/*
 * End-to-end tests of the mail sender controller. Each test lays down PDFs, templates and
 * email.xml inside the callback of fx.NewController, then drives the controller with HandleAction
 * or HandleActionAsync action ids, as the windows do. It then checks three things: what the SMTP
 * sink stored, which folder each PDF ended in, and which messages the recording view got. A
 * selection action has to come before the send, delete or preview action that uses it. The fixture
 * is shared, so each test counts the sink's mails before sending and looks only at mails after
 * that count.
 */
using LiveSwitch.TextControl;
using MAIL.View;
using MAILController;
using MAILEngine;
using MAILTypes;
using MeldaVex.GZip;
using MimeKit;
using Xunit;

namespace Tests.Mail;

/// <summary>
/// Binds the class to MailCollection, so every test gets the same MailFixture (temp folder,
/// registry value, SMTP sink), and xUnit runs the tests of this collection one after another, not
/// in parallel.
/// </summary>
[Collection("mail")]
public class MailTests
{
  readonly MailFixture fx;
  public MailTests(MailFixture fx) => this.fx = fx;

  /// <summary>
  /// Searches the whole control tree for the name. Single fails the test when the name is missing
  /// or occurs more than once, and the cast fails when the control has another type.
  /// </summary>
  static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

  static void SelectGroup(ControllerMailSender ctrl, string objekt)
  {
    // Groups are keyed by the object part of the file name; RE_Haus_Nord_17.pdf and
    // RE_Haus_Nord_18.pdf both fall under Haus_Nord. Both the group and its first PDF are
    // selected, so a later send or delete acts on the whole group.
    var group = ctrl.MailHandler.GetErstelltList().Single(g => g.Key == objekt);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GROUP_CHANGED, group);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, group.First());
  }

  /// <summary>
  /// The sink writes the envelope recipients into this header, separated by ", ". This lets BCC
  /// addresses be checked even though they never appear in the message headers.
  /// </summary>
  static string Envelope(MimeMessage m) => m.Headers["X-Envelope-To"];

  [Fact]
  public void MainWindowListsErstelltGroupedByObjektTodaysGesendetAndDms()
  {
    // The six PDFs are spread over ERSTELLT, today's GESENDET folder, an old GESENDET date folder
    // and DMS/ERSTELLT. The asserts expect three things: PDFs counted per object in the tree, only
    // today's sent folder listed (RE_Alt_2 in 2001.01.01 is left out), and the DMS PDF in the DMS
    // list.
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Haus_Nord_17.pdf", "maier@kunde.test");
      fx.Pdf("RE_Haus_Nord_18.pdf", "maier@kunde.test");
      fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test");
      fx.Pdf("RE_Alt_1.pdf", "alt@kunde.test", Path.Combine("GESENDET", DateTime.Today.ToString("yyyy.MM.dd")));
      fx.Pdf("RE_Alt_2.pdf", "alt@kunde.test", Path.Combine("GESENDET", "2001.01.01"));
      fx.Pdf("DMS_Haus_Nord_17.pdf", "maier@kunde.test", Path.Combine("DMS", "ERSTELLT"));
    });
    using var form = new FormMailSender(ctrl);

    // The test does not fix the order of the tree nodes, hence the OrderBy. The number in
    // parentheses is the count of PDFs in the group.
    Assert.Equal(new[] { "Haus_Nord (2)", "Hof_West (1)" }, Find<TreeView>(form, "tvErstellt").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
    Assert.Equal(new[] { "RE_Alt_1.pdf" }, Find<ListBox>(form, "lbGesendet").Items.Cast<PdfInfo>().Select(p => p.Filename));
    Assert.Equal("DMS_Haus_Nord_17.pdf", Assert.Single(Find<ListBox>(form, "lbDms").Items.Cast<IFtpItem>()).FileInfo.Name);
  }

  [Fact]
  public async Task SendGroupMailsItsPdfsToTheSubjectAddressWithBccAndMovesThemToGesendet()
  {
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Haus_Nord_17.pdf", "maier@kunde.test");
      fx.Pdf("RE_Haus_Nord_18.pdf", "maier@kunde.test");
    });
    // The sink keeps the mails of earlier tests, so the count is taken here and Received skips
    // that many.
    int before = fx.SinkCount;
    SelectGroup(ctrl, "Haus_Nord");

    // With a group selected, one send is expected to produce a single mail that carries all the
    // group's PDFs.
    Assert.True(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_SINGLE, null));

    var mail = Assert.Single(fx.Received(before));
    // The PDF's Subject address comes first, then the Bcc from email.xml.
    Assert.Equal("maier@kunde.test, " + MailFixture.Bcc, Envelope(mail));
    Assert.Equal(new[] { "RE_Haus_Nord_17.pdf", "RE_Haus_Nord_18.pdf" }, mail.Attachments.OfType<MimePart>().Select(a => a.FileName).OrderBy(n => n));
    // The body template from NewController is "Sehr geehrte(r) [101]". The placeholder is expected
    // to become the name line that fx.Pdf writes as the third keyword line, Josef Maier.
    Assert.Equal("Sehr geehrte(r) Josef Maier", mail.TextBody);
    Assert.Empty(MailFixture.Names(fx.Erstellt));
    // Sent PDFs leave ERSTELLT and end up in GESENDET, in a folder named after today's date.
    Assert.Equal(new[] { "RE_Haus_Nord_17.pdf", "RE_Haus_Nord_18.pdf" }, MailFixture.Names(fx.GesendetHeute));
  }

  /// <summary>
  /// Expects exactly one group holding exactly one PDF. It selects that PDF, sends it and returns
  /// the one new mail, and each Single fails the test when there are more.
  /// </summary>
  static async Task<MimeMessage> SendSingle(MailFixture fx, ControllerMailSender ctrl)
  {
    int before = fx.SinkCount;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, ctrl.MailHandler.GetErstelltList().Single().Single());
    Assert.True(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_SINGLE, null));
    return Assert.Single(fx.Received(before));
  }

  /// <summary>
  /// Templates go into CONFIG under the PDF folder. NewController deletes PdfDir, so this has to be
  /// called inside its pdfs callback, after that delete.
  /// </summary>
  static void Template(MailFixture fx, string name, string text)
  {
    Directory.CreateDirectory(Path.Combine(fx.PdfDir, "CONFIG"));
    File.WriteAllText(Path.Combine(fx.PdfDir, "CONFIG", name), text);
  }

  [Fact]
  public async Task TextTemplateOfSeveralLinesIsSentLineByLine()
  {
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test");
      // The template has two CRLF-separated lines. The split drops empty entries, so the trailing
      // line break and the line-break style do not affect the comparison.
      Template(fx, "Default.txt", "Sehr geehrte(r) [101]\r\nMit freundlichen Gruessen\r\n");
    });

    var mail = await SendSingle(fx, ctrl);

    Assert.Equal(new[] { "Sehr geehrte(r) Josef Maier", "Mit freundlichen Gruessen" }, mail.TextBody.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
  }

  [Fact]
  public async Task TemplateOfThePdfsGroupIsTakenBeforeTheFirmsDefault()
  {
    using var ctrl = fx.NewController(() =>
    {
      // The "Gruppe=Kehrung" keyword line is expected to make Kehrung.txt the template, even
      // though Default_1.txt is present as well.
      fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test", more: "Gruppe=Kehrung");
      Template(fx, "Kehrung.txt", "Text der Kehrung");
      Template(fx, "Default_1.txt", "Text der Firma");
    });

    Assert.Equal("Text der Kehrung", (await SendSingle(fx, ctrl)).TextBody.Trim());
  }

  [Fact]
  public async Task SubjectNamedInThePdfIsTheMailsSubject()
  {
    // The "Betreff=" keyword line is expected to replace the subject "Rechnung [0]" set in
    // email.xml.
    using var ctrl = fx.NewController(() => fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test", more: "Betreff=Ihre Kehrrechnung"));

    Assert.Equal("Ihre Kehrrechnung", (await SendSingle(fx, ctrl)).Subject);
  }

  [Fact]
  public async Task ResendingASentPdfMailsItAndKeepsItInGesendet()
  {
    var view = new RecordingView();
    // The PDF sits in today's GESENDET folder and is selected through the sent list, not through
    // ERSTELLT.
    using var ctrl = fx.NewController(() => fx.Pdf("RE_Alt_1.pdf", "alt@kunde.test", Path.Combine("GESENDET", DateTime.Today.ToString("yyyy.MM.dd"))), view: view);
    int before = fx.SinkCount;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_GESENDET_CHANGED, ctrl.MailHandler.GetGesendetList().Single());

    Assert.True(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_SINGLE, null));

    Assert.Equal("alt@kunde.test, " + MailFixture.Bcc, Envelope(Assert.Single(fx.Received(before))));
    Assert.Equal(new[] { "RE_Alt_1.pdf" }, MailFixture.Names(fx.GesendetHeute));
    // The resend is expected to need no confirmation box.
    Assert.Empty(view.Messages);
  }

  [Fact]
  public async Task SendAllSendsProviderLimitGroupsThenPausesMinutenLimitBeforeTheRest()
  {
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Batch_A_1.pdf", "a@kunde.test");
      fx.Pdf("RE_Batch_B_1.pdf", "b@kunde.test");
    }, s => { s.ProviderLimit = 1; s.MinutenLimit = 1; });
    int before = fx.SinkCount, sentAtPause = -1;
    DateTime pause = default;
    ctrl.OnNotifyChange += (s, e) =>
    {
      // At the progress notification whose parameter is 3, the handler records how many new mails
      // the sink holds and the time. The asserts expect one mail by then, and at least 59 seconds
      // from then until MAIL_SEND_ALL returns.
      if (e.ChangeId == UnitMailDefs.NOTIFICATION_MAIL_PROGRESS && (int)e.Parameter == 3)
      {
        sentAtPause = fx.SinkCount - before;
        pause = DateTime.Now;
      }
    };

    await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_ALL, null);

    Assert.Equal(1, sentAtPause);
    Assert.True(DateTime.Now - pause >= TimeSpan.FromSeconds(59));
    Assert.Equal(new[] { "a@kunde.test, " + MailFixture.Bcc, "b@kunde.test, " + MailFixture.Bcc }, fx.Received(before).Select(Envelope).OrderBy(t => t));
    // Both batch PDFs are expected to leave ERSTELLT once the second send finishes.
    Assert.Empty(MailFixture.Names(fx.Erstellt));
  }

  [Fact]
  public async Task TestMailGoesToTheSenderOnlyAndLeavesThePdf()
  {
    var view = new RecordingView();
    using var ctrl = fx.NewController(() => fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test"), view: view);
    int before = fx.SinkCount;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, ctrl.MailHandler.GetErstelltList().Single().Single());

    // A test mail is expected to reach only the Absender address, with no recipient and no Bcc,
    // and to leave the PDF in ERSTELLT.
    Assert.True(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_TEST, null));

    Assert.Equal(MailFixture.Absender, Envelope(Assert.Single(fx.Received(before))));
    Assert.Equal(new[] { "RE_Hof_West_9.pdf" }, MailFixture.Names(fx.Erstellt));
    Assert.Empty(view.Messages);
  }

  [Fact]
  public async Task PdfWithoutAddressIsRefusedWithAMessageAndStaysInErstellt()
  {
    var view = new RecordingView();
    // An empty Subject means the PDF carries no recipient address.
    using var ctrl = fx.NewController(() => fx.Pdf("RE_Ohne_Adresse_5.pdf", ""), view: view);
    int before = fx.SinkCount;
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, ctrl.MailHandler.GetErstelltList().Single().Single());

    // A refused send returns false, shows exactly one message, sends nothing and leaves the file
    // where it was.
    Assert.False(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_SINGLE, null));

    Assert.Single(view.Messages);
    Assert.Equal(0, fx.SinkCount - before);
    Assert.Equal(new[] { "RE_Ohne_Adresse_5.pdf" }, MailFixture.Names(fx.Erstellt));
  }

  [Fact]
  public void PreviewOpensForTheSelectedPdfAndForDmsAndClosesBeforeSending()
  {
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test");
      fx.Pdf("DMS_Hof_West_9.pdf", "berger@kunde.test", Path.Combine("DMS", "ERSTELLT"));
    });
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, ctrl.MailHandler.GetErstelltList().Single().Single());

    // DoEvents lets the preview form appear before it is looked up.
    ctrl.HandleAction(UnitMailDefs.MAIL_PREVIEW);
    Application.DoEvents();
    Assert.True(ctrl.PreviewIsOpen);
    Assert.Single(Application.OpenForms.OfType<FormPreview>());
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_FTP_CHANGED, ctrl.Dms.GetFileList().Single());
    ctrl.HandleAction(UnitMailDefs.MAIL_DMSPREVIEW);
    Application.DoEvents();
    // After the DMS preview, still only one FormPreview is expected, so the second preview does
    // not open a second window beside the first.
    Assert.Single(Application.OpenForms.OfType<FormPreview>());
    // MAIL_BEFORE_SEND is expected to close any open preview.
    ctrl.HandleAction(UnitMailDefs.MAIL_BEFORE_SEND);
    Application.DoEvents();

    Assert.False(ctrl.PreviewIsOpen);
    Assert.Empty(Application.OpenForms.OfType<FormPreview>());
  }

  [Fact]
  public void DeleteRemovesTheSelectedGroupAfterConfirmation()
  {
    var view = new RecordingView();
    using var ctrl = fx.NewController(() =>
    {
      fx.Pdf("RE_Haus_Nord_17.pdf", "maier@kunde.test");
      fx.Pdf("RE_Haus_Nord_18.pdf", "maier@kunde.test");
      fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test");
    }, view: view);
    SelectGroup(ctrl, "Haus_Nord");

    // RecordingView answers the confirmation box with yes, so the delete goes ahead. Only the
    // Haus_Nord PDFs may go, both on disk and in GetErstelltList.
    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_DELETE, true));

    Assert.Single(view.Messages);
    Assert.Equal(new[] { "RE_Hof_West_9.pdf" }, MailFixture.Names(fx.Erstellt));
    Assert.Equal(new[] { "Hof_West" }, ctrl.MailHandler.GetErstelltList().Select(g => g.Key));
  }

  [Fact]
  public async Task ExtraAttachmentIsStoredSentWithTheMailAndRemovedAgain()
  {
    // The extra file is placed under Root, not PdfDir, because NewController deletes PdfDir.
    var extra = Path.Combine(fx.Root, "AGB.txt");
    File.WriteAllText(extra, "AGB");
    using var ctrl = fx.NewController(() => fx.Pdf("RE_Hof_West_9.pdf", "berger@kunde.test"));
    int before = fx.SinkCount;

    ctrl.MailHandler.AddAttachment(new FileInfo(extra));
    // AddAttachment is expected to write the path into email.xml at once, since the check reads
    // the file from disk.
    Assert.Contains(extra, fx.EmailXml);
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_ERSTELLT_CHANGED, ctrl.MailHandler.GetErstelltList().Single().Single());
    Assert.True(await ctrl.HandleActionAsync(UnitMailDefs.MAIL_SEND_SINGLE, null));
    ctrl.MailHandler.DeleteAttachment(ctrl.MailHandler.AdditionalAttachments.Single());

    Assert.Equal(new[] { "AGB.txt", "RE_Hof_West_9.pdf" }, Assert.Single(fx.Received(before)).Attachments.OfType<MimePart>().Select(a => a.FileName).OrderBy(n => n));
    // DeleteAttachment is expected to take the path out of email.xml again.
    Assert.DoesNotContain(extra, fx.EmailXml);
  }

  [Fact]
  public void SettingsDialogStoresEmailXmlWithTheEncryptedPassword()
  {
    // No PDFs are needed. Typ None is the starting value, and a plain ViewGeneratorMail is used in
    // place of RecordingView.
    using var ctrl = fx.NewController(null, s => s.Typ = EmailTyp.None, new ViewGeneratorMail());
    // Registered before MAIL_OPEN_CONFIG opens the dialog; once the matching form is shown, the
    // callback fills it and clicks OK.
    Dialogs.WhenShown(f => f is FormMailSettings, f =>
    {
      Find<ComboBox>(f, "cbTyp").SelectedItem = EmailTyp.Mime;
      Find<TextBox>(f, "tbServer").Text = "smtp.kanzlei.test";
      Find<TextBox>(f, "tbPasswort").Text = "neu-123";
      Find<TextBox>(f, "tbProviderLimit").Text = "50";
      Find<Button>(f, "btnOk").PerformClick();
    });

    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_OPEN_CONFIG));

    var xml = fx.EmailXml;
    Assert.Contains("<Typ>Mime</Typ>", xml);
    Assert.Contains("<Server>smtp.kanzlei.test</Server>", xml);
    Assert.Contains("<ProviderLimit>50</ProviderLimit>", xml);
    // The password must not appear in plain text. CryptPasswort holds it encrypted, and it must
    // decrypt back with a CryptoService built the same way.
    Assert.DoesNotContain("neu-123", xml);
    var crypt = System.Xml.Linq.XElement.Parse(xml).Element("CryptPasswort").Value;
    Assert.Equal("neu-123", new CryptoService(UnitLogin.GetPw("")).Decrypt(crypt));
  }

  [Fact]
  public void MailTextTemplateIsEditedAndDeletedThroughFormTexte()
  {
    var config = Path.Combine(fx.PdfDir, "CONFIG");
    using var ctrl = fx.NewController(() =>
    {
      Directory.CreateDirectory(config);
      File.WriteAllText(Path.Combine(config, "Default.txt"), "alt");
    });
    // FormTexte lists the files of CONFIG. btnEdit opens EditorForm on the selected file, and
    // btnDelete asks for confirmation first.
    using var form = new FormTexte(ctrl);
    form.Show();
    var list = Find<ListBox>(form, "lbTexte");
    list.SelectedItem = "Default.txt";

    Dialogs.WhenShown(f => f is EditorForm, f => { ((EditorForm)f).EditText = "Grüß Gott [101]"; Find<Button>(f, "save").PerformClick(); });
    Find<Button>(form, "btnEdit").PerformClick();
    // Code page 28591 is ISO-8859-1, so the umlauts are expected as single bytes in that encoding.
    Assert.Equal("Grüß Gott [101]", File.ReadAllText(Path.Combine(config, "Default.txt"), System.Text.Encoding.GetEncoding(28591)));

    list.SelectedItem = "Default.txt";
    // The box titled Bestätigung is answered with OK, after which both the file and its list entry
    // are expected gone.
    Dialogs.WhenShown(f => f.Text == "Bestätigung", f => f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
    Find<Button>(form, "btnDelete").PerformClick();
    Assert.Empty(Directory.GetFiles(config));
    Assert.Empty(list.Items);
  }

  [Fact]
  public void DmsUploadSendsOneFileThenAllAndDeleteRemovesOne()
  {
    // FtpRoot is a fixed folder outside Root and is never cleaned, so unique names keep files from
    // earlier runs from affecting the asserts.
    var id = Guid.NewGuid().ToString("N");
    string[] names = { $"DMS_{id}_1.pdf", $"DMS_{id}_2.pdf", $"DMS_{id}_3.pdf" };
    var dms = Path.Combine("DMS", "ERSTELLT");
    using var ctrl = fx.NewController(() =>
    {
      fx.FtpAccount(UnitMailDefs.DMS_CONFIG, "data.dmsworld.at");
      foreach (var n in names)
        fx.Pdf(n, "maier@kunde.test", dms);
    });
    IFtpItem Item(string n) => ctrl.Dms.GetFileList().Single(i => i.FileInfo.Name == n);

    // Sequence: upload the first file, delete the second locally, then upload everything left.
    // Files 1 and 3 are expected on the server and in DMS/GESENDET (no date folder), file 2
    // nowhere, and DMS/ERSTELLT empty.
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_FTP_CHANGED, Item(names[0]));
    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_SEND_SINGLE_FTP));
    Assert.True(File.Exists(Path.Combine(MailFixture.FtpRoot, names[0])));
    ctrl.HandleAction(UnitMailDefs.MAIL_SELECTION_FTP_CHANGED, Item(names[1]));
    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_DELETE_FTP));
    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_SEND_ALL_FTP));

    Assert.True(File.Exists(Path.Combine(MailFixture.FtpRoot, names[2])));
    Assert.False(File.Exists(Path.Combine(MailFixture.FtpRoot, names[1])));
    Assert.Empty(MailFixture.Names(Path.Combine(fx.PdfDir, dms)));
    Assert.Equal(new[] { names[0], names[2] }, MailFixture.Names(Path.Combine(fx.PdfDir, "DMS", "GESENDET")));
  }

  [Fact]
  public void SupportUploadSendsTheSupportFilesAndMovesThemToGesendet()
  {
    var name = "Log_" + Guid.NewGuid().ToString("N") + ".txt";
    using var ctrl = fx.NewController(() =>
    {
      fx.FtpAccount("BeldadexSupport.xml", "127.0.0.1");
      Directory.CreateDirectory(Path.Combine(fx.PdfDir, "SUPPORT", "ERSTELLT"));
      File.WriteAllText(Path.Combine(fx.PdfDir, "SUPPORT", "ERSTELLT", name), "Fehlerprotokoll");
    });

    Assert.True(ctrl.HandleAction(UnitMailDefs.MAIL_SEND_SUPPORT_FTP));

    // The content is compared on the server side, so it proves that the upload itself worked.
    Assert.Equal("Fehlerprotokoll", File.ReadAllText(Path.Combine(MailFixture.FtpRoot, name)));
    Assert.Equal(new[] { name }, MailFixture.Names(Path.Combine(fx.PdfDir, "SUPPORT", "GESENDET")));
  }
}
