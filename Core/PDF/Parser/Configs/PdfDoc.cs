/*
 * Opens a PDF template, keeps it as a PdfControl, and keeps a copy of the raw file bytes in memory
 * so that a fresh control can be rebuilt later. Settings are read from the document information
 * dictionary: only keys whose letters are all upper case count, and /CONFIGFILES, /DATAMODUL and
 * /PARAMS get defaults when absent. SaveTemplate first writes those properties back into the
 * dictionary, then saves the PDF to the template file, then saves the MainConfig files. Save
 * stamps metadata and writes the filled document both to a memory stream and to the destination
 * file.
 */
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleVel;
using Xfinium.Pdf;
using Xfinium.Pdf.Actions;
using Xfinium.Pdf.Core.Cos;
using PDF.Parser.Parser;

namespace PDF.Parser.Configs
{
    // MainConfig defines collection of page- and globaltemplatefields, configparsertables, definition of configfiles, 
    // TemplatePage defines raw-structure of the raw-document (IParserDoc)
    // and plain templatefield-collections for searching within all IParserDocs (InteractiveFormFields from InteractiveFormTextbox, Page/Container, Checkbox, Combobox, Image,..

    public class PdfDoc : BaseDoc, IDocument
    {
        /// <summary>
        /// True only between construction and the first PrepareDestination call, so that first call
        /// reuses the control the constructor loaded.
        /// </summary>
        private bool isNewDoc;
        PdfControl document;
        /// <summary>
        /// Holds the unmodified source bytes; PrepareDestination and GetViewInfos read it, and its
        /// position is shared state between them.
        /// </summary>
        readonly MemoryStream memStream = new();

        public PdfDoc(FileInfo fileInfo, string configDir)
            : base(fileInfo, configDir)
        {
            // FileMode.Open throws if the file does not exist, so a missing template fails here
            // before any config is read.
            using (FileStream file = new(fileInfo.FullName, FileMode.Open))
            {
                document = new PdfControl(file);
                // Building the control may have advanced the stream; rewinding makes the copy
                // start at byte 0 and hold the whole file.
                file.Position = 0;
                file.CopyTo(memStream); // save the source
                memStream.Position = 0;
                isNewDoc = true;
            }
            DefineConfigFiles();
        }

        public PdfControl Document { get { return document; } }

        /// <summary>
        /// Yields null when there is no control or it has no tabs; otherwise a new list is built on
        /// each access.
        /// </summary>
        public override List<IParserPage> Tabs => Document?.Tabs?.Cast<IParserPage>().ToList();

        public IEnumerable<string> GetRequiredFiles()
        {
            // Yields an empty list rather than null when the /JAVASCRIPT property is missing.
            List<string> returnList = [] ;
            List<string> templateList = GetSplittedStringProperty("/JAVASCRIPT");
            if (templateList is not null)
            {
                foreach (string item in templateList)
                {
                    returnList.Add(item);
                }
            }
            return returnList;
        }

        public IDocView DocView { get { return Document; } }

        /// <summary>
        /// rebuilds the template-xml-records within the document and saves the document to fileStream
        /// </summary>
        public void SaveTemplate(string fileName = null)
        {
            string file = fileName ?? TemplateFilename;
            // Must run before the PDF is saved, or the file would keep the old property values.
            SaveProperties();
            using (var fileStream = new FileStream(file, FileMode.Create))
            {
                ((PdfDocument)Document).Save(fileStream);
                fileStream.Flush();
            }
            // Config write errors are logged inside SaveConfig and not thrown, so the template PDF
            // can be saved while a config file is not.
            MainConfig.SaveConfig();
        }

        /// <summary>
        /// opens a new 'clean' document to store the changed pdf
        /// </summary>
        public void PrepareDestination()
        {
            // On every call after the first, the control is replaced with one built from the saved
            // source bytes, dropping earlier changes. The stream is rewound afterwards for the
            // next reader.
            if (!isNewDoc)
            {
                document = new PdfControl(memStream);
                memStream.Position = 0;
            }
            isNewDoc = false;
        }

