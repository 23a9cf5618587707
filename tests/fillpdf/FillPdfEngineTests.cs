using System.Collections;
using System.Xml.Linq;
using System.Xml.Serialization;
using LorleVel;
using MeldaVex.DBConnection;
using PDF.Parser.Frm;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View;
using PDF.ViewModel;
using Xunit;
using static Tests.FillPdf.FillPdfFixture;

namespace Tests.FillPdf;

/// <summary>
/// FillPdf's jobs where the PDF engine and the form controls decide the outcome: "Einlesen" and the FRM form Anlage.frm
/// (FillPdfTemplates), filled for FP01 of FillPdfData.sql.
/// </summary>
[Collection("fillpdf")]
public class FillPdfEngineTests(FillPdfFixture fx)
{
  /// <summary>Anlage.frm changed by edit; with a number field MESSWERT (two digits, no range) on its first tab, filled with 1.15.</summary>
  void EditAnlage(Action<FormConfig> edit)
  {
    var frmPath = Path.Combine(fx.Vorlagen, "Anlage.frm");
    var xs = new XmlSerializer(typeof(FormConfig));
    FormConfig frm;
    using (var r = new StreamReader(frmPath))
      frm = (FormConfig)xs.Deserialize(r);
    var messwert = new TextFormField { Name = "MESSWERT", FieldName = "MESSWERT", Label = "Messwert", Visible = true };
    messwert.Validation.Type = Validationtype.Number;
    messwert.Validation.Digits = 2;
    frm.Tabs[0].Fields.Add(messwert);
    edit(frm);
    using (var w = new StreamWriter(frmPath))
      xs.Serialize(w, frm);
    var xmlPath = Path.Combine(fx.Vorlagen, "Anlage.xml");
    var xml = XElement.Load(xmlPath);
    xml.Descendants("TemplateFields").First().Add(new XElement("TemplateField", new XElement("TemplateName", "MESSWERT"), new XElement("Script", "Value = 1.15;")));
    xml.Save(xmlPath);
  }

  [Fact]
  public void EinlesenReplacesACopyLeftInTmpByAnInterruptedRun()
  {
    var ctrl = fx.NewController(out _);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var file = new FileInfo(Path.Combine(fx.Vorlagen, "Befund.pdf"));
    model.GetMasterParams(file);
    var filled = model.FillPdf(file, new ParserDestination(fx.Daten), Objekt(model, "FP01"), null).Destination.DestinationFile;
    File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(fx.Daten, "TMP")).FullName, Path.GetFileName(filled)), "");

    model.ReloadLists();
    var report = model.WriteBlobs(null);

    Assert.Contains("wurde erfolgreich übertragen", report);
    Assert.Equal("FP01", Scalar(ctrl, $"SELECT OBJEKT FROM DATEN WHERE ID = {Path.GetFileNameWithoutExtension(filled)}"));
  }

  [Fact]
  public void MandatoryDefectsListHoldingTheObjectsDefectCountsAsFilled()
  {
    var ctrl = fx.NewController(out _);
    EditAnlage(frm => frm.Tabs.Single(t => t.Name == "Maengel").Fields.Single().Mandatory = true);
    var form = fx.FillFrm(ctrl);
    Controls(form)["PRUEFER"].Value = "Ing. Berger";

    Assert.False(form.RequiresValue);
    form.Close();
  }

  [Fact]
  public void NumberFieldWithTwoDigitsShowsItsValueUncut()
  {
    var ctrl = fx.NewController(out _);
    EditAnlage(_ => { });
    var form = fx.FillFrm(ctrl);

    Assert.Equal(1.15.ToString(), Controls(form)["MESSWERT"].Value);
    form.Close();
  }

  [Fact]
  public void NumberFieldWithoutRangeTakesATypedNumber()
  {
    var ctrl = fx.NewController(out _);
    EditAnlage(_ => { });
    var form = fx.FillFrm(ctrl);
    ((Control)Controls(form)["MESSWERT"].Control).Text = "12";
    // A rejected number shows its error box, closed here.
    Dialogs.WhenShown(f => f.Text == "Eingabefehler", f => f.Close());

    // Leaving the field validates it, as ValidateChildren does for every field.
    Assert.True(form.ValidateChildren());
    form.Close();
  }
}
