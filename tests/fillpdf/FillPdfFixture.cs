using System.Collections;
using System.Reflection;
using JALVORO.Config;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Controller;
using PDF.Parser.Interfaces;
using PDF.View;
using PDF.ViewModel;
using Tests.Pdf;
using Xunit;

namespace Tests.FillPdf;

[CollectionDefinition("fillpdf")]
public class FillPdfCollection : ICollectionFixture<FillPdfFixture> { }

/// <summary>
/// FillPdf's objects FP01/FP02 (FillPdfData.sql, removed again by FillPdfClean.sql) in the database of `./start.sh --services`,
/// a template folder of its own (FillPdfTemplates) and the controller as Program.cs joins it.
/// </summary>
public class FillPdfFixture : IDisposable
{
  public readonly string Root = Path.Combine(Path.GetTempPath(), "fillpdftest-" + Guid.NewGuid().ToString("N"));
  public string Vorlagen => Path.Combine(Root, "PDFVorlagen");
  public string Daten => Path.Combine(Root, "PDFDaten");

  public FillPdfFixture()
  {
    Checkout.LoadSql("FillPdfClean.sql");
    Checkout.LoadSql("FillPdfData.sql");
  }

  /// <summary>A fresh template folder (with an imported logo BILD_Logo.png), then a new controller with FillPdf's windows.</summary>
  public ControllerPdfManager NewController(out FillViews views)
  {
    var adapter = PdfFixture.FreshFolders(Root);
    FillPdfTemplates.Write(Vorlagen);
    using (var logo = new Bitmap(250, 18))
      logo.Save(Path.Combine(Vorlagen, "BILD_Logo.png"), System.Drawing.Imaging.ImageFormat.Png);
    views = new FillViews();
    return new ControllerPdfManager(adapter, views);
  }

  /// <summary>Object nummer as the search grid lists it.</summary>
  public static IRecObjekt Objekt(PdfFrmModel model, string nummer) => ((IEnumerable)model.Objekt(nummer, "", "")).Cast<IRecObjekt>().Single();

  /// <summary>The FRM form filled for FP01 as "FRM befüllen" does it, shown.</summary>
  public FormFormular FillFrm(ControllerBase ctrl)
  {
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    var frm = new FileInfo(Path.Combine(Vorlagen, "Anlage.frm"));
    model.GetMasterParams(frm);
    var form = new FormFormular(ctrl, Daten);
    model.SetFrmView(form);
    Assert.Equal(ParserSucess.IsFormular, model.FillPdf(frm, form, Objekt(model, "FP01"), null).Success);
    form.Show();
    Application.DoEvents();
    return form;
  }

  /// <summary>The first value an SQL select gives.</summary>
  public static object Scalar(ControllerBase ctrl, string sql) => ((DbController)ctrl).DbConnection.ExecuteScalar(sql);

  /// <summary>The controls of a filled form by field name.</summary>
  public static Dictionary<string, IParserControl> Controls(FormFormular form) =>
    form.Tabs.SelectMany(t => t.GetAllControls()).Where(c => c != null).GroupBy(c => c.FieldName).ToDictionary(g => g.Key, g => g.First());

  /// <summary>Runs act on the next modal progress/question dialog once it shows (from within its message loop).</summary>
  public static void OnDialog(Action<WinProgressDialog> act) => Dialogs.WhenShown(f => f is WinProgressDialog, f => act((WinProgressDialog)f));

  public static T Field<T>(object target, string name) =>
    (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(target);

  public void Dispose()
  {
    Checkout.LoadSql("FillPdfClean.sql");
    try { Directory.Delete(Root, true); } catch { }
  }
}

/// <summary>FillPdf's windows, created as the program creates them and kept; Run replaces the main window's loop.</summary>
public class FillViews : ViewGeneratorFillPdf
{
  public readonly List<int> Opened = new();
  public readonly List<IViewBase> Views = new();
  public Action<ControllerBase> Run;

  public override void RunApplication(object dm)
  {
    if (Run == null)
      base.RunApplication(dm);
    else
      Run(Ctrl);
  }

  protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
  {
    Opened.Add(viewType);
    var view = base.InternalCreateView(contr, viewType);
    Views.Add(view);
    return view;
  }

  public T Get<T>() where T : class => Views.OfType<T>().LastOrDefault();
}
