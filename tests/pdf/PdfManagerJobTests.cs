/*
 * Tests that drive ControllerPdfManager the way its windows do. Each test gets a fresh template
 * folder holding Befund.pdf and Messprotokoll.pdf from fx.NewController. It reaches PdfFrmModel by
 * id 10006 and the structure models by 10014 and 10007, and runs the windows' private handlers
 * through PdfFixture.Invoke. It then checks the outcome by reading the written files back with
 * FrmDoc, PdfDoc or an iText reader. Windows are closed with views.CloseAll before files are
 * checked.
 */
using LorleVel;
using PDF;
using PDF.Engine;
using PDF.Parser.Configs;
using PDF.Parser.Frm;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View;
using PDF.ViewModel;
using Xunit;
using static LorleVel.UnitTypeDefs;
using static Tests.FillPdf.FillPdfFixture;
using static Tests.Pdf.PdfFixture;

namespace Tests.Pdf;

/// <summary>
/// The PDFManager's jobs, through ControllerPdfManager, its view models and data modules.
/// </summary>
[Collection("pdf")]
public class PdfManagerJobTests(PdfFixture fx)
{
  /// <summary>
  /// Keeps the listing's own order; callers sort the names where the order is not fixed.
  /// </summary>
  static string[] Names(IEnumerable<FileInfo> files) => files.Select(f => f.Name).ToArray();

  [Fact]
  public void TemplateListShowsFrmAndPdfFilesAndIsReadAgainAfterASave()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    // Written after the model exists: the first assert shows the list still holds only the two
    // PDFs until action 713 reads the folder again.
    File.WriteAllText(Path.Combine(fx.Vorlagen, "Alt.frm"), "");
    Assert.Equal(new[] { "Befund.pdf", "Messprotokoll.pdf" }, Names(model.PdfVorlagen).OrderBy(n => n));

    var refreshed = false;
    // The flag is or-ed in, so any RefreshLists notification sets it and a later notification of
    // another kind cannot clear it.
    ctrl.OnNotifyChange += (_, e) => refreshed |= e.ChangeId == MiscViewId.RefreshLists;
    ctrl.HandleAction(713, true);