        /// <summary>
        /// saves the filled in template as a completed pdf fileStream (including xfa-Tag and javascript-preparation)
        /// </summary>
        public void Save(ParserFileInfo parserFileInfo)
        {
            try
            {
                // For example, template "C:\t\Form.pdf" stores "Form.pdf;".
                Document.DocumentInformation.CosDictionary["/VORLAGE"] = new PdfCosString(Path.GetFileName(TemplateFilename) + ";");
                Document.DisplayMode = PdfDisplayMode.Default;
                Document.DocumentInformation.Author = "BeldaDex Software";
                Document.DocumentInformation.CreationDate = DateTime.Now;
                Document.DocumentInformation.ModifyDate = DateTime.Now;
                Document.DocumentInformation.Creator = "BeldaDex Software";
                Document.DocumentInformation.Producer = "BeldaDex Software";
                Document.DocumentInformation.Keywords = Document.DocumentInformation.Title + "," + Document.DocumentInformation.Subject + ",pdf,BeldaDex";
                Document.BeforeSaveAction = null; // remove all JS-code, the form has no fields!
                // For titles starting with "Protokoll" the information object is replaced, which
                // discards every value set above, including /VORLAGE.
                if (Document.DocumentInformation.Title?.StartsWith("Protokoll") == true)
                {
                    // remove all DocumentInformation
                    Document.DocumentInformation = new PdfDocumentInformation();
                }

                Document.ViewerPreferences = new PdfViewerPreferences
                {
                    CenterWindow = false,
                    DisplayDocumentTitle = true,
                    HideMenubar = false,
                    HideToolbar = false,
                    HideWindowUI = false,
                    PrintScaling = PdfPrintScaling.None
                };
                Document.PdfVersion = PdfVersion.Version1_7;

                // Reads the current dictionary, so for "Protokoll" documents the key was just
                // discarded and this becomes false.
                parserFileInfo.Destination.UsesJavaScript = Document.DocumentInformation.CosDictionary["/JAVASCRIPT"] != null; // true - for switching off/on renewing the viewsettings   

                // The same document is saved twice: to a new memory stream for the caller and to
                // the destination file.
                parserFileInfo.Destination.PdfStream = new MemoryStream();
                ((PdfDocument)Document).Save(parserFileInfo.Destination.PdfStream);
                using (var fileStream = new FileStream(parserFileInfo.Destination.DestinationFile, FileMode.Create))
                {
                    ((PdfDocument)Document).Save(fileStream);
                    fileStream.Flush();
                }
                // Rewound so that consumers read the PDF from the start.
                parserFileInfo.Destination.PdfStream.Position = 0;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with the inner message appended, so
                // callers still see the failure.
                BraneRa.ErrorList.Instance.Add(new Exception("Error in SaveTemplate", ex), BraneRa.DalnoNor.MessageStatus.CRITICAL);
                throw new BefundException("FILECREATE", "Datei kann nicht erstellt werden!"+ ex.Message);
            }
        }

        public ViewInfos GetViewInfos(string fieldname)
        {
            // Passes the shared source stream, so its position can change under later
            // PrepareDestination calls.
            return new ViewInfos(memStream, fieldname);
        }

        protected override PropertyList GetProperties()
        {
            PropertyList props = new();
            if (Document == null) return props;
            // Only letters are checked, so "/PARAMS" passes while "/Title" does not.
            var keys = Document.DocumentInformation.CosDictionary.Keys.Where(IsAllUpper);
            foreach (string key in keys)
            {
                PdfCosName name = new(key);
                // A key with no readable string value is added as "".
                string value = Document.DocumentInformation.CosDictionary.GetKeyValueAsString(name, "");
                props.Add(key, value);
            }
            CheckDefaultProperties(props);
            return props;
        }

        private void CheckDefaultProperties(PropertyList propertyList)
        {
            // Defaults fill only missing keys; a key that is present with an empty value is kept
            // as it is.
            if (propertyList.Items.FirstOrDefault(p => p.Key == "/CONFIGFILES") == null)
            {
                propertyList.Add("/CONFIGFILES", DefaultCategory.KO_DEFAULT_CONFIGFILES);
            }
            if (propertyList.Items.FirstOrDefault(p => p.Key == "/DATAMODUL") == null)
            {
                propertyList.Add("/DATAMODUL", DefaultCategory.KO_DEFAULT_DATAMODUL);
            }
            if (propertyList.Items.FirstOrDefault(p => p.Key == "/PARAMS") == null)
            {
                propertyList.Add("/PARAMS", DefaultCategory.KO_DEFAULT_PARAMS);
            }
        }

        protected override void SaveProperties()
        {
            foreach (PropertyItem prop in GetOwnProperties().Items)
            {
                // Overwrites any existing entry with the same key.
                Document.DocumentInformation.CosDictionary[prop.Key] = new PdfCosString(prop.Value);
            }
        }

        protected override IParserFieldCollection GetTemplate()
        {
            return Document;
        }

        private bool IsAllUpper(string input)
        {
            // An empty string contains no lowercase letter and so counts as all upper.
            foreach (char item in input)
            {
                if (Char.IsLetter(item) && !Char.IsUpper(item))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
