/*
 * Lets the user pick a fill template (a PDF or an FRM form) from a filterable list, narrow down a
 * chain of database records in up to three grids, and have the view model fill the template for
 * the chosen record. The template's master parameter list, such as OBJEKT, PARTEI, FEUERSTAETTE,
 * sets how many grids are shown and what each holds. Picking a row in grid i refills grid i+1
 * through ChangeDataSource and RefreshGrids, and the current row of the last used grid is the
 * record that gets filled. PDF templates are filled on a worker thread behind a cancellable
 * progress dialog, while FRM templates are built at once into a FormFormular. Requests from the
 * controller arrive as a /OPENPDF property or a semicolon-separated string; they are moved to the
 * UI thread and take the same paths without the grids.
 */
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using BraneRa;
using PDF.Controller;
using PDF.Parser;
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using PDF.ViewModel;
using PDF.View.Properties;
using SharedViews;
using WINExtensions;
using LorleVel;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.PlattformExtensions;

namespace PDF.View {
  public partial class FormFillDocument : FormBase {
    #region Datafields

    /// <summary>
    /// Upper-case extension of the selected template without the dot, e.g. "PDF" or "FRM". It picks
    /// the form or PDF path in BtnContinueClick and sets the fill button's caption.
    /// </summary>
    private string filetype = "";

    /// <summary>
    /// The three grids in screen order. Grid i shows the rows for masterParameterList[i], and grid
    /// i+1 is refilled from the row chosen in grid i.
    /// </summary>
    private readonly List<DataGridView> gridviews = new();
    private readonly PdfFrmModel pdfFrmModel;
    /// <summary>
    /// Cache of template records built by LoadBefundvorlage, looked up by FileInfo reference.
    /// </summary>
    private readonly RecordList<RecordBefundVorlage> vorlagen = new();
    /// <summary>
    /// Ordered, upper-cased parameter names of the selected template; its count decides how many
    /// grids are visible and which grid holds the record to fill.
    /// </summary>
    private List<string> masterParameterList;
    /// <summary>
    /// Set when read-back finds no filled PDFs, or when the finish button of a read-back started on
    /// close is clicked.
    /// </summary>
    private bool closeForm;

    /// <summary>
    /// Record of the last fill started from the grids or from a pipe string; the /OPENPDF request
    /// fills with it again.
    /// </summary>
    private IRecObjekt savedMasterParam;

    /// <summary>
    /// Signature used to run pipe messages on the UI thread through Invoke.
    /// </summary>
    private delegate void HandlePipe(object sender, object message);
    /// <summary>
    /// Cancellation source of the running fill. Each caller replaces it just before calling
    /// FillPdf, and the progress dialog's cancel button cancels it.
    /// </summary>
    private CancellationTokenSource cts;
    private WinProgressDialog customMessage;
    /// <summary>
    /// Cancellation source and progress dialog of the database read-back, kept apart from the
    /// fill's pair.
    /// </summary>
    private CancellationTokenSource ctsblobs;
    private WinProgressDialog pdblobs;

    #endregion Datafields

    #region Constructors

    public FormFillDocument(ControllerBase controller) : base(controller) {
      InitializeComponent();
      lbVersion.Text = "4.2.2";
      try {
        pdfFrmModel = (PdfFrmModel) controller.GetViewModel(ViewModelTypEnum.PdfFrmModel);
        // The list is bound before the saved filter is restored, so it first uses the empty
        // filter; setting tbPdfFilter.Text below raises TbPdfFilterTextChanged when the text
        // differs, which rebinds the list with the saved filter.
        lbPdfs.DataSource = pdfFrmModel.GetFilteredVorlagen(tbPdfFilter.Text);
        lbPdfs.DisplayMember = "Name";
        tbPdfFilter.Text = Registry.CurrentUser.ReadRegistryKey(@"Software\Beldadex\Mobile Applications\Config", "PdfFilter");
        // Order matters: grid i belongs to masterParameterList[i].
        gridviews.Add(dgParam0);
        gridviews.Add(dgParam1);
        gridviews.Add(dgParam2);
        if (lbPdfs.SelectedItem is FileInfo showFile) {
          // A file "befund.frm" gives ".FRM", and Substring(1) drops the dot to leave "FRM".
          filetype = showFile.Extension.ToUpper().Substring(1);
          // When the template yields no master parameters the next template is selected. Changing
          // SelectedIndex also runs LbPdfsSelectedIndexChanged, which stores that template's list
          // or the single OBJEKT default.
          while (masterParameterList == null) {
            masterParameterList = pdfFrmModel.GetMasterParams(showFile);
            if(masterParameterList == null)
              lbPdfs.SelectedIndex++;
          }
          if (masterParameterList == null) {
            masterParameterList = new List<string>();
            masterParameterList.Add("OBJEKT");
          }
          // Names are later compared with upper-case literals such as "OBJEKT", so they are
          // upper-cased and trimmed here.
          for (var i=0;i<masterParameterList.Count;i++)
            masterParameterList[i] = masterParameterList[i].ToUpper().Trim();
        }
      } catch (Exception ex) {
        // Start-up errors are collected in the shared ErrorList instead of being shown.
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
      }

      Init();
      // The handlers are attached only after Init, so the bindings Init makes do not start the
      // cascade; Init runs it once itself through ChangeDataSource(0).
      dgParam0.DataSourceChanged += DataSourceChanged;
      dgParam1.DataSourceChanged += DataSourceChanged;
      dgParam2.DataSourceChanged += DataSourceChanged;
    }

