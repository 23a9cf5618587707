/*
 * Backs the PDF and form-template screens. On construction it fills file lists from the configured
 * templates folder, and its methods send each file to the PDF data module or to the form-creator
 * module according to its extension (.pdf or .frm). Filling, writing back and field loading go
 * through those modules and then raise change notification 10001 on the controller. Record queries
 * are passed straight to the selector data module. Data modules are resolved by name from the
 * controller's data provider: three are cached after the first successful lookup, while the
 * selector data is fetched again on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDF.Engine;
using PDF.Engine.DataModuls;
using PDF.Parser.Interfaces;
using LorleVel;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Parser;

namespace PDF.ViewModel
{
    public class PdfFrmModel : ViewModelBase
    {

        #region Props

        /// <summary>
        /// Only the constructor and ReloadLists rebuild these lists from disk; ReloadLists replaces
        /// the list objects, so a reference taken earlier keeps the old contents.
        /// </summary>
        public List<FileInfo> XmlConfigs
        {
            get;
            set;
        }

        public List<FileInfo> PdfVorlagen
        {
            get;
            set;
        }

        public List<FileInfo> PdfDaten
        {
            get;
            set;
        }

        public List<FileInfo> FormularConfigs
        {
            get;
            set;
        }

        private DataModulPdfCreator dataPdf;
        /// <summary>
        /// Resolved by name on first access and cached; if the lookup yields null or another type,
        /// the field stays null and the lookup is repeated next time.
        /// </summary>
        protected DataModulPdfCreator DataPdf
        {
            get { return this.dataPdf ?? (this.dataPdf = this.Ctrl.DataProvider.GetDataModul("DataModulPdf") as DataModulPdfCreator); }

        }

        private DataModulFormularCreator dataFormular;
        protected DataModulFormularCreator DataFormular
        {
            get { return this.dataFormular ?? (this.dataFormular = this.Ctrl.DataProvider.GetDataModul("DataModulFormular") as DataModulFormularCreator); }

        }

        private FormularSelector formularSelector;
        protected FormularSelector FormularSelector
        {
            get { return this.formularSelector ?? (this.formularSelector = this.Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector); }

        }

        public FileInfo SelectedFile
        {
            get;
            set;
        }

        /// <summary>
        /// The flag lives on the form-creator module, not on this model.
        /// </summary>
        public bool FromPdf
        {
            get { return this.DataFormular.FromPdf; }
            set { this.DataFormular.FromPdf = value; }
        }

        /// <summary>
        /// Not cached: every access asks the data provider again.
        /// </summary>
        protected SelectorDataObjekt SelectorData
        {
            get { return this.Ctrl.DataProvider.GetDataModul("SelectorDataObjekt") as SelectorDataObjekt; }

        }

        #endregion

        /// <summary>
        /// PdfDaten stays empty here because LoadPdfDaten runs only from ReloadLists; WriteBlobs
        /// sees no files until ReloadLists has been called.
        /// </summary>
        public PdfFrmModel(ControllerBase controller)
            : base(controller)
        {
            this.PdfVorlagen = new List<FileInfo>();
            this.PdfDaten = new List<FileInfo>();
            this.XmlConfigs = new List<FileInfo>();
            this.FormularConfigs = new List<FileInfo>();

            this.LoadPdfVorlagen();
            this.LoadXmlConfigs();
            this.LoadFormularConfigs();
        }


        public void SetFrmView(IFormView ff)
        {
            this.DataFormular.View = ff;
        }

        /// <summary>
        /// Sets FromPdf first, copies the form data read from the PDF into the form creator, saves
        /// it as a template beside the PDF with only the extension changed (Antrag.pdf gives
        /// Antrag.frm), then refreshes the config and raises the notification.
        /// </summary>
        public void OpenPdfForFormsCreation(FileInfo pdfFileInfo)
        {
            this.DataFormular.FromPdf = true;
            string frmFileName = Path.ChangeExtension(pdfFileInfo.FullName, ".frm");
            this.DataFormular.CopyFromPdf(this.DataPdf.GetFrmDataFromPdf(pdfFileInfo));
            this.DataFormular.FrmDoc.SaveTemplate(frmFileName);
            this.DataFormular.FrmDoc.RefreshConfig();
            this.Ctrl.InvokeNotifyChange(10001, this);
        }

        /// <summary>
        /// The extension test is case-insensitive and substring-based: ".pdf" or ".PDF" goes to the
        /// PDF module and ".frm" to the form creator; any other extension loads nothing but is
        /// still stored as SelectedFile and still raises the notification.
        /// </summary>
        public void LoadFieldsForConfigCreation(FileInfo fileInfo)
        {
            if (fileInfo.Extension.ToUpper().Contains("PDF"))
            {
                this.DataPdf.OpenConfigFileCreator(fileInfo);
            }
            else if (fileInfo.Extension.ToUpper().Contains("FRM"))
            {
                this.DataFormular.OpenConfigFileCreator(fileInfo);
            }
            this.SelectedFile = fileInfo;
            this.Ctrl.InvokeNotifyChange(10001, this);
        }

        /// <summary>
        /// The source is loaded first so that the form creator's parser holds its document; a file
        /// is saved only when that parser is a FormParser with a document.
        /// </summary>
        public void SaveAs(FileInfo srcFileInfo, string dstFileName)
        {
            this.LoadFieldsForConfigCreation(srcFileInfo);
            
            if (this.DataFormular.DocParser is FormParser parser && parser.FrmDoc != null)
            {
                // The stored name is the text after the last backslash, so "vorlagen\B1.frm" gives
                // "B1.frm"; a path without backslashes is used whole.
                var parts = dstFileName.Split('\\');
                parser.FrmDoc.Document.Name = parts[parts.Length - 1];
                parser.FrmDoc.SaveTemplate(dstFileName);
            }
        }

        /// <summary>
        /// Returns without writing when the configuration is not an IPdfConfiguration or has no
        /// PdfDaten; any exception raised while writing is added to the shared ErrorList and does
        /// not reach the caller.
        /// </summary>
        public async void SaveUserConfig(FileInfo fileInfo, string destFileName)
        {
            try
            {
                var config = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

                if (config?.PdfDaten == null)
                    return;

                FrmListMaker maker = new FrmListMaker(this.Ctrl.DataProvider);
                maker.WriteUserConfig(fileInfo, destFileName);
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error, null);
            }
        }

        public void CreateNewFile(string file)
        {
            DataFormular.CreateNewFile(file);
        }

        /// <summary>
        /// These query methods pass their arguments unchanged to the selector data module and
        /// return its record list.
        /// </summary>
        public IRecordList Objekt(string nummer, string name, string strasse)
        {
            return this.SelectorData.LoadJahresobjekte(nummer, name, strasse);
        }

        public IRecordList TerminerledigtFromAll(string objektId)
        {

            return this.SelectorData.LoadTerminErledigtFromAll(objektId);
        }

        public IRecordList TerminerledigtFromObjekt(string objektId)
        {
            return this.SelectorData.LoadTerminErledigtFromObjekt(objektId);
        }

        public IRecordList TerminerledigtFromPartei(string nummer)
        {
            return this.SelectorData.LoadTerminErledigtFromPartei(nummer);
        }

        public IRecordList Partei(string nummer)
        {
            return this.SelectorData.LoadParteien(nummer);
        }

        public IRecordList FeuerstaetteFromAll(string objektnummer)
        {
            return this.SelectorData.LoadFeuerstaettenFromAll(objektnummer);
        }

        public IRecordList FeuerstaetteFromObjekt(string nummer)
        {
            return this.SelectorData.LoadFeuerstaettenFromObjekt(nummer);
        }

        public IRecordList FeuerstaetteFromPartei(string nummer)
        {
            return this.SelectorData.LoadFeuerstaettenFromPartei(nummer);
        }

        public IRecordList RauchfangFromAll(string objektnummer)
        {
            return this.SelectorData.LoadRauchfaengeFromAll(objektnummer);
        }

        public IRecordList LeistungenFromAll(string objektnummer, string file)
        {

            return this.SelectorData.LoadLeistungenFromAll(objektnummer, file);
        }

        /// <summary>
        /// A null or empty filter returns the PdfVorlagen list object itself; otherwise a new list
        /// is built of the files whose names contain the filter, compared case-sensitively.
        /// </summary>
        public IList<FileInfo> GetFilteredVorlagen(string filter)
        {
            if (String.IsNullOrEmpty(filter))
                return PdfVorlagen;

            return PdfVorlagen.Where(p => p.Name.Contains(filter)).ToList();
        }

        /// <summary>
        /// Writes the data back through the PDF module, then raises notification 10001.
        /// </summary>
        public void MoveData(FileInfo pdfFileInfo, object progresshandler)
        {
            this.DataPdf.WriteBackPdf(pdfFileInfo, progresshandler);
            this.Ctrl.InvokeNotifyChange(10001, this);
        }

        /// <summary>
        /// All .frm files are added before all .pdf files from the templates folder, so the list is
        /// grouped by type; without a configured path it stays empty.
        /// </summary>
        private void LoadPdfVorlagen()
        {
            var configuration = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

            if (configuration == null || configuration.PdfVorlagenPath == null)
                return;

            DirectoryInfo dir = new DirectoryInfo(configuration.PdfVorlagenPath);
            foreach(var datei in dir.GetFiles("*.frm"))
            {
                this.PdfVorlagen.Add(datei);
            }

            foreach(var datei in dir.GetFiles("*.pdf"))
            {
                this.PdfVorlagen.Add(datei);
            }
            
        }

        private void LoadXmlConfigs()
        {
            var configuration = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

            if (configuration == null || configuration.PdfVorlagenPath == null)
                return;

            DirectoryInfo dir = new DirectoryInfo(configuration.PdfVorlagenPath);

            foreach(var datei in dir.GetFiles("*.xml"))
            {
                this.XmlConfigs.Add(datei);
            }
        }

        /// <summary>
        /// Collects the same .frm files that LoadPdfVorlagen also puts into PdfVorlagen.
        /// </summary>
        private void LoadFormularConfigs()
        {
            var configuration = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

            if (configuration == null || configuration.PdfVorlagenPath == null)
                return;

            DirectoryInfo dir = new DirectoryInfo(configuration.PdfVorlagenPath);

            foreach(var datei in dir.GetFiles("*.frm"))
            {
                this.FormularConfigs.Add(datei);
            }
        }

        /// <summary>
        /// Reads the separate PdfDaten folder and leaves the list empty when that folder does not
        /// exist.
        /// </summary>
        private void LoadPdfDaten()
        {
            var configuration = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

            if (configuration == null || configuration.PdfDaten == null)
                return;

            DirectoryInfo dir = new DirectoryInfo(configuration.PdfDaten);

            if (!dir.Exists)
                return;

            foreach(var datei in dir.GetFiles("*.pdf"))
            {
                this.PdfDaten.Add(datei);
            }
        }

        /// <summary>
        /// Creates fresh lists and refills them, including PdfDaten, which the constructor does not
        /// load.
        /// </summary>
        public void ReloadLists()
        {
            this.PdfVorlagen = new List<FileInfo>();
            this.PdfDaten = new List<FileInfo>();
            this.XmlConfigs = new List<FileInfo>();
            this.FormularConfigs = new List<FileInfo>();

            this.LoadPdfVorlagen();
            this.LoadXmlConfigs();
            this.LoadPdfDaten();
            this.LoadFormularConfigs();
        }

        /// <summary>
        /// Loads the .frm file into the form creator without raising a change notification.
        /// </summary>
        public void OpenFrmForFormsCreation(FileInfo fi)
        {
            this.DataFormular.LoadFrmFile(fi);
        }

        /// <summary>
        /// destination.DestinationFile comes in as a folder and ends up as the full output path.
        /// For any extension other than .frm, a new name from the selector is appended with .pdf
        /// (folder "out" and name "B7" become "out" combined with "B7.pdf"). The selector's parser
        /// then fills the file, an OK or OK_Big result is saved through SaveBefund, and
        /// notification 10001 is raised even on failure. For .frm, the path is rewritten only when
        /// the parser has a non-empty "/OPENPDF" property; otherwise DestinationFile is passed
        /// unchanged. Neither SaveBefund nor the notification runs in the .frm case.
        /// </summary>
        public ParserFileInfo FillPdf(FileInfo fi, IParserDestination destination, IRecObjekt masterRec, object progresshandler)
        {
            // Built before the branch so that both paths fill with the same master parameters; the
            // controller must be a DbController, or the cast throws.
            IBefundParams masterParams = new BefundParams((DbController)this.Ctrl, masterRec);

            if (fi.Extension.ToLower() != ".frm")
            {
                var newFileName = this.FormularSelector.GetNewFileName();

                string destPath = System.IO.Path.Combine(destination.DestinationFile, $"{newFileName}");
                destination.DestinationFile = destPath + ".pdf";

                var ret=this.FormularSelector.DataParser.FillDocument(fi, destination, masterParams, progresshandler);

                if (ret != null && (ret.Success == ParserSucess.OK || ret.Success == ParserSucess.OK_Big))
                {
                    this.DataPdf.SaveBefund(ret, masterParams);
                }

                this.Ctrl.InvokeNotifyChange(10001, this);

                return ret;
            }
            else
            {
                string oldFileName = this.FormularSelector.DataParser.GetProperty("/OPENPDF")?.Value;

                if (!String.IsNullOrEmpty(oldFileName))
                {
                    var newFileName = this.FormularSelector.GetNewFileName();

                    string destPath = System.IO.Path.Combine(destination.DestinationFile, $"{newFileName}.pdf");
                    destination.DestinationFile = destPath;
                }

                return this.FormularSelector.DataParser.FillDocument(fi, destination, masterParams, progresshandler);
            }
        }

        /// <summary>
        /// Returns null for a null file; .frm files, compared case-insensitively, go to the form
        /// creator and every other extension to the PDF module.
        /// </summary>
        public List<string> GetProperty(FileInfo fi,string type)
        {
            if (fi == null)
                return null;

            if (!fi.Extension.ToLower().Equals(".frm"))
            {
                return this.DataPdf.GetProperty(fi,type);
            }
            else
            {
                return this.DataFormular.GetProperty(fi, type);
            }
        }

        /// <summary>
        /// A null file is ignored and leaves the selector untouched.
        /// </summary>
        public void SwitchDataModul(FileInfo fi)
        {
            if (fi == null)
                return;

            this.FormularSelector.GetParserModul(fi);
        }

        public List<string> GetMasterParams(FileInfo fi)
        {
            return this.FormularSelector.GetMasterParams(fi);
        }

        public List<IRecBase> FilterTable(List<IRecBase> beforeList, string tablename, RecordBefundVorlage vorlage)
        {
            return this.SelectorData.FilterTable(beforeList, tablename, vorlage);
        }

        /// <summary>
        /// Walks PdfDaten, which only ReloadLists fills, and adds one status line per file
        /// according to the result of SaveBefundBlob. An exception for a file adds no line, and the
        /// loop moves on to the next file. An empty PdfDaten gives an empty string.
        /// </summary>
        public string WriteBlobs(object progresshandler)
        {
            string ret = "";

            foreach (var dataFile in this.PdfDaten)
            {
                try
                {
                    if (this.DataPdf.SaveBefundBlob(dataFile, progresshandler))
                    {
                        ret += "File (" + dataFile.Name + ") wurde erfolgreich übertragen.\n";
                    }
                    else
                    {
                        ret += "File (" + dataFile.Name + ") wurde nicht übertragen und wurde in den Error-Ordner verschoben!\n";
                    }
                    
                }
                catch
                {

                }
            }

            return ret;
        }

        /// <summary>
        /// Writes FrmList.xml into the templates folder, but returns early when PdfDaten is not
        /// configured; any exception is added to the shared ErrorList instead of being thrown.
        /// </summary>
        public async void CreateFrmList()
        {
            try
            {
                var config = this.Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;

                if (config?.PdfDaten == null)
                    return;

                string frmList = Path.Combine(config.PdfVorlagenPath, "FrmList.xml");

                FrmListMaker maker = new FrmListMaker(this.Ctrl.DataProvider);
                maker.StoreFrmList(frmList, true);
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error, null);
            }

        }



    }
}
