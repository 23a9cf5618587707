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
    var adapter = FreshFolders(Root);
    WritePdf(Path.Combine(Vorlagen, "Befund.pdf"), "Befund Heizung", "Befund.xml;", "NAME", "STRASSE", "OBJEKT", "CB_OK", "BILD_Logo");
    WritePdf(Path.Combine(Vorlagen, "Messprotokoll.pdf"), "Messprotokoll", "Mess.xml;", "OBJEKT", "MESSWERT");
    views = new RecordingViews();
    return new ControllerPdfManager(adapter, views);
  }

  /// <summary>Calls a window's own (private) handler as its button or menu would.</summary>
  public static object Invoke(object target, string method, params object[] args) =>
    target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)!.Invoke(target, args);

  /// <summary>A fresh folder root with the PDF folders (templates, filled, errors, logs), and the platform adapter set to them.</summary>
  public static PlattformAdapterWinchim FreshFolders(string root)
  {
    if (Directory.Exists(root))
      Directory.Delete(root, true);
    var adapter = new PlattformAdapterWinchim();
    var config = (PdfConfiguration)adapter.Configuration;
    config.PdfVorlagen = Path.Combine(root, "PDFVorlagen");
    config.PdfDaten = Path.Combine(root, "PDFDaten");
    config.PdfErr = Path.Combine(root, "PDFError");
    config.PdfProtokolle = Path.Combine(root, "Protokolle");
    foreach (var d in new[] { config.PdfVorlagen, config.PdfDaten, config.PdfErr, config.PdfProtokolle })
      Directory.CreateDirectory(d);
    return adapter;
  }

  /// <summary>A one-page PDF form with text fields, CB_ checkboxes, CO_ combo boxes (Gas/Oel/Holz exporting G/O/H), and the template properties in its info.</summary>
  public static void WritePdf(string path, string title, string configFiles, params string[] fields) =>
    WriteForm(path, title, new() { ["PARAMS"] = "Objekt", ["CONFIGFILES"] = configFiles }, fields);

  /// <summary>The same with the template properties given (PARAMS: the master parameters, e.g. "Objekt;Partei", CONFIGFILES, READONLY ...).</summary>
  public static void WriteForm(string path, string title, Dictionary<string, string> info, params string[] fields)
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
      writer.AddAnnotation(f.StartsWith("CB_") ? new RadioCheckField(writer, rect, f, "Yes").CheckField
        : f.StartsWith("CO_") ? new TextField(writer, rect, f) { Choices = new[] { "Gas", "Oel", "Holz" }, ChoiceExports = new[] { "G", "O", "H" } }.GetComboField()
        : new TextField(writer, rect, f).GetTextField());
      ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_LEFT, new Phrase(f), 60, y + 5, 0);
      y -= 30;
    }
    doc.AddTitle(title);
    foreach (var p in info)
      writer.Info.Put(new PdfName(p.Key), new PdfString(p.Value));
    doc.Close();
  }

  /// <summary>
  /// A template config as MainConfig reads it: the master table MASTER (its FatherTable element marks it as master; its
  /// parameters are the master record's, e.g. @Objekt, @Id), the record tables the scripts name with their conditions (their
  /// parameters filled from the master row's column of the same name), and the template fields.
  /// </summary>
  public static void WriteConfig(string path, string masterSql, (string name, string condition)[] tables, params Tf[] fields)
  {
    static System.Xml.Linq.XElement E(string n, object v) => v == null ? null : new System.Xml.Linq.XElement(n, v);
    var x = E("BaseParserConfig", new object[] {
      E("Tables", new object[] {
        E("Table", new object[] { E("Name", "MASTER"), E("SQL", masterSql), E("FatherTable", ""), E("Parameters", PdfParams(masterSql).ToArray()) }),
        tables.Select(t => E("Table", new object[] { E("Name", t.name), E("Condition", t.condition), E("Parameters", PdfParams(t.condition ?? "").ToArray()) })).ToArray() }),
      E("TemplatePages", E("TemplatePage", new object[] { E("PageNumber", 0),
        E("TemplateFields", fields.Select(f => E("TemplateField", new object[] { E("TemplateName", f.Name), E("DocScript", f.Doc),
          E("WritebackScript", f.Writeback), E("Script", f.Script), E("FieldType", f.Type) })).ToArray()) })) });
    x.Save(path);
  }

  /// <summary>Adds defaults to a table of a config WriteConfig wrote; when is the event (ONADD, BEFOREPOST ...), the Writeback scripts give the values.</summary>
  public static void AddDefaults(string path, string table, string when, params Tf[] fields)
  {
    var x = System.Xml.Linq.XElement.Load(path);
    var t = x.Element("Tables").Elements("Table").First(e => e.Element("Name").Value == table);
    t.Add(new System.Xml.Linq.XElement("DefaultCategories", new System.Xml.Linq.XElement("DefaultCategory", new System.Xml.Linq.XElement("When", when),
      new System.Xml.Linq.XElement("Defaults", fields.Select(f => new System.Xml.Linq.XElement("DefaultField",
        new System.Xml.Linq.XElement("TemplateName", f.Name), new System.Xml.Linq.XElement("WritebackScript", f.Writeback)))))));
    x.Save(path);
  }

  static IEnumerable<System.Xml.Linq.XElement> PdfParams(string sql) =>
    System.Text.RegularExpressions.Regex.Matches(sql, @"@\w+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value).Distinct()
      .Select(p => new System.Xml.Linq.XElement("Parameter", new System.Xml.Linq.XElement("Name", p)));

  public void Dispose()
  {
    try { Directory.Delete(Root, true); } catch { }
  }
}

/// <summary>A template field of a config: its scripts (Script fills, Writeback stores, Doc holds the control's event scripts) and type.</summary>
public record Tf(string Name, string Script = null, string Writeback = null, string Doc = null, string Type = null);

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
