using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using BraneRa;
using PDF.Parser.Interfaces;
using LorleVel;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;


namespace PDF.Engine
{
    /// <summary>
    /// Base for modules that fill templates through a lazily created parser and store results as
    /// findings.
    /// </summary>
    public abstract class DataModulParser
        : DbConnectionBase, IParserModul, IParserFileHandler
    {
        private IParser parser;

        protected DataModulParser(DbController ctrl)
            : base(ctrl)
        {
            VorlagenDir = ((IPdfConfiguration)Controller.DevInfo.Config).PdfVorlagenPath;
            LogDir = ((IPdfConfiguration)Controller.DevInfo.Config).PdfProtokolle;
            ErrDir = ((IPdfConfiguration)Controller.DevInfo.Config).PdfErr;
        }

        protected IParser Parser
        {
            get
            {
                // The parser is created on first use and kept until ClearParser resets it.
                return parser ?? (parser = CreateParser());
            }
        }

        protected abstract IParser CreateParser();

        public abstract ParserFileInfo WriteBackPdf(object progresshandler);

        /// <summary>
        /// Gets the directory for the PDF logs
        /// </summary>
        protected string LogDir { get; }

        /// <summary>
        /// Gets the directory for faulty PDF files
        /// </summary>
        protected string ErrDir { get; }

        /// <summary>
        /// The view displaying the pages
        /// </summary>
        public IFormView View { get; set; }

        /// <summary>
        /// Action to perform after writing back pdf pdf form
        /// </summary>
        public Action<object, ParserFileInfo> DoAfterMove { get; set; }

        /// <summary>
        /// Additional parameter for <see cref="DoAfterMove"/>
        /// </summary>
        public object DoAfterMoveParam { get; set; }

        /// <summary>
        /// Gets the file directory of the pdf templates
        /// </summary>
        public string VorlagenDir { get; }

        /// <summary>
        /// Saves the pdf file in the database
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="progressHandler"></param>
        /// <returns></returns>
        public virtual bool SaveBefundBlob(FileInfo fileInfo, object progressHandler) => false;

        public PropertyList GetProperties() => Parser.Doc.Properties;

        public IParserConfig GetConfig(int nr) => ((IConfigFilesHolder)Parser.Doc).MainConfig.GetConfig(nr);

        public System.Collections.Generic.List<string> GetProperty(System.IO.FileInfo frmFile, string property)
        {
            // Returns null when the file cannot be opened, so callers can tell that apart from a
            // document without the property.
            if (!Parser.OpenParserDocument(frmFile))
                return null;

            return Parser.Doc?.GetSplittedStringProperty(property);
        }


        public PropertyItem GetProperty(string property) => Parser.Doc?.GetProperty(property);

        /// <summary>
        /// Reads the required file in a PDF file
        /// </summary>
        /// <param name="fileInfo">PDF file to read</param>
        /// <returns>The list of files</returns>
        public virtual List<string> GetRequiredFileNames(FileInfo fileInfo)
        {
            if (!Parser.OpenParserDocument(fileInfo))
                return null;

            var reqFiles = new List<string>();

            // Config files listed in /CONFIGFILES come first, followed by the files the document
            // itself requires.
            foreach (var configFile in Parser.Doc.GetSplittedStringProperty("/CONFIGFILES"))
            {
                reqFiles.Add(configFile);
            }

            reqFiles.AddRange(Parser.Doc.GetRequiredFiles());

            return reqFiles;
        }


        public void SaveBefund(ParserFileInfo parserFile, IBefundParams masterRec)
        {
            int? masterRecId = null;

            // A master id that is missing or not convertible to an int leaves the reference empty
            // instead of aborting the save.
            try
            {
                masterRecId = Convert.ToInt32(masterRec.Id);
            }
            catch
            {
            }

            parserFile.Properties.TryGetValue("BEZEICHNUNG", out var bezeichnung);
            // Without a BEZEICHNUNG property the destination file path becomes the record name.
            if (string.IsNullOrWhiteSpace(bezeichnung?.ToString()))
                bezeichnung = parserFile.Destination.DestinationFile;

            parserFile.Properties.TryGetValue("ART", out var art);
            // Without an ART property the finding is stored with kind "PDF".
            if (string.IsNullOrWhiteSpace(art?.ToString()))
                art = "PDF";

            using (var conn = DbConn.OpenDataConnection())
            {
                using (var trans = conn.GetDataTransaction(false))
                {
                    // The record id comes from the trailing number of the destination file name;
                    // it is null when that part is not numeric.
                    var newRec = new QuaneNo.Records.RecordBefund
                    {
                        Id = GetIdFromFilename(parserFile.Destination.DestinationFile),
                        Objekt = masterRec.Objekt,
                        Datum = DateTime.Now,
                        Table = QuaneNo.Base.TableFactory.GetTableBefund(Controller.DevInfo.DbLoader.DbVersion),
                        Art = art.ToString(),
                        Jahr = (short)DateTime.Today.Year,
                        Name = bezeichnung.ToString(),
                        Referenzid = masterRecId,
                    };
                    newRec.SetDateiname(Path.GetFileName(parserFile.Destination.DestinationFile));
                    trans.PostUpdates(newRec);
                }
            }
        }

        /// <summary>
        /// Clears the parser document
        /// </summary>
        /// <remarks>Should not be call on the same document like there are files open</remarks>
        protected void ClearParser()
        {
            // The next access to Parser creates a new instance.
            parser = null;
        }

        /// <summary>
        /// Opens a pdf document
        /// </summary>
        /// <param name="fi">The document file</param>
        public void Prepare(FileInfo fi)
        {
            ClearParser();
            Parser.OpenParserDocument(fi);
        }

        /// <summary>
        /// moves the form data to a pdf file
        /// </summary>
        /// <param name="fi">The file to modifiy</param>
        /// <param name="target">formular destinations</param>
        /// <param name="masterRec">The table record with data to insert in the file</param>
        /// <param name="progressHandler">Object to update progess bar</param>
        /// <returns></returns>
        public ParserFileInfo FillDocument(FileInfo fi, IParserDestination target, IBefundParams masterRec, object progressHandler)
        {
            // The flatten setting always comes from the configuration and overrides whatever the
            // target carried.
            if (target != null)
                target.FlattenPdf = ((IPdfConfiguration)DevInfo.Config).FlattenPdf;

            var res = Parser.FillOut(fi, target, masterRec, (IProgressHandler)progressHandler);

            // Views are notified after every fill, whatever the result.
            Controller.InvokeNotifyChange((int)MsgId.DataSourceChanged, 0);

            return res;
        }

        /// <summary>
        /// Takes the last '_' separated part of the name without extension, e.g. "Bericht_1234.pdf"
        /// gives 1234; any parse failure gives null.
        /// </summary>
        protected int? GetIdFromFilename(string filename)
        {
            try
            {
                var s = Path.GetFileNameWithoutExtension(filename);
                if (s != null)
                {
                    var fileParts = s.Split('_');
                    return int.Parse(fileParts.Length > 0 ? fileParts[fileParts.Length - 1] : s);
                }
            }
            catch
            {
            }

            return null;
        }


        public IBefundParams GetMasterRec()
        {
            return Parser.GetPreservedmasterRec();
        }

        public virtual List<string> GetMasterParams(FileInfo fi)
        {
            Parser.OpenParserDocument(fi);
            return Parser.Doc?.GetSplittedStringProperty("/PARAMS");
        }


        public Task OnReconnect() => Task.CompletedTask;

        public Task OnDisconnect() => Task.CompletedTask;
    }
}
