using System.IO.Pipes;
using System.Threading;
using LorleVel;
using PDF;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using PDF.View;
using PDF.ViewModel;
using Xunit;
using static Tests.FillPdf.FillPdfFixture;
using static Tests.Pdf.PdfFixture;

namespace Tests.FillPdf;

/// <summary>
/// FillPdf's logo button, and the commands other programs send through the pipe the controller
/// listens on while the program runs ("1;Anlage;FP01", then "/OPENPDF" Befund.pdf for the same object).
/// </summary>
[Collection("fillpdf")]
public class FillPdfPipeTests(FillPdfFixture fx)
{
  [Fact]
  public void LogoButtonOpensTheImporterAndThePipeCommandsFillTheirTemplates()
  {
    var ctrl = fx.NewController(out var views);
    var model = (PdfFrmModel)ctrl.GetViewModel(10006);
    string finished = null;
    views.Run = c =>
    {
      var main = new FormFillDocument(c);
      // Driven from another thread while this one runs the windows: the fill's progress dialog runs a modal loop of its own.
      T Ui<T>(Func<T> f) => (T)main.Invoke(f);
      void WaitFor(Func<bool> done)
      {
        for (var i = 0; i < 300 && !Ui(done); i++)
          Thread.Sleep(100);
      }
      main.Show();
      // The program's UI thread: the fill's awaits come back to this one (Mono's own context, which each new control
      // installs unless AutoInstall is off, posts to the thread that first made a window in this test process).
      var before = SynchronizationContext.Current;
      SynchronizationContext.SetSynchronizationContext(new FormContext(main));
      WindowsFormsSynchronizationContext.AutoInstall = false;
      var driver = Task.Run(() =>
      {
        try
        {
          Ui(() =>
          {
            var lb = Field<ListBox>(main, "lbPdfs");
            lb.SelectedItem = lb.Items.Cast<FileInfo>().Single(f => f.Name == "Befund.pdf");
            return Invoke(main, "BtnLogoClick", null, EventArgs.Empty);
          });
          var open = Ui(() => Application.OpenForms.OfType<FormFormular>().ToList());
          using (var pipe = new NamedPipeClientStream(".", Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName), PipeDirection.Out))
          {
            pipe.Connect(5000);
            var text = System.Text.Encoding.UTF8.GetBytes("1;Anlage;FP01");
            pipe.Write(text, 0, text.Length);
          }
          WaitFor(() => Application.OpenForms.OfType<FormFormular>().Except(open).Any());
          BraneRa.ErrorList.Instance.GetErrorsAsString();
          main.BeginInvoke(new Action(() => c.HandleAction(ControllerBase.EControllerActions.WinzwangOnlineOpenPDF, new PropertyItem { Key = "/OPENPDF", Value = "Befund.pdf" })));
          WaitFor(() => Application.OpenForms.OfType<WinProgressDialog>().Any(d => d.FinishBtn.Visible));
          finished = Ui(() => Application.OpenForms.OfType<WinProgressDialog>().First().Message.Text);
        }
        catch (Exception e)
        {
          finished = e.ToString();
        }
        finally
        {
          main.BeginInvoke(new Action(() => Application.OpenForms.OfType<WinProgressDialog>().ToList().ForEach(d => d.Close())));
        }
      });
      while (!driver.IsCompleted || Application.OpenForms.OfType<WinProgressDialog>().Any())
      {
        Application.DoEvents();
        Thread.Sleep(20);
      }
      foreach (var f in Application.OpenForms.OfType<Form>().ToList())
        f.Close();
      WindowsFormsSynchronizationContext.AutoInstall = true;
      SynchronizationContext.SetSynchronizationContext(before);
    };

    ctrl.RunApplication();

    Assert.Equal("Befund.pdf", model.SelectedFile.Name);
    Assert.Contains(ViewId.LogoImporter, views.Opened);
    Assert.Equal("PDF wurde erfolgreich erstellt.", finished);
    var filled = Directory.GetFiles(fx.Daten, "*.pdf").Single();
    Assert.Equal("FP01", new PdfDoc(new FileInfo(filled), fx.Vorlagen).Document.GetAllFields().OfType<IParserControl>().Single(f => f.Name == "OBJEKT").Value);
  }

  class FormContext(Control ui) : SynchronizationContext
  {
    public override void Post(SendOrPostCallback d, object state) => ui.BeginInvoke(d, state);
    public override void Send(SendOrPostCallback d, object state) => ui.Invoke(d, state);
  }
}
