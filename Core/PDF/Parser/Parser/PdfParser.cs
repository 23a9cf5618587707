/*
 * Fills PDF form templates from parser data and reads filled PDFs back into the data model, using
 * the shared BaseParser pipeline with PDF-specific overrides. Filling runs through
 * PreviewPdfFromForm: fields are prepared by script, FillFileFields pushes values into every
 * control page by page, and Save then flattens or trims fields and writes the file. Reading back
 * runs through MoveBackPdf, which opens the file, builds template pages, collects the filled
 * values and posts them. Page-dependent template fields, marked by "*P" in their writeback script,
 * are cloned per page under a "P<n>.WinchimTemplate." name prefix, so MainConfig.TemplatePages has
 * to stay aligned with the document's pages.
 */
using BraneRa;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleVel;
using Xfinium.Pdf;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Rendering;
using Xfinium.Pdf.Core.Cos;

namespace PDF.Parser.Parser
{
    public class PdfParser : BaseParser
    {
        #region Private Members

        /// <summary>
        /// True for parsers built from a data provider and false for parsers built from another
        /// parser; Save flattens all fields only when this is true.
        /// </summary>
        bool isMainParser;

        #endregion

        #region Constructors

        public PdfParser(IDataModulProvider dataProvider, string configfolder) : base(dataProvider, configfolder)
        {
            isMainParser = true;
        }

        /// <summary>
        /// Builds a secondary parser from an existing one: it opens the PDF named by the main
        /// parser's OpenPDFFileName inside the config folder, reuses its destination and data,
        /// clears the config's parser tables and builds its own script executor. The base receives
        /// a null data provider.
        /// </summary>
        public PdfParser(BaseParser mainParser) : base(null, mainParser.ConfigFolder)
        {
            isMainParser = false;

            FileInfo fInfo = new FileInfo(Path.Combine(mainParser.ConfigFolder, mainParser.DestinationInfo.OpenPDFFileName));

            OpenParserDocument(fInfo);

            PrepareDestination(mainParser.DestinationInfo.Destination);

            SetParserData(mainParser.Data);

            Doc?.MainConfig.ResetParserTables();

            MakeScriptExecuter();
        }

        #endregion
        #region Public Properties

