using System;
using System.IO;
using BraneRa;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;
using PDF.ViewModel;
using PDF.ViewModel.ViewModels;
using static LorleVel.UnitTypeDefs;

namespace PDF.Controller
{
    /// <summary>
    /// Controller of the template manager (PDFManager) and of the fill program (FillPdf): serves the
    /// data modules and view models, opens the windows the forms and form scripts ask for and passes
    /// selections and commands from outside on to the open windows.
    /// </summary>
    public class ControllerPdfManager : DbController
    {
        private PdfFrmModel pdfFrmModel;
        private PipeServer pipeServer;

        public ControllerPdfManager(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
        {
        }

        /// <summary>
        /// The template chosen in the fill window.
        /// </summary>
        public FileInfo PdfFileInfo { get; set; }

        /// <summary>
        /// Listens for commands from other programs on the pipe named after this program, then runs
        /// the main window until it is closed.
        /// </summary>
        public void RunApplication()
        {
            try
            {
                pipeServer = new PipeServer();
                pipeServer.PipeMessage += message => InvokeNotifyChange(EControllerActions.WinzwangOnlineOpenPDF, message);
                pipeServer.Listen(Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName));
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Warning);
            }
            ViewGenerator.RunApplication(null);
            pipeServer?.Dispose();
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase) => new PdfDataProvider(this);

        protected override IViewModel AddViewModel(int modelId) => modelId switch
        {
            // The template list and the logo importer share one model, which keeps the chosen file.
            10006 or ViewModelTypEnum.PdfFrmModel => pdfFrmModel ??= new PdfFrmModel(this),
            10007 => new PdfStructureModel(this),
            10014 => new FrmStructureModel(this),
            10015 => new VmMaengel(this),
            10017 => new VmAdressbuch(this),
            10018 => new VmPartei(this),
            10019 => new VmSuche(this),
            10021 => new VmPerson(this),
            10022 => new VmFeuerungsanlagen(this),
            _ => null
        };

        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            switch (actionId)
            {
                case ViewId.Misc when actionParam is MiscViewId.FormBuilder:
                    return ShowView(10014);
                case ViewId.Misc when actionParam is MiscViewId.PdfFormCreation:
                    // A PDF opened from the list is configured as PDF, with its page view.
                    if (ExchangeObject is Doctype.NotSet)
                        ExchangeObject = Doctype.Pdf;
                    return ShowView(10007);
                case 10003:
                    return ShowView(Convert.ToInt32(actionParam));
                case 10015 or 10017 or 10018 or 10019 or 10021 or 10022:
                    // Opened by a form script or a search list with the item it works on.
                    ExchangeObject = actionParam;
                    return ShowView(actionId);
                case AID_SELECTFIELD_FRM_CONFIG or AID_SELECTFIELD_CONFIG_FRM or EControllerActions.WinzwangOnlineOpenPDF:
                    // A field to select in the open structure windows, or a command for the fill window.
                    InvokeNotifyChange(actionId, actionParam);
                    return true;
                case AID_REFRESHLISTS or SRV_SYNC:
                    // Templates or records were saved (with false: saving failed): the lists are
                    // read again.
                    if (actionParam is false)
                        InvokeNotifyChange(MiscViewId.SaveFailed, null);
                    pdfFrmModel?.ReloadLists();
                    InvokeNotifyChange(actionId, actionParam);
                    InvokeNotifyChange(MiscViewId.RefreshLists, actionParam);
                    return true;
                case AID_STATUSMESSAGE or CommandEvents.WriteAsLog:
                    // Status and log texts: HandleAction has written them to the controller trace.
                    return true;
                case 1107:
                    Objekt = actionParam?.ToString();
                    return true;
                case EControllerActions.WinzwangOnlineView when actionParam is (int)PdfView.EViewActions.ShowLogo:
                    return ShowView(ViewId.LogoImporter);
                case EControllerActions.WinzwangOnlineView when actionParam is (int)PdfView.EViewActions.FireInspection:
                    return ShowView(10022);
            }
            return false;
        }

        protected override bool InternalHandleException(Exception exception)
        {
            ErrorList.Instance.Add(exception);
            return false;
        }

        private bool ShowView(int viewId)
        {
            var view = ViewGenerator.CreateView(this, viewId);
            view?.Show();
            return view != null;
        }
    }
}