    #endregion Constructors

    #region Events

    /// <summary>
    /// DoEvents first handles pending window messages. Only WinzwangOnlineOpenPDF is acted on, and
    /// Invoke runs the handler on the UI thread and waits for it.
    /// </summary>
    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e) {
      System.Windows.Forms.Application.DoEvents();
      if (e.ChangeId != ControllerBase.EControllerActions.WinzwangOnlineOpenPDF)
        return;

      HandlePipe openPdf = HandlePipeMessage;
      Invoke(openPdf, sender, e.Parameter);
    }

    /// <summary>
    /// Handles two message shapes: a PropertyItem whose key is /OPENPDF and whose value is a
    /// template file name, or a string of semicolon-separated fields.
    /// </summary>
    private void HandlePipeMessage(object sender, object message) {
      BringToFront();
      switch (message) {
        case PropertyItem pi:
          try {
            if (pi.Key.ToUpper().Trim().Equals("/OPENPDF")) {
              // The name is matched without regard to case or surrounding blanks, and only against
              // templates in the currently filtered list; an unknown name does nothing.
              var showFile = lbPdfs.Items.Cast<FileInfo>().ToList().FirstOrDefault(x=> x.Name.ToUpper().Trim().Equals(pi.Value.ToUpper().Trim()));
              if (showFile == null)
                break;
              // Output goes to a "PDFDaten" folder beside the template's folder. For
              // C:\A\Vorlagen\x.pdf the parent of the directory is C:\A, giving C:\A\PDFDaten;
              // without a grandparent folder the relative name "PDFDaten" is kept.
              var parserDestDir = "PDFDaten";
              var parentFullName = showFile.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
              if (parentFullName != null)
                parserDestDir = Path.Combine(parentFullName, parserDestDir);

              // The data module is switched to the template before it is filled.
              pdfFrmModel.SwitchDataModul(showFile);
              cts = new CancellationTokenSource();
              // FillPdf is not awaited, so this handler returns once the progress dialog is up and
              // the fill is running.
              FillPdf(showFile,
                           new ParserDestination(
                             parserDestDir),
                           savedMasterParam, cts.Token);
            }
          } catch(BefundException ex) {
            MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;
        default: {
          // Field 0 must be "1". Field 1 is a template name prefix, field 2 an object number, and
          // fields 3, 4, 5, 7, 8 and 9 are ids. For "1;Befund;4711;12" the first template starting
          // with "Befund" is selected, object 4711 is shown, and RauchfangId becomes 12.
          var parameter = message?.ToString().Split(';');
          if (parameter[0] == "1" && parameter.Length > 2) {
            // FindString returns the first item whose display text starts with the given text,
            // ignoring case, or -1 if there is none.
            var itemNr = lbPdfs.FindString(parameter[1]);
            if (itemNr < 0)
              return;
            // Selecting the item runs LbPdfsSelectedIndexChanged, which reloads
            // masterParameterList for this template before it is searched on the next line.
            lbPdfs.SetSelected(itemNr, true);
            var indexOfView = masterParameterList.IndexOf("OBJEKT");

            if (indexOfView >= 0)
              gridviews[indexOfView].DataSource = pdfFrmModel.Objekt(parameter[2], null, null);
            
            if (lbPdfs.SelectedItem is not FileInfo selPdfFileInfo)
                return;
            
            var parserDestDir = "PDFDaten";
            var parentFullName = selPdfFileInfo?.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
            if (parentFullName != null)
              parserDestDir = Path.Combine(parentFullName, parserDestDir);
            cts = new CancellationTokenSource();

            var masterParam = new Parser.Parser.RecObj {
              Objekt = parameter[2]
            };
            // Each id is parsed in its own try block, so a missing or non-numeric field leaves
            // only that id unset and the rest still count.
            try { masterParam.RauchfangId = int.Parse(parameter[3]); } catch { }
            try { masterParam.FeuerstaetteId = int.Parse(parameter[4]); } catch { }
            try { masterParam.MessungId = int.Parse(parameter[5]); } catch { }
            try { masterParam.ErledigtId = int.Parse(parameter[7]); } catch { }
            try { masterParam.ParteiId = int.Parse(parameter[8]); } catch { }
            try { masterParam.Id = int.Parse(parameter[9]); } catch { }

            // Files ending in .pdf are filled behind the progress dialog; any other template is
            // built at once as a form.
            if (selPdfFileInfo.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
              FillPdf(selPdfFileInfo,
                      new ParserDestination(
                        parserDestDir),
                      masterParam, cts.Token);
            else {
              // Layout is suspended while the model adds fields to the new form and resumed after
              // any outcome. SetFrmView tells the model which form it fills.
              var parserDestination = new FormFormular(Ctrl, parserDestDir);
              parserDestination.SuspendLayout();
              pdfFrmModel.SetFrmView(parserDestination);
              savedMasterParam = masterParam;
              var pInfoForm=pdfFrmModel.FillPdf(selPdfFileInfo, parserDestination, masterParam, null);
              if (pInfoForm != null && pInfoForm.Success == ParserSucess.IsFormular) {
                parserDestination.Show();
                parserDestination.BringToFront();
                // TopMost keeps the new form above this window, which was just brought to front.
                parserDestination.TopMost = true;
                parserDestination.Focus();
              } else if (pInfoForm != null && pInfoForm.Success == ParserSucess.DatabaseError)
                MessageBox.Show("Kein Datensatz vorhanden.\nFormular konnte nicht erstellt werden!" + pInfoForm.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
              else
                MessageBox.Show("Fehler bei Erstellung des Formulars. Details:\n" + pInfoForm?.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Warning);
              parserDestination.ResumeLayout();
              break;
            }
          }
          break;
        }
      }
    }

    private RecordBefundVorlage LoadBefundvorlage(FileInfo fileInfo) {
      var id = 0;
      if (fileInfo == null)
        return null;
      // FileInfo does not override equality, so this is a reference match: a FileInfo for the same
      // path from another list builds a new record.
      var rec = vorlagen.FirstOrDefault(p=>p.FileInfo == fileInfo);
      if (rec == null) {
        try {
          Dictionary<string, string> filter = new();
          // /FILTER entries have the form "key=value", e.g. "Typ=Ofen" gives key "Typ" and value
          // "Ofen". An entry without '=' or a repeated key throws, the catch below swallows it,
          // and null is returned without caching.
          var filterlist= pdfFrmModel?.GetProperty(fileInfo, "/FILTER");
          if (filterlist != null) {
            foreach (var filterpair in filterlist) {
              filter.Add(filterpair.Split('=')[0], filterpair.Split('=')[1]);
            }
          }
          // PREVIEW defaults to true and ONLYPRINT to false when the property is absent.
          rec = new RecordBefundVorlage(++id, fileInfo,
                                        GetPdfPropertyString(fileInfo, "/PRINTER"), filter,
                                        GetPdfPropertyBool(fileInfo, "/PREVIEW", true),
                                        GetPdfPropertyBool(fileInfo, "/ONLYPRINT", false),
                                        GetPdfPropertyString(fileInfo, "/VERSION"));
          vorlagen.Add(rec);
        } catch {
          // ignored
        }
      }
      return rec;
    }

    /// <summary>
    /// Raw property values as the model returns them; null when there is no model.
    /// </summary>
    public List<string> GetPdfProperties(FileInfo file, string type) {
      return pdfFrmModel?.GetProperty(file, type);
    }

    /// <summary>
    /// First value of the property, or null when it is missing or empty.
    /// </summary>
    public string GetPdfPropertyString(FileInfo file, string type) {
      var result = pdfFrmModel?.GetProperty(file, type);
      string value = null;
      if (result != null) {
        if (result.Count > 0)
          value = result[0];
      }
      return value;
    }

    /// <summary>
    /// With defaultval true, a missing or empty property counts as true; otherwise only "TRUE" in
    /// any case and with any blanks counts as true. "/PREVIEW" set to "no" gives false, and an
    /// absent one gives true.
    /// </summary>
    public bool GetPdfPropertyBool(FileInfo file, string type, bool defaultval) {
      var result = pdfFrmModel?.GetProperty(file, type);
      bool value;
      if (defaultval) {
        value=result==null || result.Count==0 || result[0].ToUpper().Trim()=="TRUE";
      } else {
        value=result!=null && result.Count>0 && result[0].ToUpper().Trim()=="TRUE";
      }
      return value;
    }

    private void BtnSucheClick(object sender, EventArgs e) {
      // The search grid is the one at OBJEKT's position; without OBJEKT there is nothing to
      // search.
      var i = masterParameterList.IndexOf("OBJEKT");
      if (i < 0)
        return;
      // Blank search boxes are passed on as empty strings.
      gridviews[i].DataSource = pdfFrmModel.Objekt(tbNummer.Text, tbName.Text, tbStrasse.Text);
      HideRows(gridviews[i]);
    }

    private void BtnContinueClick(object sender, EventArgs e) {
      try {
        var showFrm = lbPdfs.SelectedItem as FileInfo;

        // Parameters are read again from the template, so edits to its properties count without
        // reselecting it.
        masterParameterList = pdfFrmModel.GetMasterParams(showFrm);
        if (masterParameterList == null || masterParameterList.Count == 0) {
          MessageBox.Show(
                          @"Keine Parameter in der PDF angegeben. Stellen Sie sicher, dass Sie die richtige " + filetype + @"Datei gewählt haben und dass der Eintrag /PARAMS in den Eigenschaften definiert ist.", @"Fehler", MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);
          return;
        }

        for (var i = 0; i < masterParameterList.Count; i++)
          masterParameterList[i] = masterParameterList[i].ToUpper().Trim();

        // The record to fill is the current row of the last grid in use. For OBJEKT, PARTEI,
        // FEUERSTAETTE the count is 3, so dgParam2's row is taken; with no row or a row that is
        // not an IRecObjekt nothing happens.
        var iIdx = masterParameterList.Count - 1;
        if (gridviews[iIdx]?.CurrentRow?.DataBoundItem is not IRecObjekt dataBoundItem) return;

        savedMasterParam = dataBoundItem;
        var parentFullName =
          showFrm?.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar)
                 .TrimEnd(Path.DirectorySeparatorChar);

        cts = new CancellationTokenSource();
        // FRM templates are built at once into a FormFormular; every other type goes through the
        // asynchronous PDF fill.
        if (showFrm != null && filetype.Equals("FRM")) {
          var parserDestDir = "PDFDaten";
          if (parentFullName != null)
            parserDestDir = Path.Combine(parentFullName, parserDestDir);
          var parserDestination = new FormFormular(Ctrl, parserDestDir);
          parserDestination.SuspendLayout();
          pdfFrmModel.SetFrmView(parserDestination);
          var pInfo=pdfFrmModel.FillPdf(showFrm, parserDestination, dataBoundItem, null);
          if (pInfo?.Success == ParserSucess.IsFormular) {
            parserDestination.Show();
          } else if (pInfo?.Success == ParserSucess.DatabaseError)
            MessageBox.Show("Kein Datensatz vorhanden.\nFormular konnte nicht erstellt werden!" + pInfo.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
          else
            MessageBox.Show("Fehler bei Erstellung des Formulars. Details:\n" + pInfo?.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Warning);
          parserDestination.ResumeLayout();
        } else {
          var parserDestDir = "PDFDaten";
          if (parentFullName != null)
            parserDestDir = Path.Combine(parentFullName, parserDestDir);
          FillPdf(showFrm,
                       new ParserDestination(
                         parserDestDir),
                       dataBoundItem, cts.Token);
        }
      } catch(BefundException ex) {
        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The progress dialog opens first and the model's FillPdf runs on a pool thread with a
    /// ProgressHandler bound to the token and the dialog's text. The dialog is then turned into a
    /// result dialog, and its finish button closes it and, when a file was made, opens the result.
    /// </summary>
    private async Task FillPdf(FileInfo vorlage, IParserDestination destination, IRecObjekt masterparam, CancellationToken ct) {
      ParserFileInfo pInfo = null;
      
      customMessage = new WinProgressDialog("Status", "Bereite Vorlage vor..",
                                                  "Ok", "Abbrechen") { StartPosition = FormStartPosition.CenterScreen, TopMost = true };
      
      // The button cancels the field cts, which is the source the callers took ct from just before
      // this call.
      customMessage.CancelBtn.Click += (sender, e) => {
                               cts.Cancel();
                             };
         
      var progressFormTask = customMessage.ShowDialogAsync(); 
      try {
      // Cancellation before or during the run ends in OperationCanceledException, which is
      // swallowed; the message below then reports the abort.
      await Task.Run(() => {
        var progress = new ProgressHandler(ct, customMessage.Message);
        
        try {
          pInfo = pdfFrmModel.FillPdf(vorlage,
                                      destination, masterparam, progress);
        } catch(BefundException ex) {
          MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
      }, ct);
      
      } catch (OperationCanceledException) {
      } catch (Exception ex) {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
      }
      // Errors logged to ErrorList while filling decide between the plain success message and the
      // partial one.
      string fillingmsg=SingletonProvider<ErrorList>.Instance.GetErrorsAsString();
      customMessage.CancelBtn.Visible = false;
      customMessage.FinishBtn.Visible = true;
      // Click handlers run in the order they were added, so the dialog closes before OpenPdf below
      // shows the result.
      customMessage.FinishBtn.Click += (sender, e) => {
                                         customMessage.Close();
                                       };
      // Cases are checked in order: cancelled with no result, no result, no database record,
      // success with no errors, success with errors. Only the last two open the result on finish.
      if (pInfo == null && ct.IsCancellationRequested) {
        customMessage.Message.Text = "Vorgang wurde abgebrochen.";
        customMessage.Text = "Abbbruch";
      } else if (pInfo == null) {
        customMessage.Message.Text = "PDF konnte nicht erstellt werden.";
        customMessage.Text = "Fehler";
      } else if (pInfo.Success == ParserSucess.DatabaseError) {
        customMessage.Message.Text = "Kein Datensatz vorhanden ! --> PDF wurde nicht erstellt!";
        customMessage.Text = "Fehler";
      } else if (string.IsNullOrEmpty(fillingmsg)) {
        customMessage.FinishBtn.Click += (sender, e) => {
                                           OpenPdf(pInfo);
                                         };
        customMessage.Message.Text = @"PDF wurde erfolgreich erstellt.";
        customMessage.Text = "Erfolg";
      } else {
        customMessage.Message.Text = "PDF wurde erzeugt.\nEs gab folgende Fehler:\n" + fillingmsg;
        customMessage.Text = "Fehler";
        customMessage.FinishBtn.Click += (sender, e) => {
                                           OpenPdf(pInfo);
                                         };
      }
      await progressFormTask;
    }

    /// <summary>
    /// A form result shows its destination view, while a file result is opened in the program
    /// registered for it, with no arguments.
    /// </summary>
    private void OpenPdf(ParserFileInfo parserInfo) {
      if (parserInfo.IsFormular == ParserFileInfoType.Form) {
        ((IFormView) parserInfo.Destination).Show();
      } else {
        parserInfo.Destination.DestinationFile.OpenExternalProgram("");
      }
    }

    /// <summary>
    /// Both handlers rebuild the next grid for the grid that raised the event; exceptions are
    /// swallowed, so a failed lookup leaves the next grid as it was.
    /// </summary>
    private void DataSourceChanged(object sender, EventArgs e) {
      try {
        ChangeDataSource(GetIndexofView(sender));
      } catch (Exception) {
        // ignored
      }
    }
    private void SelectionChanged(object sender, EventArgs e) {
      try {
        ChangeDataSource(GetIndexofView(sender));
      } catch (Exception) {
        // ignored
      }
    }
    /// <summary>
    /// Refills the grid after grid index from the row chosen there: parties and flues of the
    /// object, fireplaces and done appointments of the chosen party ("Haus": the object's own,
    /// "Alle": all of the object), services of the object for the chosen template. The rows are
    /// narrowed by the template's /FILTER.
    /// </summary>
    private void ChangeDataSource(int index) {
      // There is no grid after the last parameter. With three parameters, index 1 fills grid 2,
      // and index 2 returns here.
      if (index < 0 || masterParameterList == null || index + 1 >= masterParameterList.Count)
        return;
      // The object number always comes from grid 0, whichever grid raised the change.
      var objekt = (gridviews[0].CurrentRow?.DataBoundItem as DGObjekt)?.Nummer;
      // partei is null unless this grid shows parties. Then an Id above 0 limits the lists to that
      // party, -1 stands for the object itself, and anything else or null takes all of the object.
      var partei = gridviews[index].CurrentRow?.DataBoundItem as DGPartei;
      var parteiId = partei?.Id.ToString();
      var list = masterParameterList[index + 1] switch {
        "PARTEI" => pdfFrmModel.Partei(objekt),
        "RAUCHFANG" => pdfFrmModel.RauchfangFromAll(objekt),
        "FEUERSTAETTE" => partei?.Id > 0 ? pdfFrmModel.FeuerstaetteFromPartei(parteiId)
          : partei?.Id == -1 ? pdfFrmModel.FeuerstaetteFromObjekt(objekt) : pdfFrmModel.FeuerstaetteFromAll(objekt),
        "TERMINERLEDIGT" => partei?.Id > 0 ? pdfFrmModel.TerminerledigtFromPartei(parteiId)
          : partei?.Id == -1 ? pdfFrmModel.TerminerledigtFromObjekt(objekt) : pdfFrmModel.TerminerledigtFromAll(objekt),
        "LEISTUNG" => pdfFrmModel.LeistungenFromAll(objekt, (lbPdfs.SelectedItem as FileInfo)?.Name ?? ""),
        _ => null
      };
      if (list == null)
        return;
      var records = list.Cast<IRecBase>().ToList();
      // When FilterTable returns null, the rows are shown unfiltered.
      RefreshGrids(index, pdfFrmModel.FilterTable(records, masterParameterList[index + 1], LoadBefundvorlage(lbPdfs.SelectedItem as FileInfo)) ?? records);
    }

    /// <summary>
    /// The columns exist only once the grid is bound, so they are hidden here.
    /// </summary>
    private void Completed(object sender, DataGridViewBindingCompleteEventArgs e) {
      HideRows(sender as DataGridView);
    }

    /// <summary>
    /// Casts the rows to the type of the next grid and binds them. The binding raises
    /// DataSourceChanged on that grid, which refills the grid after it, so one choice cascades to
    /// the end.
    /// </summary>
    private void RefreshGrids(int index, List<IRecBase> records) {
      if (records == null)
        return;

      switch (masterParameterList[index + 1]) {
        case "PARTEI":
          gridviews[index + 1].DataSource = records.ConvertAll(o => (DGPartei) o);
          break;
        case "FEUERSTAETTE":
          gridviews[index + 1].DataSource = records.ConvertAll(o => (DGFeuerstaette) o);
          break;
        case "TERMINERLEDIGT":
          gridviews[index + 1].DataSource = records.ConvertAll(o => (DGTerminErledigt) o);
          break;
        case "RAUCHFANG":
          gridviews[index + 1].DataSource = records.ConvertAll(o => (DGRauchfang) o);
          break;
        case "LEISTUNG":
          gridviews[index + 1].DataSource = records.ConvertAll(o => (DGLeistung) o);
          break;
      }
      // Hides the columns of the grid that raised the change; the new grid's columns are hidden by
      // Completed once its binding is done.
      HideRows(gridviews[index]);
    }
    /// <summary>
    /// Grid 0 always stays visible; grid i is shown only when the list has more than i names. With
    /// two names dgParam1 is shown and dgParam2 is hidden. The search controls are shown only when
    /// OBJEKT is among them.
    /// </summary>
    private void MakeViewsVisible() {
      for (var i = 1; i < gridviews.Count; i++)
        gridviews[i].Visible = i < masterParameterList.Count;
      if (masterParameterList.Count > 0 && masterParameterList.Contains("OBJEKT"))
        MakeSearchVisible(true);
      else
        MakeSearchVisible(false);
    }

    private void MakeSearchVisible(bool visible) {
      tbNummer.Visible = visible;
      lblObjekt.Visible = visible;
      lblAdresse.Visible = visible;
      lblName.Visible = visible;
      tbName.Visible = visible;
      tbStrasse.Visible = visible;
      btnSuche.Visible = visible;
    }
    /// <summary>
    /// Returns -1 for an object that is not one of the three grids; a sender that is not a
    /// DataGridView throws, which both callers swallow.
    /// </summary>
    private int GetIndexofView(object datagridview) {
      return gridviews.IndexOf((DataGridView) datagridview);
    }

    private void LbPdfsSelectedIndexChanged(object sender, EventArgs e) {
      try {
        if (lbPdfs.SelectedItem is not FileInfo selValue) return;

        // Sets the button caption, e.g. "PDF befüllen" or "FRM befüllen"; the logo import is
        // offered only for PDF templates.
        filetype = selValue.Extension.ToUpper().Substring(1);
        btnContinue.Text = filetype + @" befüllen";
        if (filetype=="PDF") {
          btnLogo.Visible = true;
          // Mono does not move a hidden right-anchored button when the window is resized, so the
          // logo button is put back in the column of the buttons above it.
          btnLogo.Left = btnMove.Left;
        } else if (filetype=="FRM")
          btnLogo.Visible = false;

        var masterParams = pdfFrmModel.GetMasterParams(selValue);
        // A template without /PARAMS falls back to a single OBJEKT grid here, unlike
        // BtnContinueClick, which reports the missing entry.
        if (masterParams == null) {
          masterParams = new List<string>();
          masterParams.Add("OBJEKT");
        }
        masterParameterList = masterParams;
        if (masterParameterList != null) {
          for (var i = 0; i < masterParameterList.Count; i++)
            masterParameterList[i] = masterParameterList[i].ToUpper().Trim();
          MakeViewsVisible();
        }
        ((ControllerPdfManager) Ctrl).PdfFileInfo = selValue;

        // Grids after the first are preloaded only for PARTEI and RAUCHFANG, from the object
        // selected in grid 0; the other kinds wait for a row choice.
        for (var i = 1; i < gridviews.Count; i++) {
          var view = gridviews[i];
          if (masterParameterList?.Count <= i)
            continue;

          switch (masterParameterList[i]) {
            case "PARTEI":
              view.DataSource = pdfFrmModel.Partei(((DGObjekt) gridviews[0]?.CurrentRow?.DataBoundItem)?.Nummer);
              break;
            case "RAUCHFANG":
              view.DataSource =
                pdfFrmModel.RauchfangFromAll(((DGObjekt) gridviews[0]?.CurrentRow?.DataBoundItem)?.Nummer);
              break;
          }
          HideRows(view);
        }
      } catch(Exception ex) {
        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Loads the object search into the OBJEKT grid with empty criteria, runs the cascade once from
    /// grid 0, and shows the search controls.
    /// </summary>
    private void Init() {
      try {
        for (var i = 0; i < gridviews.Count; i++) {
          var view = gridviews[i];
          if (!(masterParameterList?.Count > i))
            continue;

          if (masterParameterList[i] == "OBJEKT")
            view.DataSource = pdfFrmModel.Objekt( "", "", "");
          HideRows(view);
        }
        ChangeDataSource(0);
        MakeSearchVisible(true);
      } catch(Exception ex) {
        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Every column not on the list of names is hidden; then a fixed set is hidden by name.
    /// Brennstoffart is on the list but ends up hidden because of the later check. Columns are
    /// never made visible again here.
    /// </summary>
    private static void HideRows(DataGridView dgv) {
      if (dgv == null)
        return;

      foreach (DataGridViewColumn column in dgv.Columns)
        if (!column.Name.Equals("Nummer") && !column.Name.Equals("Anzeige")
                && !column.Name.Equals("Titelname") && !column.Name.Equals("Adresse")
                && !column.Name.Equals("Plz") && !column.Name.Equals("Name")
                && !column.Name.Equals("Geschoss") && !column.Name.Equals("WgsNr")
                && !column.Name.Equals("Anzeige") && !column.Name.Equals("Bezeichnung")
                && !column.Name.Equals("Brennstoffart") && !column.Name.Equals("Typbezeichnung")
                && !column.Name.Equals("Kesselhersteller") && !column.Name.Equals("Kesseltype"))
          column.Visible = false;

      if (dgv.Columns["Objekt"] != null)
        dgv.Columns["Objekt"].Visible = false;
      if (dgv.Columns["Id"] != null)
        dgv.Columns["Id"].Visible = false;
      if (dgv.Columns["UpdateState"] != null)
        dgv.Columns["UpdateState"].Visible = false;
      if (dgv.Columns["IsSelected"] != null)
        dgv.Columns["IsSelected"].Visible = false;
      if (dgv.Columns["Brennstoffart"] != null)
        dgv.Columns["Brennstoffart"].Visible = false;
      if (dgv.Columns["Termintyp"] != null)
        dgv.Columns["Termintyp"].Visible = false;
    }
    /// <summary>
    /// The first two grids take 38% and 25% of the window width, and the third takes the rest minus
    /// 16. At width 907: 344.66 rounds to 345, 226.75 rounds to 227, and the third gets
    /// 907-345-227-16 = 319, placed at x 572.
    /// </summary>
    private void FormFillPdfResize(object sender, EventArgs e) {
      dgParam0.Width = Convert.ToInt32(Width * 0.38);
      dgParam1.Location = new Point(dgParam0.Location.X + dgParam0.Width, dgParam1.Location.Y);
      dgParam1.Width = Convert.ToInt32(Width * 0.25);
      dgParam2.Location = new Point(dgParam1.Location.X + dgParam1.Width, dgParam2.Location.Y);
      dgParam2.Width = Convert.ToInt32(Width - dgParam0.Width - dgParam1.Width - 16);
    }

    private void BtnFireInspectionClick(object sender, EventArgs e) {
      try {
        Ctrl.HandleAction(ControllerBase.EControllerActions.WinzwangOnlineView,
                          (int) PdfView.EViewActions.FireInspection);
      } catch(Exception ex) {
        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    protected override System.Drawing.Point GetFormLocation() {
      return Settings.Default.MainLocation;
    }

    protected override System.Drawing.Size GetFormSize() {
      return Settings.Default.MainSize;
    }

    protected override void SaveFormLocation() {
      Settings.Default.MainLocation = Location;
      // When maximized or minimized the normal-state size from RestoreBounds is saved, so the next
      // start opens at a normal size.
      Settings.Default.MainSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
      Settings.Default.Save();
    }

    private void BtnMoveClick(object sender, EventArgs e) {
      ReadPdf(false);
    }

    /// <summary>
    /// Returns true when the user cancels the prompt or when the read-back was started. It returns
    /// false and sets closeForm when the reloaded lists hold no filled PDFs.
    /// </summary>
    private bool ReadPdf(bool onClose) {
      if (MessageBox.Show("Es werden nun alle ausgefüllten PDF-Dateien in die Datenbank eingelesen.\nBitte stellen Sie sicher, dass alle PDF-Dateien geschlossen sind!", @"Einlesen", MessageBoxButtons.OKCancel) != DialogResult.OK) return true;
      try {
        pdfFrmModel.ReloadLists();
        if (pdfFrmModel.PdfDaten.Count == 0) {
          closeForm = true;
          return false;
        }
        ctsblobs = new CancellationTokenSource();
        // WriteBlobs is not awaited; the progress dialog takes over from here.
        WriteBlobs(ctsblobs.Token, onClose);
      } catch(Exception ex) {
        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return true;
    }
    
    /// <summary>
    /// Same dialog pattern as FillPdf: the model writes the filled PDFs on a pool thread, and the
    /// dialog then offers only the finish button.
    /// </summary>
    private async Task WriteBlobs(CancellationToken ct, bool onClose) {
      pdblobs = new WinProgressDialog("Status", "Bereite Datenbankzugriff vor..",
                                                  "Ok", "Abbrechen") { StartPosition = FormStartPosition.CenterScreen };
      
      pdblobs.CancelBtn.Click += (sender, e) => {
        ctsblobs.Cancel();
      };
         
      var progressFormTask = pdblobs.ShowDialogAsync(); 
      try {
      await Task.Run(() => {
        var progress = new ProgressHandler(ct, pdblobs.Message);
        progress.CheckProgress(pdfFrmModel.WriteBlobs( progress));
      }, ct);
      
      } catch (OperationCanceledException) {
      } catch (Exception ex) {
        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
      }
      SingletonProvider<ErrorList>.Instance.GetErrorsAsString();
      pdblobs.CancelBtn.Visible = false;
      pdblobs.FinishBtn.Visible = true;
      // When the read-back was started for closing, finishing also sets closeForm and closes this
      // form.
      pdblobs.FinishBtn.Click += (sender, e) => {
                                   pdblobs.Close();
                                         if(onClose) {
                                           closeForm = true;
                                           Close();
                                         }
                                 };
      // Only an abort replaces the dialog text; otherwise the last progress text stays.
      if (ct.IsCancellationRequested) {
        pdblobs.Message.Text = @"Vorgang wurde abgebrochen.";
        pdblobs.Text = @"Abbbruch";
      }
      await progressFormTask;
    }

    private void BtnLogoClick(object sender, EventArgs e) {
      // The model must know the selected template before the controller opens the logo view.
      pdfFrmModel.SelectedFile = lbPdfs.SelectedItem as FileInfo;
      Ctrl.HandleAction(ControllerBase.EControllerActions.WinzwangOnlineView,
                        (int) PdfView.EViewActions.ShowLogo);
    }

    private void TbPdfFilterTextChanged(object sender, EventArgs e) {
      // The filter is saved for the current user on every change and restored by the constructor.
      Registry.CurrentUser.WriteRegistryKey(@"Software\Beldadex\Mobile Applications\Config",
                                            "PdfFilter",  tbPdfFilter.Text);
      lbPdfs.DataSource = pdfFrmModel.GetFilteredVorlagen(tbPdfFilter.Text);
    }

    /// <summary>
    /// KeyPreview is set on the form, so F9 and F10 reach here whichever control has focus.
    /// </summary>
    private void FormFillDocumentKeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.F9) {
        btnSuche.PerformClick();
      } else if (e.KeyCode == Keys.F10) {
        btnContinue.PerformClick();
      }
    }
    #endregion Events

    /// <summary>
    /// Restores the saved position and size; a failure is logged and the designer's size is kept.
    /// </summary>
    private void FormFillDocument_Load(object sender, EventArgs e) {
      try {
        Location = Settings.Default.MainLocation;
        Size = Settings.Default.MainSize;
      } catch (Exception exception) {
        SingletonProvider<ErrorList>.Instance.Add(exception, DalnoNor.MessageStatus.Error, null);
      }
    }
  }
}
#pragma warning restore CA1416
