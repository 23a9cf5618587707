/*
 * Fills a form PDF made on the spot for object 1001 and checks both the stored field values and
 * the flattened page. The test loads the SQL test data, writes the template and its XML config
 * into the template folder, asks the form model for the master parameters and the object record,
 * and calls FillPdf into the data folder. The finding the fill stored is deleted before any
 * assert, so a failing assert does not leave the row behind. After flattening no AcroForm fields
 * remain, so the values are then searched for as text strings on the page.
 */
using System.Collections;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using PDF.ViewModel;
using Xunit;

namespace Tests.Pdf;

/// <summary>
/// A form PDF made here (text box, check box, combo box) filled by the PDF parser the way FillPdf fills it,
/// for object 1001 of tests/data/testdata.sql; the saved file is read again and flattened.
/// </summary>
[Collection("pdf")]
public class PdfFillTests(PdfFixture fx)
{
  [Fact]
  public void FilledTextCheckAndComboValuesAreSavedAndFlattened()
  {
    Checkout.LoadSql("../data/testdata.sql");
    var ctrl = fx.NewController(out _);
    var template = Path.Combine(fx.Vorlagen, "Pruefbericht.pdf");
    PdfFixture.WritePdf(template, "Pruefbericht", "Pruefbericht.xml;", "NAME", "CB_OK", "CO_ART");
    // MASTER selects the object by @Objekt. The OBJEKT table takes its condition's @Objekt from
    // the master row's OBJEKT column, which is X.NUMMER under that alias.
    PdfFixture.WriteConfig(Path.Combine(fx.Vorlagen, "Pruefbericht.xml"),
      "SELECT X.ID, X.NUMMER OBJEKT, F.BRENNSTOFF FROM OBJEKT X JOIN FEUERSTAETTE F ON F.OBJEKT = X.NUMMER WHERE X.NUMMER = @Objekt", [("OBJEKT", "X.Nummer = @Objekt")],
      new Tf("NAME", "Value = [OBJEKT.SPERSON.NAME1];"), new Tf("CB_OK", "Value = 'J';"), new Tf("CO_ART", "Value = [MASTER.BRENNSTOFF];"));
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var file = new FileInfo(template);
    Assert.Equal(new[] { "Objekt" }, model.GetMasterParams(file));
    var objekt = ((IEnumerable)model.Objekt("1001", "", "")).Cast<IRecObjekt>().Single();

    var result = model.FillPdf(file, new ParserDestination(fx.Daten), objekt, null);
    var filled = result.Destination.DestinationFile;
    // The filled file is named after the finding's ID, which DeleteBefund parses from the file
    // name.
    DeleteBefund(ctrl, filled);

    Assert.Equal(ParserSucess.OK, result.Success);
    var doc = new PdfDoc(new FileInfo(filled), fx.Vorlagen);
    var values = doc.Document.GetAllFields().OfType<IParserControl>().ToDictionary(c => c.Name, c => c.Value?.ToString());
    Assert.Equal("Huber", values["NAME"]);
    // The script's 'J' is stored as the check box's export value Yes.
    Assert.Equal("Yes", values["CB_OK"]);
    // The combo stores the export value G, while the flattened page is expected to show the choice
    // text Gas.
    Assert.Equal("G", values["CO_ART"]);

    doc.Document.Form.FlattenFields();
    doc.Document.Save(filled);
    var reader = new iTextSharp.text.pdf.PdfReader(filled);
    // The flattened text may sit in the page content or in the XObjects listed in the page
    // resources, so all of them are joined. PDF string literals appear in parentheses, hence
    // "(Huber)".
    var page = System.Text.Encoding.Default.GetString(reader.GetPageContent(1)) + string.Concat(
      reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Xobject).Keys
        .Select(k => System.Text.Encoding.Default.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes((iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Xobject).Get(k))))));
    Assert.Empty(reader.AcroFields.Fields);
    Assert.Contains("(Huber)", page);
    Assert.Contains("(Gas)", page);
    reader.Close();
  }

  /// <summary>The finding the fill stored under the file's number.</summary>
  static void DeleteBefund(ControllerBase ctrl, string file)
  {
    // int.Parse throws when the file name is not purely numeric.
    var cmd = new SqlCommand("DELETE FROM BEFUND WHERE ID=@ID");
    cmd.Parameters.Add(new SqlParameterData("@ID", System.Data.DbType.Int32, int.Parse(Path.GetFileNameWithoutExtension(file))));
    ((DbController)ctrl).DbConnection.QuickExecuteCommand(cmd);
  }
}
