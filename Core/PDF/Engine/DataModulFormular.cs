/*
 * Runs a form template inside the data-module framework: CreateParser supplies a FormParser whose
 * document is read as an FrmDoc, Titles turns that document's tabs into titles with mandatory
 * flags, and WriteBackPdf moves the finished form back and reports it to the controller. The title
 * list is cached and cleared whenever a new parser is created, so it follows the current document.
 */
using PDF.Parser;
using PDF.Parser.Frm;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using LorleVel;
using MeldaVex.DBLoader;

namespace PDF.Engine
{
    public class DataModulFormular : DataModulParser, IDataTabView, IDataModul
    {
        /// <summary>
        /// Cache behind Titles; null or empty means it is rebuilt on the next read.
        /// </summary>
        private List<PDFParser.Frm.Formfields.FrmTitle>? titles = null;

        public DataModulFormular(DbController ctrl) : base(ctrl)
        {

        }

        public bool FromPdf = false;

        public PDF.Parser.Configs.FrmDoc FrmDoc
        {
            get
            {
                // A direct cast: a parser document of another type throws InvalidCastException,
                // while a null document gives null.
                return (PDF.Parser.Configs.FrmDoc)Parser.Doc;
            }
        }

        public List<PDFParser.Frm.Formfields.FrmTitle> Titles
        {
            get
            {
                // An empty list counts as unbuilt too, so the early return for a document without
                // tabs leaves it empty and the next read tries again.
                if (titles == null || titles.Count == 0)
                {
                    titles = new List<PDFParser.Frm.Formfields.FrmTitle>();

                    if (FrmDoc?.Document?.Tabs == null)
                    {
                        return titles;
                    }

                    foreach (var tab in FrmDoc.Document.Tabs)
                    {
                        try
                        {
                            string? iconPath = null;
                            if (tab.IconFile != null && VorlagenDir != null)
                            {
                                iconPath = Path.Combine(VorlagenDir, tab.IconFile);
                            }
                            // The view tab is matched by Name; without a match the title's
                            // Mandatory stays as the constructor set it.
                            var tabView = FrmDoc.FormView.Tabs.FirstOrDefault(t => t.Name == tab.Name);

                            var title = new PDFParser.Frm.Formfields.FrmTitle(tab.Label, tab.Name, iconPath);
                            if (tabView != null)
                            {
                                // The mandatory state is refreshed before HasValue is read, and
                                // the title is flagged while the tab still has no value.
                                tabView.RefreshMandatory(tabView.Mandatory);
                                title.Mandatory = !tabView.HasValue;
                            }

                            titles.Add(title);
                        }
                        catch (Exception ex)
                        {
                            BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error, null);
                        }
                    }

                    titles.Add(new PDFParser.Frm.Formfields.FrmTitle("Speichern", 0));
                }

                return titles;
            }
        }

        public override ParserFileInfo WriteBackPdf(object progresshandler)
        {
            // The progress handler must be an IProgressHandler or the cast throws; the global
            // RecordsToRefresh is passed to MoveBack with it.
            var info = Parser.MoveBack((IProgressHandler)progresshandler, BraneRa.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.RecordsToRefresh);

            // Both move-success codes report the created form through a status message and a
            // sync request.
            if (info.Success == ParserSucess.SUCCESS_MOVE || info.Success == ParserSucess.SUCCESS_MOVE_DONT_SET)
            {
                Controller.HandleAction(UnitTypeDefs.AID_STATUSMESSAGE, "Formular erstellt: " + info.FormularName);
                Controller.HandleAction(UnitTypeDefs.SRV_SYNC, null);
            }

            // The after-move callback runs for every outcome, not only the two success codes.
            DoAfterMove?.Invoke(DoAfterMoveParam, info);

            return info;
        }

        public bool CheckMandatoryFields(int typ)
        {
            try
            {
                // A setting of 0 accepts the form without checking mandatory fields; a failing
                // cast or lookup falls through to the form view's check.
                if (((IPdfConfiguration)DevInfo.Config).VerhaltenPflichtfelder == 0)
                {
                    return true;
                }
            }
            catch
            {
                // ignored
            }

            return !FrmDoc.FormView.RequiresValue;
        }

        public bool SaveFormular(int type)
        {
            return true;
        }

        public override List<string> GetRequiredFileNames(FileInfo fileInfo)
        {
            return base.GetRequiredFileNames(fileInfo);
        }


        /// <summary>
        /// Does nothing when the lookup yields no FormDataPreserver.
        /// </summary>
        public void PreserveData()
        {
            (Ctrl.DataProvider.GetDataModul("FormDataPreserver") as FormDataPreserver)?.PreserveData(Parser.GetPreservedmasterRec(), FrmDoc?.DocView?.Tabs, Parser.DestinationInfo.FormularName);
        }

        protected override IParser CreateParser()
        {
            // Clearing the cache makes Titles rebuild from the new parser's document.
            titles = null;

            var parser = new FormParser(Controller.DataProvider, VorlagenDir);
            // Removing before adding keeps at most one subscription of DoOnSavePdf on this parser.
            parser.OnSavePdf -= DoOnSavePdf;
            parser.OnSavePdf += DoOnSavePdf;

            return parser;
        }

        protected void DoOnSavePdf(object sender, SavePdfEventArgs e)
        {
            // The saved result goes to SaveBefund only when the device configuration reports a PC.
            if (Controller.DevInfo.Config.IsPc)
            {
                SaveBefund(e.ParserFileInfo, e.ParserFileInfo.MasterRec);
            }
        }
    }
}