        public PdfDoc Pdf
        {
            get { return Doc as PdfDoc; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns DestinationInfo unchanged when configDir is empty, and hands off to the base
        /// MoveBack when file is null. Otherwise the steps run in order, and an early exit leaves
        /// Success as the failing step set it: Error if the file cannot be opened, NoRecord if the
        /// tables cannot be opened. Any exception is logged and the current info is returned.
        /// </summary>
        public ParserFileInfo MoveBackPdf(FileInfo file, string configDir, string protokollDir, IProgressHandler progressHandler)
        {
            if (string.IsNullOrEmpty(configDir))
            {
                return DestinationInfo;
            }

            if (file == null)
            {
                return MoveBack(progressHandler, null);
            }

            try
            {
                if (!OpenParserDocument(file))
                {
                    DestinationInfo.Success = ParserSucess.Error;

                    return DestinationInfo;
                }

                // A document whose /READONLY property is not FALSE stops here, and IsReadOny has
                // already set Success to MovedBack, so no values are written back.
                if (IsReadOny(DestinationInfo))
                {
                    return DestinationInfo;
                }

                IBefundParams fparams = GetMasterRec();

                PrepareDataModul(fparams);

                if (!OpenTables(fparams))
                {
                    DestinationInfo.Success = ParserSucess.NoRecord;

                    return DestinationInfo;
                }

                Data.Subscribe(this);

                // A progress result of -1 cancels the run and returns the info as it stands; with
                // a null handler all three checks are skipped.
                if (progressHandler != null)
                {
                    if (progressHandler.CheckProgress("File: (" + file.Name + ") Kopiere Vorlage..") == -1)
                    {
                        return DestinationInfo;
                    }
                }

                // Template pages must exist for every document page before the script executor is
                // built and values are collected, so that page-dependent fields on extra pages
                // have entries to receive their values.
                CopyTemplatePages();

                MakeScriptExecuter();

                if (progressHandler != null)
                {
                    if (progressHandler.CheckProgress("File: (" + file.Name + ") Erhalte Werte aus Datei..") == -1)
                    {
                        return DestinationInfo;
                    }
                }
                CollectFilledValues();

                if (progressHandler != null)
                {
                    if (progressHandler.CheckProgress("File: (" + file.Name + ") Übertrage Werte..") == -1)
                    {
                        return DestinationInfo;
                    }
                }

                PrepareFields(Scripttype.Writeback);

                // Success becomes MovedBack only when posting reports success; otherwise it keeps
                // the value set by earlier steps.
                if (Data.PostAll(DestinationInfo, null))
                {
                    DestinationInfo.Success = ParserSucess.MovedBack;
                }

                return DestinationInfo;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);

                return DestinationInfo;
            }
        }

        /// <summary>
        /// A missing or empty /READONLY property counts as read-only. Only values starting with
        /// FALSE in any case, such as "false" or "FALSE;", let the write-back go on; any other
        /// value marks the info as MovedBack and returns true.
        /// </summary>
        protected override bool IsReadOny(ParserFileInfo parserFileInfo)
        {
            PropertyItem readonlyProp = Doc.GetProperty("/READONLY");
            
            if (string.IsNullOrEmpty(readonlyProp?.Value) || !readonlyProp.Value.StartsWith("FALSE", StringComparison.InvariantCultureIgnoreCase))
            {
                parserFileInfo.Success = ParserSucess.MovedBack;
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null destination throws. The /OPENPDF property is stored as OpenPDFFileName, and the
        /// secondary-parser constructor later opens that file.
        /// </summary>
        protected override bool PrepareDestination(IParserDestination destination)
        {
            if (destination == null)
            {
                throw new BefundException("TEMPLATE", "Kein Ziel angegeben!");
            }

            Pdf?.PrepareDestination();
            DestinationInfo.OpenPDFFileName = Doc?.GetProperty("/OPENPDF")?.Value;

            DestinationInfo.Destination              = destination;
            DestinationInfo.IsFormular               = ParserFileInfoType.PDF;
            DestinationInfo.Destination.PdfStream = destination.PdfStream;

            return true;
        }

        /// <summary>
        /// Renders every page at the given resolution for both axes and returns one image object
        /// per page. Cancelling through the progress handler returns null, while an exception is
        /// logged and returns the images rendered so far. The progress counter is 1-based, so the
        /// first message reads 1 of the page count.
        /// </summary>
        public List<object> DocumentToBitmap(FileInfo file, double dpi, IProgressHandler iph)
        {
            List<object> images = new List<object>();

            try
            {
                System.IO.FileStream fstream = new System.IO.FileStream(file.FullName, FileMode.Open);
                PdfFixedDocument pdfDoc      = new PdfFixedDocument(fstream);
                int pg                       = 0;

                foreach (var page in pdfDoc.Pages)
                {
                    if (iph != null)
                    {
                        if (iph.CheckProgress("Lade Vorschau (" + (++pg) + " / " + pdfDoc.Pages.Count + ")") == -1)
                        {
                            fstream.Close();
                            return null;
                        }
                    }

                    PdfPageRenderer renderer = new PdfPageRenderer(page);

                    images.Add(renderer.ConvertPageToImage(new PdfRendererSettings() { DpiX = dpi, DpiY = dpi }));
                }

                fstream.Flush();
                fstream.Close();
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }

            return images;

        }

        /// <summary>
        /// PreparePreview stays set only while fields are prepared, filled and saved; the finally
        /// block clears it even when an exception propagates. Returns null when the document has no
        /// form fields; otherwise Success reflects the Save result and the data's properties are
        /// attached.
        /// </summary>
        public ParserFileInfo PreviewPdfFromForm(IFormView frmDocFormView, IParserData parserData, bool preview)
        {
            try
            {
                Data.Prepare(false);

                parserData.PreparePreview = preview;

                PrepareFields(Scripttype.Script);

                if (!FieldsReady())
                    return null;

                FillFileFields();

                DestinationInfo.Success = Save() ? ParserSucess.Saved : ParserSucess.Error;

                DestinationInfo.Properties = Data.Properties;
            }
            finally
            {
                parserData.PreparePreview = false;
            }

            return DestinationInfo;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Appends copies of the template's first page until the document has the given number of
        /// pages, so the argument is a target total, not a count to add. Each copy gets its fields
        /// renamed with a page prefix, and a new TemplatePage receives clones of the page-dependent
        /// fields of template page 0.
        /// </summary>
        protected override void CopyPages(int pages)
        {
            using (FileStream file = new FileStream(Pdf.TemplateFilename, FileMode.Open))
            
            while (pages > Pdf.Document.Pages.Count)
            {
                // A PdfFile is built over the template stream on every pass, and its first page
                // becomes the new last page of the document.
                var pdfDoc = new Xfinium.Pdf.Core.PdfFile(file);
                var page = pdfDoc.ExtractPage(0);

                TemplatePage parserTemplatePage = MainConfig.TemplatePages[0];

                // The current page count is both the index of this new template page and the
                // zero-based index the extracted page will have once it is added. For example, a
                // one-page document yields index 1 and field names such as
                // "P1.WinchimTemplate.NAME".
                TemplatePage newParserTemplatePage = new TemplatePage(Pdf.Document.Pages.Count);
                
                try
                {
                    foreach (TemplateField tField in parserTemplatePage.TemplateFields)
                    {
                        // For EVERY Page because in FillFileFields there is a search for it
                        page.Fields[tField.TemplateName].Name = "P" + Pdf.Document.Pages.Count.ToString() + ".WinchimTemplate." + tField.TemplateName;

                        //For PageDependet stuff
                        if (tField.PageDependent)
                        {
                            var newField = new TemplateField(tField)
                            {
                                TemplateName = "P" + Pdf.Document.Pages.Count.ToString() + ".WinchimTemplate." + tField.TemplateName
                            };

                            newParserTemplatePage.TemplateFields.Add(newField);
                        }
                    }

                    Pdf.Document.PdfPages.Add(new PdfTab(page));
                    Pdf.Document.Pages.Add(page);
                    MainConfig.TemplatePages.Add(newParserTemplatePage);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                    // A failure stops further copying, but INITMAXPAGE is still set to the page
                    // count reached.
                    break;
                }
            }

            Data.AddGlobal("INITMAXPAGE", Pdf.Document.Pages.Count);
        }

        /// <summary>
        /// Adds a TemplatePage for each document page that does not have one yet, starting at the
        /// first missing index. Only fields whose base template field is page-dependent are cloned
        /// into it, named with the page index prefix.
        /// </summary>
        protected override void CopyTemplatePages()
        {
            IdentifyPageDependentFields();

            while (MainConfig.TemplatePages.Count < Pdf.Document.Pages.Count)
            {
                try
                {
                    PdfPage page = Pdf.Document.Pages[MainConfig.TemplatePages.Count];

                    TemplatePage parserTemplatePage = new TemplatePage(MainConfig.TemplatePages.Count);
                    foreach (PdfField field in page.Fields)
                    {
                        try
                        {
                            string tFieldName = field.Name;

                            if (field.Name.Contains(".WinchimTemplate."))
                            {
                                // Strips any page prefix before the template lookup:
                                // "P2.WinchimTemplate.ABC" becomes "ABC".
                                tFieldName = field.Name.Substring(field.Name.IndexOf(".WinchimTemplate.", StringComparison.Ordinal) + ".WinchimTemplate.".Length);
                            }

                            TemplateField templateField = MainConfig.GetTemplateFeld(tFieldName);

                            if (templateField == null || !templateField.PageDependent)
                                continue;

                            var newField = new TemplateField(templateField)
                            {
                                TemplateName = "P" + MainConfig.TemplatePages.Count.ToString() + ".WinchimTemplate." + templateField.TemplateName
                            };

                            parserTemplatePage.TemplateFields.Add(newField);
                        }
                        catch (Exception ex)
                        {
                            SingletonProvider<ErrorList>.Instance.Add(new Exception("Fehler beim Kopieren der Felder", ex));
                            // A field error skips the rest of this page's fields, but the page's
                            // TemplatePage is still added, so the page count stays aligned.
                            break;
                        }
                    }

                    MainConfig.TemplatePages.Add(parserTemplatePage);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(new Exception("Fehler beim Kopieren der Seiten", ex));
                    break;
                }
            }
        }

        /// <summary>
        /// Adds the external JavaScript first, then either flattens fields for a final output or
        /// removes unused fields for a preview, saves, and empties the delete folder. Any failure
        /// stores the message in ErrorInfo, logs it and returns false.
        /// </summary>
        protected override bool Save()
        {
            // Deletes every file directly inside the data's delete folder after a successful save;
            // subfolders are left in place.
            void CleanUp()
            {
                DirectoryInfo dInfo = new DirectoryInfo(Data.GetDeleteFolder());
                
                foreach (FileInfo fInf in dInfo.GetFiles())
                {
                    fInf.Delete();
                }
            }

            try
            {
                this.InternalAddJavaScript();

                if (!Data.PreparePreview)
                {
                    // Flatten all fields if main parser and the flatten property is set
                    if ((isMainParser && Doc.Properties.TryGetValue("/FLATTEN", out string flatten) ? (flatten?.ToUpper().Trim() == "TRUE") : false))
                    {
                        Pdf.Document.Form.FlattenFields();
                    }
                    // Otherwise flatten only the signature fields
                    else
                    {
                        this.FlattenSignatureFields();
                    }

                }

                //Remove unnecessary fields if preview
                if (Data.PreparePreview)
                {
                    this.RemoveUnnecessaryFields();
                }

                Pdf.Save(DestinationInfo);

                CleanUp();

                return true;
            }
            catch (Exception ex)
            {
                DestinationInfo.ErrorInfo = ex.Message;

                SingletonProvider<ErrorList>.Instance.Add(new Exception("Fehler beim Speichern der PDF", ex));

                return false;
            }
        }

        /// <summary>
        /// Any failure while constructing PdfDoc is replaced by a general exception carrying only
        /// this message.
        /// </summary>
        protected override IDocument CreateParserDocument(FileInfo fileInfo)
        {
            try
            {
                return new PdfDoc(fileInfo, ConfigFolder);
            }
            catch (Exception)
            {
                throw new Exception("Error opening the template file. Make sure that it is closed!");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Collects the signature fields of image controls that hold a value across all tabs,
        /// removes duplicates, and flattens each one. Unsigned signature fields stay editable.
        /// Errors are logged as warnings only.
        /// </summary>
        private void FlattenSignatureFields()
        {
            try
            {
                var tabs = Pdf?.DocView?.Tabs;
                if (tabs == null)
                {
                    return;
                }

                var signatureFields = tabs
                    .SelectMany(t => t.GetAllControls())
                    .OfType<PdfImageControl>()
                    .Where(c => c.HasValue && c.Control is PdfSignatureField)
                    .Select(c => (PdfField)c.Control)
                    .Distinct()
                    .ToList();

                foreach (var field in signatureFields)
                {
                    Pdf.Document.Form.FlattenField(field);
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(new Exception("Fehler beim Flatten der Signaturfelder", ex), DalnoNor.MessageStatus.Warning);
            }
        }
        /// <summary>
        /// A /DOCUMENTTYPE containing "FIXED" makes every filled control read-only. Each control is
        /// matched to its template field and filled, and a failure on one control is logged without
        /// stopping the others. Document properties are written and unused fields removed after all
        /// pages are done.
        /// </summary>
        protected override void FillFileFields()
        {
            PropertyItem pdfTypeProperty = Pdf?.GetProperty("/DOCUMENTTYPE");

            bool readOnlyFilledFields = pdfTypeProperty != null && pdfTypeProperty.Value.Contains("FIXED");

            for (int i = 0; i < Pdf?.DocView.Tabs.Count; i++)
            {
                try
                {
                    IParserContainerControl tab = Pdf.DocView.Tabs[i];

                    // CURRENTPAGE is set 1-based before the page's controls are handled, so field
                    // handlers and document functions see the page being filled.
                    Data.AddGlobal("CURRENTPAGE", i + 1);

                    foreach (IParserControl control in tab.GetAllControls())
                    {
                        try
                        {
                            if (readOnlyFilledFields)
                            {
                                control.ReadOnly = true;
                            }

                            // Names containing "#" are looked up by the control's FieldName
                            // instead of its display name.
                            string fieldName = control.Name.Contains("#") ? control.FieldName : control.Name;

                            var tField = GetTemplateField(fieldName);

                            ParserControlHandler.HandleField(control, tField);

                            control.SavedTemplateField = tField;

                            HandleDocFunction(tField, control);
                        }
                        catch (Exception ex)
                        {
                            SingletonProvider<ErrorList>.Instance.Add(new Exception("Fehler beim Befüllen des PDF-Feldes " + control.Name, ex));
                        }
                    }

                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(new Exception("Error beim PDF-Felder Durchlaufen", ex));
                }
            }

            WriteProperties();

            RemoveUnnecessaryFields();
        }

        /// <summary>
        /// Registers a PDF function handler bound to this parser and the current document, so
        /// scripts can call PDF-specific functions.
        /// </summary>
        protected override FunctionHolder CreateFunctionHandler(IScriptData data)
        {
            FunctionHolder funcHandlers = new FunctionHolder(data);
            funcHandlers.AddHandler(new FunctionHandler.PdfFunctionHandler(data, this)
            {
                Document = Pdf?.Document
            });

            return funcHandlers;
        }

        /// <summary>
        /// True only when the document, its form and the form's field collection all exist.
        /// </summary>
        protected override bool FieldsReady()
        {
            return Pdf?.Document?.Form?.Fields != null;
        }

        /// <summary>
        /// Page-dependent flags must be set before UseSpecialGlobals, because page copying clones
        /// only flagged fields into new template pages.
        /// </summary>
        protected override void PrepareSpecifiedFields()
        {
            IdentifyPageDependentFields();
            UseSpecialGlobals();
        }

        /// <summary>
        /// Writes the ID template field's calculated VALUE into the document information's /ID
        /// entry with a trailing ";", so 42 becomes "42;" and a null value becomes ";". Every data
        /// property is then written under "/" plus its key, and a property named ID overwrites the
        /// earlier entry.
        /// </summary>
        private void WriteProperties()
        {
            var idField = GetTemplateField("ID");

            if (idField != null && idField.CalculatedValues.TryGetValue("VALUE", out object val))
            {
                Pdf.Document.DocumentInformation
                     .CosDictionary["/ID"] = new PdfCosString((val?.ToString()) + ";");
            }

            foreach (var property in Data.Properties)
            {
                Pdf.Document.DocumentInformation.CosDictionary[@"/" + property.Key] = new PdfCosString(property.Value?.ToString());
            }
        }

        /// <summary>
        /// Removes fields mapped to "REMOVE" and fields whose first widget is hidden. Iterating
        /// backwards keeps the indexes that are still to be visited valid after each removal. Tab
        /// indexes are assumed to match page indexes.
        /// </summary>
        private void RemoveUnnecessaryFields()
        {
            for (int page = 0; page < Pdf.Document.Pages.Count; page++)
            {
                for (int i = Pdf.Document.Pages[page].Fields.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        PdfField field = Pdf.Document.Pages[page].Fields[i];

                        if (field.MappingName == "REMOVE")
                        {
                            Pdf.DocView.Tabs[page].RemoveField(field.Name);
                        }
                        else if (field.Widgets.Any() && field.Widgets[0].Hidden)
                        {
                            Pdf.DocView.Tabs[page].RemoveField(field.Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(new Exception("Error while removing unnecessary fields", ex));
                    }
                }
            }
        }

        /// <summary>
        /// A field is page-dependent exactly when its writeback script contains "*P"; a null script
        /// clears the flag.
        /// </summary>
        private void IdentifyPageDependentFields()
        {
            foreach (var page in MainConfig.TemplatePages)
            {
                foreach (var field in page.TemplateFields)
                {
                    field.PageDependent = field.WritebackScript != null && field.WritebackScript.Contains("*P");
                }
            }
        }

        /// <summary>
        /// Sets INITMAXPAGE to the page count, then reads PAGECOPYCOUNT as "filled/perPage" and
        /// grows the document to the rounded-up quotient of pages. An absent global does nothing
        /// more. A value without "/" or with a zero divisor throws; the exception is logged and no
        /// pages are copied.
        /// </summary>
        private void UseSpecialGlobals()
        {
            try
            {
                Data.AddGlobal("INITMAXPAGE", Pdf.Document.Pages.Count);

                //Pagecopy
                object o = Data.GetGlobal("PAGECOPYCOUNT");

                if (o == null)
                    return;

                string s = o.ToString().ToUpper().Trim();

                int idx = s.IndexOf("/", StringComparison.Ordinal);

                int currentlyFilled = Convert.ToInt32(s.Substring(0, idx));

                int availableAtLeast = Convert.ToInt32(s.Substring(idx + 1));

                // For "7/3": 7 / 3 gives 2, the remainder 1 raises it to 3, and CopyPages brings
                // the document to three pages.
                int copies = currentlyFilled / availableAtLeast;
                if (currentlyFilled % availableAtLeast > 0)
                {
                    copies++;
                }

                this.CopyPages(copies);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Does nothing unless the template file name is known and the document information has a
        /// /JAVASCRIPT entry naming an existing file beside the template.
        /// </summary>
        private void InternalAddJavaScript()
        {
            if (Pdf?.Document == null || Pdf.TemplateFilename == null)
            {
                return;
            }

            string jsPointer = (Pdf.Document.DocumentInformation.CosDictionary["/JAVASCRIPT"])?.ToString();

            if (string.IsNullOrWhiteSpace(jsPointer))
            {
                return;
            }

            FileInfo jsFile = new FileInfo(Path.Combine(Path.GetDirectoryName(Pdf.TemplateFilename), jsPointer));

            if (!jsFile.Exists)
            {
                return;
            }

            List<string> js = jsFile.ReadToList();
            
            PdfJavaScriptBlock jsb = Pdf.Document.JavaScriptBlocks.FirstOrDefault(p => p.Name == "JAVASCRIPT");
            
            // The file's lines are joined with "\n" and either replace the source of the existing
            // block named JAVASCRIPT or become a new block with that name.
            string script = string.Join("\n", js);

            if (jsb == null)
            {
                PdfJavaScriptBlock newBlock = new PdfJavaScriptBlock()
                {
                    Name       = "JAVASCRIPT",
                    SourceCode = script
                };

                Pdf.Document.JavaScriptBlocks.Add(newBlock);
            }
            else
            {
                jsb.SourceCode = script;
            }
        }

        #endregion
    }
}