    Assert.True(refreshed);
    Assert.Equal("Alt.frm", model.PdfVorlagen[0].Name);
    // The id 10006 and the enum value lead to the same model instance, so the refresh applies to
    // the model the window holds.
    Assert.Same(model, ctrl.GetViewModel(ViewModelTypEnum.PdfFrmModel));
  }

  [Fact]
  public void NewFrmOpensTheStructureEditorAndKeepsTabAndValidatedField()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    // FromPdf is cleared so that CreateNewFile makes an empty form rather than one built from a
    // PDF's fields.
    model.FromPdf = false;
    model.CreateNewFile("Neu.frm");
    ctrl.HandleAction(ViewId.Misc, MiscViewId.FormBuilder);
    // The structure editor opens the XML editor beside it.
    Assert.Equal(new[] { 10014, 10007 }, views.Opened);

    var structure = (FrmStructureModel)ctrl.GetViewModel(10014);
    // The tree is built from Formconfig, edited, and written back with SaveTree before
    // SaveFormConfig; the save writes Formconfig, so skipping SaveTree would store the form
    // without the new tab.
    var tv = new TreeView();
    TreeNodeBuilder.BuildTree(tv, structure.Formconfig);
    var tab = new FrmTabTreeNode(new FormTab { Name = "Allgemein", Label = "Allgemein" });
    tv.Nodes[0].Nodes.Add(tab);
    var field = new TextFormField { Name = "Alter", FieldName = "ALTER", Label = "Alter" };
    field.Validation.Type = Validationtype.Number;
    tab.Nodes.Add(new FrmFieldNode(field));
    TreeNodeBuilder.SaveTree(tv, structure.Formconfig);
    structure.SaveFormConfig();
    // The windows are closed before the file is read back with a new FrmDoc.
    views.CloseAll();

    var saved = new FrmDoc(new FileInfo(Path.Combine(fx.Vorlagen, "Neu.frm")), fx.Vorlagen);
    var savedField = Assert.IsType<TextFormField>(Assert.Single(Assert.Single(saved.Document.Tabs).Fields));
    Assert.Equal(Validationtype.Number, savedField.Validation.Type);
    Assert.True(File.Exists(Path.Combine(fx.Vorlagen, "Neu.xml")));
  }

  [Fact]
  public void PdfOpenedForFieldConfigurationShowsItsFieldsAndRenamesOne()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var pdf = model.PdfVorlagen.First(f => f.Name == "Befund.pdf");
    model.LoadFieldsForConfigCreation(pdf);
    // Reset to NotSet so the assert below shows that the PdfFormCreation action itself sets the
    // document type to Pdf.
    ctrl.ExchangeObject = Doctype.NotSet;
    ctrl.HandleAction(ViewId.Misc, MiscViewId.PdfFormCreation);
    Assert.Equal(10007, Assert.Single(views.Opened));
    Assert.Equal(Doctype.Pdf, ctrl.ExchangeObject);

    var config = (PdfStructureModel)ctrl.GetViewModel(10007);
    var editor = views.Get<FormConfigManager>();
    Assert.Contains("NAME", config.LoadPages("MainConfig").SelectMany(p => p.TemplateFields).Select(f => f.TemplateName));
    // The field is renamed in the PDF file itself; BntReopen reloads the template and
    // BtnSaveXmlClick stores the reloaded fields, so NAME disappears from the config.
    PdfHelper.ChangeFieldName(config.Parser.Doc.TemplateFilename, "NAME", "KUNDE");
    Invoke(editor, "BntReopen", null, EventArgs.Empty);
    Invoke(editor, "BtnSaveXmlClick", null, EventArgs.Empty);
    var names = config.LoadPages("MainConfig").SelectMany(p => p.TemplateFields).Select(f => f.TemplateName).ToList();
    views.CloseAll();

    Assert.Contains("KUNDE", names);
    Assert.DoesNotContain("NAME", names);
    // Befund.xml is the name the fixture gave in the template's CONFIGFILES property.
    Assert.True(File.Exists(Path.Combine(fx.Vorlagen, "Befund.xml")));
  }

  [Fact]
  public void StructureEditorsPreviewRunsTheFieldScriptsStoresAndClosesBackToTheEditor()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    // The ONCHANGE script on OBJEKT copies its value into MESSWERT, so setting OBJEKT in the
    // preview shows the event script running.
    WriteConfig(Path.Combine(fx.Vorlagen, "Mess.xml"), "SELECT X.ID FROM OBJEKT X WHERE X.NUMMER = @Objekt", [],
      new Tf("OBJEKT", Doc: "ONCHANGE$SETFIELDVALUE('MESSWERT', GETFIELDVALUE('OBJEKT'))$"));
    model.OpenPdfForFormsCreation(new FileInfo(Path.Combine(fx.Vorlagen, "Messprotokoll.pdf")));
    ctrl.HandleAction(ViewId.Misc, MiscViewId.FormBuilder);
    var editor = views.Get<FormFormularStructure>();

    Invoke(editor, "BtnFrmPreviewClick", null, EventArgs.Empty);
    // The preview is not created through the view generator, so it is looked up among the
    // application's open forms.
    var preview = Application.OpenForms.OfType<FormFormular>().Last();
    var fields = Controls(preview);
    fields["OBJEKT"].Value = "4711";
    Assert.Equal("4711", fields["MESSWERT"].Value);
    Assert.True(preview.InvokeStoreForm());
    preview.Close();
    // Closing the preview must leave the structure editor open.
    Assert.False(editor.IsDisposed);
    views.CloseAll();
  }

  [Fact]
  public void ScriptGivenToAPdfFieldIsWrittenIntoTheTemplatesNewXml()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    model.LoadFieldsForConfigCreation(model.PdfVorlagen.First(f => f.Name == "Befund.pdf"));
    ctrl.ExchangeObject = Doctype.NotSet;
    ctrl.HandleAction(ViewId.Misc, MiscViewId.PdfFormCreation);
    var editor = views.Get<FormConfigManager>();
    // Action 714 is given the field name NAME, and the script box of the field editor is filled
    // after it.
    ctrl.HandleAction(714, "NAME");
    Field<TextBox>(Field<FieldEditor>(editor, "feField"), "tbScript").Text = "Value = 'Huber';";
    // Befund.xml is chosen and applied before saving, so the script goes into that config, which
    // is the one read back after BntReopen.
    Field<ListBox>(editor, "lbConfigs").SelectedItem = "Befund.xml";
    Invoke(editor, "ChangeConfigClick", null, EventArgs.Empty);
    Invoke(editor, "BtnSaveXmlClick", null, EventArgs.Empty);
    Invoke(editor, "BntReopen", null, EventArgs.Empty);
    var config = (PdfStructureModel)ctrl.GetViewModel(10007);
    var name = config.LoadPages("Befund.xml").SelectMany(p => p.TemplateFields).Single(f => f.TemplateName == "NAME");
    views.CloseAll();

    Assert.Equal("Value = 'Huber';", name.Script);
  }

  [Fact]
  public void FormularAusPdfWritesAFrmWithThePdfFields()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    // Opening a PDF for form creation writes Messprotokoll.frm beside it; no save call is needed.
    model.OpenPdfForFormsCreation(new FileInfo(Path.Combine(fx.Vorlagen, "Messprotokoll.pdf")));
    views.CloseAll();

    var frm = new FrmDoc(new FileInfo(Path.Combine(fx.Vorlagen, "Messprotokoll.frm")), fx.Vorlagen);
    var fields = frm.Document.Tabs.SelectMany(t => t.Fields).Select(f => f.FieldName).ToList();
    Assert.Contains("OBJEKT", fields);
    Assert.Contains("MESSWERT", fields);
  }

  [Fact]
  public void SaveAsUserConfigAndFormularListWriteTheirFiles()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    model.OpenPdfForFormsCreation(new FileInfo(Path.Combine(fx.Vorlagen, "Befund.pdf")));
    // The lists are read again so that the Befund.frm just written is the single entry in
    // FormularConfigs.
    model.ReloadLists();
    var frm = model.FormularConfigs.Single();
    // The copy and the user config are written to the root, outside the template folder.
    var copy = Path.Combine(fx.Root, "Kopie.frm");
    var userConfig = Path.Combine(fx.Root, "UserConfig.xml");

    model.SaveAs(frm, copy);
    model.SaveUserConfig(frm, userConfig);
    model.CreateFrmList();

    Assert.EndsWith("Kopie.frm", new FrmDoc(new FileInfo(copy), fx.Vorlagen).Document.Name);
    Assert.Contains("Befund.frm", File.ReadAllText(userConfig));
    Assert.Contains("Befund", File.ReadAllText(Path.Combine(fx.Vorlagen, "FrmList.xml")));
  }

  [Fact]
  public void UserConfigOverrideAppliesInTheDesignerButIsNotSavedIntoTheForm()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var user = new UserConfig { BetriebName = "Username" };
    var overrides = new PropertyList();
    // Overrides /PARAMS for Befund.pdf only; the template itself holds "Objekt" from WritePdf.
    overrides.Add("/PARAMS", "Objekt;Partei");
    user.UserProperties.Add(new UserProperties { FormularName = "Befund.pdf", Properties = overrides });
    var userConfig = Path.Combine(fx.Vorlagen, "UserConfig.xml");
    using (var w = new StreamWriter(userConfig))
      new System.Xml.Serialization.XmlSerializer(typeof(UserConfig)).Serialize(w, user);

    model.LoadFieldsForConfigCreation(model.PdfVorlagen.First(f => f.Name == "Befund.pdf"));
    ctrl.ExchangeObject = Doctype.NotSet;
    ctrl.HandleAction(ViewId.Misc, MiscViewId.PdfFormCreation);
    var config = (PdfStructureModel)ctrl.GetViewModel(10007);
    Assert.Equal("Objekt;Partei", config.LoadProperties().Single(p => p.Key == "/PARAMS").Value);
    config.SaveProperty(new PropertyItem { Key = "/FLATTEN", Value = "TRUE" });
    config.SaveAll();
    views.CloseAll();
    // The user config is deleted before the PDF is read back, so the read shows what SaveAll
    // wrote: /FLATTEN is stored but the override of /PARAMS is not.
    File.Delete(userConfig);

    var saved = new PdfDoc(new FileInfo(Path.Combine(fx.Vorlagen, "Befund.pdf")), fx.Vorlagen);
    Assert.Equal("Objekt", saved.GetProperty("/PARAMS").Value);
    Assert.Equal("TRUE", saved.GetProperty("/FLATTEN").Value);
  }

  [Fact]
  public void LogoImporterSavesTheImportedPngUnderTheImageFieldsName()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    // SelectedFile names the template whose logo the ShowLogo action imports.
    model.SelectedFile = new FileInfo(Path.Combine(fx.Vorlagen, "Befund.pdf"));
    var png = Path.Combine(fx.Root, "logo.png");
    using (var bmp = new Bitmap(40, 20))
      bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);

    ctrl.HandleAction(ControllerBase.EControllerActions.WinzwangOnlineView, (int)PdfView.EViewActions.ShowLogo);
    var importer = views.Get<FormPdfLogoImporter>();
    Invoke(importer, "LoadFile", png);
    Invoke(importer, "btnSave_Click", null, EventArgs.Empty);
    views.CloseAll();

    // The PNG is stored in the template folder under the name of Befund.pdf's image field,
    // BILD_Logo.
    using var saved = Image.FromFile(Path.Combine(fx.Vorlagen, "BILD_Logo.png"));
    Assert.True(saved.Width > 0);
  }

  [Fact]
  public void PreviewFlattensTheFilledPdfAndSavesIt()
  {
    var ctrl = fx.NewController(out _);
    var target = Path.Combine(fx.Daten, "Befund-1.pdf");
    // The preview gets the template's bytes in memory and the target path; flattening writes the
    // file to that path.
    var dest = new ParserDestination(target) { PdfStream = new MemoryStream(File.ReadAllBytes(Path.Combine(fx.Vorlagen, "Befund.pdf"))) };
    var preview = new FormPreview(ctrl, dest, false);

    Invoke(preview, "btnFlatten_Click", null, EventArgs.Empty);

    var reader = new iTextSharp.text.pdf.PdfReader(target);
    // A flattened PDF has no form fields left.
    Assert.Empty(reader.AcroFields.Fields);
    reader.Close();
  }

  [Fact]
  public void BrokenFieldDefinitionIsReportedWithTheParsersMessage()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var broken = Path.Combine(fx.Vorlagen, "Kaputt.frm");
    // The text ends inside an element, so the file cannot be parsed as a form definition.
    File.WriteAllText(broken, "<FormConfig><Tabs><FormTab><Fields><FormField xsi:type=\"Unbekannt\"");
    BraneRa.ErrorList.Instance.GetErrorsAsString();

    // The load throws, and the parser's message is expected in ErrorList under the German text
    // "error while opening the file".
    Assert.ThrowsAny<Exception>(() => model.LoadFieldsForConfigCreation(new FileInfo(broken)));
    Assert.Contains("Fehler beim Öffnen der Datei", BraneRa.ErrorList.Instance.GetErrorsAsString());
  }
}
