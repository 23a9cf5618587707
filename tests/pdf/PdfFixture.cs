using iTextSharp.text;
using iTextSharp.text.pdf;
using JALVORO.Config;
using LorleVel;
using PDF.Controller;
using PDF.View;
using Xunit;

namespace Tests.Pdf;

[CollectionDefinition("pdf")]
public class PdfCollection : ICollectionFixture<PdfFixture> { }

/// <summary>
/// A template folder of its own (PDF forms written here, .frm files made by the code) and the
/// controller as Program.cs joins it. Needs the database of `./start.sh --services`.
/// </summary>
public class PdfFixture : IDisposable
{
  public readonly string Root = Path.Combine(Path.GetTempPath(), "pdftest-" + Guid.NewGuid().ToString("N"));
  public string Vorlagen => Path.Combine(Root, "PDFVorlagen");
  public string Daten => Path.Combine(Root, "PDFDaten");

  /// <summary>A fresh template folder with Befund.pdf and Messprotokoll.pdf, then a new controller.</summary>
  public ControllerPdfManager NewController(out RecordingViews views)
  {
    if (Directory.Exists(Root))
      Directory.Delete(Root, true);
    foreach (var d in new[] { Vorlagen, Daten, Path.Combine(Root, "PDFError"), Path.Combine(Root, "Protokolle") })
      Directory.CreateDirectory(d);
    WritePdf(Path.Combine(Vorlagen, "Befund.pdf"), "Befund Heizung", "Befund.xml;", "NAME", "STRASSE", "OBJEKT", "CB_OK", "BILD_Logo");
    WritePdf(Path.Combine(Vorlagen, "Messprotokoll.pdf"), "Messprotokoll", "Mess.xml;", "OBJEKT", "MESSWERT");
    var adapter = new PlattformAdapterWinchim();
    var config = (PdfConfiguration)adapter.Configuration;
    config.PdfVorlagen = Vorlagen;
    config.PdfDaten = Daten;
    config.PdfErr = Path.Combine(Root, "PDFError");
    config.PdfProtokolle = Path.Combine(Root, "Protokolle");
    views = new RecordingViews();
    return new ControllerPdfManager(adapter, views);
  }

  /// <summary>A one-page PDF form with text fields, CB_ checkboxes, and the template properties in its info.</summary>
  public static void WritePdf(string path, string title, string configFiles, params string[] fields)
  {
    using var fs = File.Create(path);
    var doc = new Document(PageSize.A4);
    var writer = PdfWriter.GetInstance(doc, fs);
    doc.Open();
    doc.Add(new Paragraph(title));
    float y = 760;
    foreach (var f in fields)
    {
      var rect = new iTextSharp.text.Rectangle(200, y, f.StartsWith("CB_") ? 215 : 450, y + 18);
      writer.AddAnnotation(f.StartsWith("CB_") ? new RadioCheckField(writer, rect, f, "Yes").CheckField : new TextField(writer, rect, f).GetTextField());
      y -= 30;
    }
    doc.AddTitle(title);
    writer.Info.Put(new PdfName("PARAMS"), new PdfString("Objekt"));
    writer.Info.Put(new PdfName("CONFIGFILES"), new PdfString(configFiles));
    doc.Close();
  }

  public void Dispose()
  {
    try { Directory.Delete(Root, true); } catch { }
  }
}

/// <summary>
/// The PDFManager's windows, created as the program creates them; the ids and windows are kept so
/// a test can look at them and close them.
/// </summary>
public class RecordingViews : ViewGeneratorPdfManager
{
  public readonly List<int> Opened = new();
  public readonly List<IViewBase> Views = new();

  protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
  {
    Opened.Add(viewType);
    var view = base.InternalCreateView(contr, viewType);
    Views.Add(view);
    return view;
  }

  public T Get<T>() where T : class => Views.OfType<T>().LastOrDefault();

  public void CloseAll()
  {
    foreach (var v in Views.OfType<Form>())
      v.Dispose();
  }
}
