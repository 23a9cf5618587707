/*
 * Runs FillPdf's jobs end to end against the fixture's database rows and template folder. It
 * covers the template filter kept in the registry, the object search grids, filling a PDF template
 * and the FRM form, and importing an edited filled PDF. It also covers the address book, defects
 * list and installations explorer dialogs. Each test takes a fresh controller and folders from
 * fx.NewController and drives the windows by setting their private controls through Field and
 * calling their event handlers through Invoke. Results are checked with Scalar on the stored rows
 * or by reading fields back from the written PDF. Forms a test leaves open, including previews
 * opened by storing the FRM form, are closed at its end, since Application.OpenForms is shared by
 * the tests that follow.
 */
using System.Collections;
using System.IO.Pipes;
using System.Threading;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using Microsoft.Win32;
using PDF;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using PDF.View;
using PDF.View.Enhanced;
using PDF.View.ParserControls;
using PDF.ViewModel;
using QuaneNo.Records.Anlage.AnlagenExplorer;
using Xunit;
using static Tests.FillPdf.FillPdfFixture;
using static Tests.Pdf.PdfFixture;

namespace Tests.FillPdf;

/// <summary>
/// The jobs of FillPdf, through ControllerPdfManager, FillPdf's windows, view models and data modules, on the
/// objects of FillPdfData.sql.
/// </summary>
[Collection("fillpdf")]
public class FillPdfJobTests(FillPdfFixture fx)
{
  /// <summary>
  /// Sorted names, so the comparison doesn't depend on the list's order.
  /// </summary>
  static string[] Names(ListBox lb) => lb.Items.Cast<FileInfo>().Select(f => f.Name).OrderBy(n => n).ToArray();

  [Fact]
  public void TemplateFilterIsKeptInTheRegistryAndRestored()
  {
    // The registry key where the form keeps PdfFilter; the value found before the test is written
    // back in finally.
    const string key = @"Software\Beldadex\Mobile Applications\Config";
    var before = Registry.CurrentUser.OpenSubKey(key)?.GetValue("PdfFilter");
    var ctrl = fx.NewController(out _);
    try
    {
      // The first form is disposed before the second one opens, so the filter typed here must
      // reach the registry by then.
      using (var form = new FormFillDocument(ctrl))
        Field<TextBox>(form, "tbPdfFilter").Text = "befund";
      using var again = new FormFillDocument(ctrl);

      Assert.Equal("befund", Registry.CurrentUser.OpenSubKey(key).GetValue("PdfFilter"));
      Assert.Equal("befund", Field<TextBox>(again, "tbPdfFilter").Text);
      // The restored filter is applied to the template list, not only shown in the box.
      Assert.Equal(new[] { "Kesselbefund.pdf" }, Names(Field<ListBox>(again, "lbPdfs")));
    }
    finally
    {
      // Writes the old value back, or an empty string when there was none.
      Registry.CurrentUser.CreateSubKey(key).SetValue("PdfFilter", before ?? "");
    }
  }

  [Fact]
  public void ObjectSearchFillsTheGridsThatFollowTheSelection()
  {
    var ctrl = fx.NewController(out _);
    using var form = new FormFillDocument(ctrl);
    form.Show();
    var lb = Field<ListBox>(form, "lbPdfs");
    lb.SelectedItem = lb.Items.Cast<FileInfo>().Single(f => f.Name == "Kesselbefund.pdf");
    Field<TextBox>(form, "tbNummer").Text = "FP01";
    // Calls the form's key handler with F9 directly, which searches for the number typed into
    // tbNummer.
    Invoke(form, "FormFillDocumentKeyDown", form, new KeyEventArgs(Keys.F9));
    // Lets the grids bind to the search result before they are read.
    Application.DoEvents();
    var parteien = Field<DataGridView>(form, "dgParam1");
    var top2 = parteien.Rows.Cast<DataGridViewRow>().Single(r => ((DGPartei)r.DataBoundItem).WgsNr == "Top 2");
    // Setting CurrentCell selects the party's row; WinForms rejects a hidden cell as current, so
    // the first visible one is taken.
    parteien.CurrentCell = top2.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
    Application.DoEvents();

    // dgParam0 holds the found object; dgParam2 follows the selected party Top 2 and must list
    // only its fireplace K2.
    Assert.Equal("FP01", ((DGObjekt)Assert.Single(Field<DataGridView>(form, "dgParam0").Rows.Cast<DataGridViewRow>()).DataBoundItem).Nummer);
    Assert.Equal("K2", ((DGFeuerstaette)Assert.Single(Field<DataGridView>(form, "dgParam2").Rows.Cast<DataGridViewRow>()).DataBoundItem).Bezeichnung);
  }

  [Fact]
  public void PdfTemplateIsFilledForTheChosenFireplaceAndKeptAsFinding()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var file = new FileInfo(Path.Combine(fx.Vorlagen, "Kesselbefund.pdf"));
    // The template is handed to GetMasterParams before FillPdf, as in every fill in these tests.
    model.GetMasterParams(file);
    // Single also checks that party 9410082 has exactly one fireplace.
    var kessel = ((IEnumerable)model.FeuerstaetteFromPartei("9410082")).Cast<DGFeuerstaette>().Single();

    var result = model.FillPdf(file, new ParserDestination(fx.Daten), kessel, null);

    Assert.Equal(ParserSucess.OK, result.Success);
    // Reads the written file's form fields back by name, with null values kept as null.
    var values = new PdfDoc(new FileInfo(result.Destination.DestinationFile), fx.Vorlagen).Document.GetAllFields()
      .OfType<IParserControl>().ToDictionary(c => c.Name, c => c.Value?.ToString());
    Assert.Equal(("Maier", "Top 2", "Niedertemperaturkessel", "O"), (values["NAME"], values["PARTEI"], values["KESSEL"], values["CO_BRENNSTOFF"]));
    // The output file's name without extension is the BEFUND row's id, so this checks the finding
    // is stored for FP01.
    Assert.Equal("FP01", Scalar(ctrl, $"SELECT OBJEKT FROM BEFUND WHERE ID = {Path.GetFileNameWithoutExtension(result.Destination.DestinationFile)}"));
  }

  [Fact]
  public void FrmFormStopsOnAnEmptyMandatoryFieldThenStoresAndWritesItsPdf()
  {
    var ctrl = fx.NewController(out _);
    var form = fx.FillFrm(ctrl);
    var c = Controls(form);
    Assert.Equal(new[] { "Allgemein", "Adressen", "Maengel" }, form.Tabs.Select(t => ((Control)t).Name));
    Assert.Equal("Maier", c["NAME"].Value);
    // A remark unique to this run, so a value stored by an earlier run can't satisfy the check.
    var remark = "Pruefung " + Guid.NewGuid().ToString("N").Substring(0, 8);
    c["BEMERKUNG"].Value = remark;
    string message = null;
    // Answers the next question dialog with Cancel, choosing not to save while PRUEFER is still
    // empty.
    OnDialog(d => { message = d.Message.Text; d.CancelBtn.PerformClick(); });
    Invoke(form, "BtnOkClick", null, EventArgs.Empty);

    Assert.Equal("Es wurden nicht alle nötigen Informationen eingegeben. Wollen Sie trotzdem speichern?", message);
    // After Cancel the form stays open and FREITEXT keeps its old value.
    Assert.False(form.IsDisposed);
    Assert.NotEqual(remark, Scalar(ctrl, "SELECT FREITEXT FROM OBJEKT WHERE NUMMER = 'FP01'"));

    // With PRUEFER filled, the second OK stores without asking.
    c["PRUEFER"].Value = "Ing. Berger";
    Invoke(form, "BtnOkClick", null, EventArgs.Empty);

    Assert.True(form.IsDisposed);
    Assert.Equal(remark, Scalar(ctrl, "SELECT FREITEXT FROM OBJEKT WHERE NUMMER = 'FP01'"));
    // Single holds because NewController gave this test an empty data folder.
    var pdf = Directory.GetFiles(fx.Daten, "*.pdf").Single();
    var fields = new PdfDoc(new FileInfo(pdf), fx.Vorlagen).Document.GetAllFields().OfType<IParserControl>().ToDictionary(f => f.Name, f => f.Value?.ToString());
    Assert.Equal(("Ing. Berger", remark), (fields["PRUEFER"], fields["BEMERKUNG"]));
    // Storing opens FormPreview windows, which would stay open for the next tests.
    foreach (var f in Application.OpenForms.OfType<FormPreview>().ToList())
      f.Close();
  }

  [Fact]
  public void EinlesenWritesTheRemarkEditedInTheFilledPdfAndTheFileIntoTheDatabase()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var file = new FileInfo(Path.Combine(fx.Vorlagen, "Befund.pdf"));
    model.GetMasterParams(file);
    var filled = model.FillPdf(file, new ParserDestination(fx.Daten), Objekt(model, "FP01"), null).Destination.DestinationFile;
    var remark = "Abgasrohr " + Guid.NewGuid().ToString("N").Substring(0, 8);
    // The filled PDF is edited outside FillPdf, as a user would edit it: written into memory, then
    // over the file once the stamper is closed.
    var reader = new iTextSharp.text.pdf.PdfReader(filled);
    using (var edited = new MemoryStream())
    {
      var stamper = new iTextSharp.text.pdf.PdfStamper(reader, edited);
      stamper.AcroFields.SetField("BEMERKUNG", remark);
      stamper.Close();
      File.WriteAllBytes(filled, edited.ToArray());
    }

    // ReloadLists picks up the file in the data folder before WriteBlobs imports it.
    model.ReloadLists();
    var report = model.WriteBlobs(null);

    Assert.Contains("wurde erfolgreich übertragen", report);
    // The edited BEMERKUNG field goes to FREITEXT; the DATEN row's id is the file name; the
    // imported file is gone from the folder.
    Assert.Equal(remark, Scalar(ctrl, "SELECT FREITEXT FROM OBJEKT WHERE NUMMER = 'FP01'"));
    Assert.Equal("FP01", Scalar(ctrl, $"SELECT OBJEKT FROM DATEN WHERE ID = {Path.GetFileNameWithoutExtension(filled)}"));
    Assert.False(File.Exists(filled));
  }

  [Fact]
  public void SearchFindsTheAddressBookEntryAndTheAddressDialogsStore()
  {
    // views keeps every window the controller creates, so dialogs opened by actions can be fetched
    // afterwards.
    var ctrl = fx.NewController(out var views);
    var form = fx.FillFrm(ctrl);
    var installateur = (IParserItemContainer)Controls(form)["INSTALLATEUR"];
    // The action, given the INSTALLATEUR field, opens the search dialog fetched from views below.
    ctrl.HandleAction(10019, installateur);
    var suche = views.Get<FormComboSuche>();
    // "Huem" must match only the entry FP-Huemer.
    Field<TextBox>(suche, "tbSuche").Text = "Huem";
    var list = Field<ListBox>(suche, "lbSuche");
    Assert.Equal("FP-Huemer", ((DataItem)Assert.Single(list.Items.Cast<object>())).Text);
    list.SelectedIndex = 0;
    Invoke(suche, "btnEdit_Click", null, EventArgs.Empty);
    var adressbuch = views.Get<FormAdressbuch>();
    // A random number, so the stored value proves this run wrote it.
    var tel = "0732 " + new Random().Next(1000, 9999);
    Field<TextBox>(Field<UcPerson>(adressbuch, "ucPerson"), "tbTel1").Text = tel;
    Invoke(adressbuch, "btnOk_Click", null, EventArgs.Empty);

    // With no argument this action opens the new-party dialog, FormPartei.
    ctrl.HandleAction(10018, null);
    var partei = views.Get<FormPartei>();
    var person = Field<UcPerson>(partei, "ucPerson");
    Field<TextBox>(person, "tbName1").Text = "Wagner";
    // PLZ, place and street are combo boxes, set through Text like free input.
    foreach (var (name, text) in new[] { ("cbPlz", "4020"), ("cbOrt", "Linz"), ("cbStrasse", "Landstrasse") })
      Field<ComboBox>(person, name).Text = text;
    Field<TextBox>(Field<UcPartei>(partei, "ucPartei"), "tbTuer").Text = "Top 3";
    Invoke(partei, "btnOk_Click", null, EventArgs.Empty);

    // Person 9410025 is the address book entry edited above; the party query checks the new Top 3
    // of FP01.
    Assert.Equal(tel, Scalar(ctrl, "SELECT TEL1 FROM PERSON WHERE ID = 9410025"));
    Assert.Equal("Wagner", Scalar(ctrl, "SELECT P.NAME1 FROM PARTEI X JOIN PERSON P ON P.ID = X.PERSON WHERE X.OBJEKT = 'FP01' AND X.WGSNR = 'Top 3'"));
    form.Close();
  }

  [Fact]
  public void DefectsListAndInstallationsExplorerOpenFromTheFormAndTheFireInspection()
  {
    var ctrl = fx.NewController(out var views);
    var form = fx.FillFrm(ctrl);
    var c = Controls(form);
    ((UniListBox)c["MAENGEL"]).HandleAction(new List<object> { "ADD" });
    var maengel = views.Get<FormMaengelliste>();
    var katalog = Field<DataGridView>(maengel, "dgMangelliste");
    // Makes catalogue defect FP-M2 the current row before continuing and adding it.
    katalog.CurrentCell = katalog.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Nummer"].Value?.ToString() == "FP-M2").Cells["Nummer"];
    Invoke(maengel, "BtnContinueClick", null, EventArgs.Empty);
    Invoke(maengel, "BtnAddClick", null, EventArgs.Empty);
    // BTN_ANLAGEN is on the second tab; PerformClick does nothing on a button that can't be
    // selected, so the tab is shown first.
    Field<TabControl>(form, "tabControl").SelectedIndex = 1;
    Application.DoEvents();
    ((Button)c["BTN_ANLAGEN"].Control).PerformClick();
    var explorer = ((VmFeuerungsanlagen)ctrl.GetViewModel(10022)).AnlagenExplorer;
    c["PRUEFER"].Value = "Ing. Berger";
    Invoke(form, "BtnOkClick", null, EventArgs.Empty);
    // The fire inspection opens the installations explorer a second time.
    ctrl.HandleAction(ControllerBase.EControllerActions.WinzwangOnlineView, (int)PdfView.EViewActions.FireInspection);

    // Three windows in this order: the defects form, then the explorer from the button and again
    // from the fire inspection.
    Assert.Equal(new[] { 10015, 10022, 10022 }, views.Opened);
    Assert.Equal(new[] { "F1", "F2" }, explorer.Parteien.SelectMany(p => p.Faenge).Select(f => f.Bezeichnung).OrderBy(b => b));
    // Storing the form must write the added defect exactly once.
    Assert.Equal(1, Convert.ToInt32(Scalar(ctrl, "SELECT COUNT(*) FROM MANGEL WHERE OBJEKT = 'FP01' AND NUMMER = 'FP-M2' AND MANGELID = 9410302")));
    foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f is FormPreview or FormFeuerungsanlagen).ToList())
      f.Close();
  }

  /// <summary>The FRM form filled, with defect M1 opened for editing in the defects form.</summary>
  private (ControllerBase ctrl, FormFormular form, Dictionary<string, IParserControl> c, FormMaengelliste maengel, IRecBase m1) EditDefectM1()
  {
    var ctrl = fx.NewController(out var views);
    var form = fx.FillFrm(ctrl);
    var c = Controls(form);
    var list = (UniListBox)c["MAENGEL"];
    var grid = Field<DataGridView>(list, "Dg");
    // M1 is found by its Nummer value in the grid's bound records.
    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((IRecBase)r.DataBoundItem).GetValue("Nummer")?.ToString() == "M1");
    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(x => x.Visible);
    // EDIT opens the defects form on the current row, which must therefore be set first.
    list.HandleAction(new List<object> { "EDIT" });
    // The record bound to the row is returned so a test can read what the edit left in it.
    return (ctrl, form, c, views.Get<FormMaengelliste>(), (IRecBase)row.DataBoundItem);
  }

  [Fact]
  public void ADefectWhoseDeadlineHasPassedKeepsItWhenEdited()
  {
    var (ctrl, form, c, maengel, m1) = EditDefectM1();
    // Adding without a change must not move the deadline that already passed seven days ago.
    Invoke(maengel, "BtnAddClick", null, EventArgs.Empty);
    // Checked before the form is stored: a lost deadline makes the store fail with a modal error dialog.
    Assert.Equal(DateTime.Today.AddDays(-7), m1.GetValue("Warndatum"));
    c["PRUEFER"].Value = "Ing. Berger";
    Invoke(form, "BtnOkClick", null, EventArgs.Empty);

    Assert.Equal(DateTime.Today.AddDays(-7), Scalar(ctrl, "SELECT WARNDATUM FROM MANGEL WHERE ID = 9410201"));
    foreach (var f in Application.OpenForms.OfType<FormPreview>().ToList())
      f.Close();
  }

  [Fact]
  public void ADefectMovedToAnotherFlueInTheAffectedItemsListIsStoredWithIt()
  {
    var (ctrl, form, c, maengel, _) = EditDefectM1();
    var betrifft = Field<ComboBox>(maengel, "cbBetrifft");
    // M1 starts on flue 9410101; the combo lists its choices as RecordKennung items.
    Assert.Equal(9410101, ((RecordKennung)betrifft.SelectedItem).Id);
    betrifft.SelectedItem = betrifft.Items.Cast<RecordKennung>().Single(k => k.Id == 9410102);
    Invoke(maengel, "BtnAddClick", null, EventArgs.Empty);
    c["PRUEFER"].Value = "Ing. Berger";
    Invoke(form, "BtnOkClick", null, EventArgs.Empty);

    // DATENSATZ holds the flue the defect belongs to.
    Assert.Equal(9410102, Scalar(ctrl, "SELECT DATENSATZ FROM MANGEL WHERE ID = 9410201"));
    foreach (var f in Application.OpenForms.OfType<FormPreview>().ToList())
      f.Close();
  }

  [Fact]
  public void InstallationsExplorerStoresAPartyEditedThere()
  {
    var ctrl = fx.NewController(out var views);
    var form = fx.FillFrm(ctrl);
    Field<TabControl>(form, "tabControl").SelectedIndex = 1;
    Application.DoEvents();
    ((Button)Controls(form)["BTN_ANLAGEN"].Control).PerformClick();
    var explorer = views.Get<FormFeuerungsanlagen>();
    var tree = Field<TreeView>(explorer, "treeView");
    // The party Top 1 is a top-level node tagged with ExpPartei.
    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => (n.Tag as ExpPartei)?.Wgsnr == "Top 1");
    Invoke(explorer, "btnFangNeu_Click", null, EventArgs.Empty);
    Field<TextBox>(explorer, "txGeschoss").Text = "2. OG";
    // OK stores the storey typed while the party's node was selected on party row 9410081.
    Invoke(explorer, "btnOk_Click", null, EventArgs.Empty);

    Assert.Equal("2. OG", Scalar(ctrl, "SELECT GESCHOSS FROM PARTEI WHERE ID = 9410081"));
    // Both windows are closed so they don't stay in Application.OpenForms for later tests.
    explorer.Close();
    form.Close();
  }
}
