/*
 * Builds an editable form from a form document and connects it to scripts and PDF output.
 * PrepareDestination reads document properties: the title, the PDF file, scripts for store,
 * preview and do-next, and a list of fields with preload disabled. FillFileFields then creates the
 * controls tab by tab and fills them from preserved data unless preload is disabled. Storing runs
 * the store script and then MoveBack, and DoAfterMoveBack creates the PDF when a PDF file exists.
 * The FormParserCreator subclass runs the same setup steps in order for a preview, without
 * FillOut.
 */
using BraneRa;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.FunctionHandler;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using LorleVel;
using static PDF.Parser.Parser.FormParser;

namespace PDF.Parser.Parser
{
    public class FormParser:BaseParser
    {
        public delegate void SavePdfEventHandler(object sender, SavePdfEventArgs e);
        /// <summary>
        /// Raised from DoAfterMoveBack only when the PDF was actually created.
        /// </summary>
        public event SavePdfEventHandler OnSavePdf;
        /// <summary>
        /// Field names taken from /DISABLEPRELOAD split on ';'. This is null when the property is
        /// absent, and then preloading is never disabled.
        /// </summary>
        private List<string> preloaddisabled;
        public FormParser(IDataModulProvider dataProvider, string configFolder) : base(dataProvider, configFolder)
        {

        }

        /// <summary>
        /// Null when Doc is not a FrmDoc.
        /// </summary>
        public FrmDoc FrmDoc => Doc as FrmDoc;

        /// <summary>
        /// Non-null only when ChangePdfFileName found the file. It decides whether moving back
        /// creates a PDF and whether preview can run.
        /// </summary>
        private PdfParser pdfParser;
        private string previewScript;
        private string storeScript;

        public override ParserFileInfo FillOut(FileInfo fi, IParserDestination destination, IBefundParams masterRec,
            IProgressHandler progressHandler)
        {
            
            // Runs the base flow first, then re-checks the PDF name that PrepareDestination read
            // from /OPENPDF.
            ParserFileInfo ret = base.FillOut(fi, destination, masterRec, progressHandler);
            ChangePdfFileName(DestinationInfo.OpenPDFFileName);
            return ret;
        }

        public override void ChangePdfFileName(string fileName)
        {
            // The name is resolved against ConfigFolder. For example, with "a.pdf" present there,
            // a PdfParser is created and the preview handler is attached. A name that is missing
            // or does not exist clears both.
            if(!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(System.IO.Path.Combine(ConfigFolder,fileName)))
            {
                DestinationInfo.OpenPDFFileName = fileName;
                pdfParser = new PdfParser(this);
                FrmDoc.FormView.PdfFile = fileName;
                // Removing the handler before adding it keeps repeated calls from subscribing
                // FormViewPreview twice.
                FrmDoc.FormView.OnPreview -= FormViewPreview;
                FrmDoc.FormView.OnPreview += FormViewPreview;
            }
            else
            {
                pdfParser = null;
                DestinationInfo.OpenPDFFileName = null;
                // Only this branch guards against a missing form view; the branch above expects
                // FormView to exist.
                if(FrmDoc?.FormView != null)
                    FrmDoc.FormView.PdfFile = null;
            }
            
            
        }

        /// <summary>
        /// Works in three passes: create every control, then Init all of them, then apply document
        /// functions. Init therefore runs only after every tab's controls exist.
        /// </summary>
        protected override void FillFileFields()
        {
            foreach (var tab in FrmDoc.Document.Tabs)
            {
                var father = FrmDoc.FormView.AddTab(tab);
                // Reset once per tab. After InternalAddControl sets it, preload stays off for the
                // rest of that tab. For example, with /DISABLEPRELOAD "A;B", field A and every
                // control after it in the same tab are not preloaded, and the next tab starts
                // fresh.
                noPreload = false;
                foreach (var field in tab.Fields)
                {
                    InternalAddControl(father, field);
                }
            }

            foreach (var tab in FrmDoc.FormView.Tabs)
            {
                foreach (var fc in tab.GetAllControls())
                {
                    fc.Init();
                }
            }

            foreach (var tab in FrmDoc.FormView.Tabs)
            {
                foreach (var fc in tab.GetAllTemplateFieldCompatibles())
                {
                    // Uses the template field stored during creation and falls back to a lookup by
                    // field name.
                    HandleDocFunction(fc.SavedTemplateField ?? GetTemplateField(fc.FieldName), fc);
                }
            }
        }

        protected override IDocument CreateParserDocument(FileInfo fileInfo)
        {
            try
            {
                return new FrmDoc(fileInfo, ConfigFolder, false);
            }
            catch(Exception e)
            {
                // Wraps any open failure in a German user message that asks for the file to be
                // closed and appends the original message text.
                throw new Exception("Fehler beim Öffnen der Datei. Stellen Sie sicher, dass die Datei geschlossen ist!\nDetailierte Fehlermeldung: " + e.Message);
            }
        }

        protected override bool PrepareDestination(IParserDestination destination)
        {
            try
            {
                // Returns false when an exception occurs (it is logged) or when no form view
                // results.
                FrmDoc.PrepareDestination(destination as IFormView);
                DestinationInfo.IsFormular = ParserFileInfoType.FORMULAR;
                DestinationInfo.Destination = destination;
                DestinationInfo.FormularName = Doc.GetProperty("/FORMULARNAME")?.Value;
                DestinationInfo.OpenPDFFileName = Doc.GetProperty("/OPENPDF")?.Value;
                DestinationInfo.Destination.PdfStream = null;
                if(FrmDoc.FormView != null)
                {
                    // The title is the form name followed by the record's Anzeige, or its Objekt
                    // when Anzeige is null.
                    FrmDoc.FormView.SetTitle(DestinationInfo.FormularName + " " + (DestinationInfo.MasterRec?.Anzeige ?? DestinationInfo.MasterRec?.Objekt));
                    FrmDoc.FormView.PdfFile = DestinationInfo.OpenPDFFileName;
                    FrmDoc.FormView.OnStoreForm -= FormViewOnStoreForm;
                    FrmDoc.FormView.OnStoreForm += FormViewOnStoreForm;
                    FrmDoc.FormView.OnCancelForm += (o, args) =>
                    {
                        // Cancelling preserves the current data and always lets the cancel go
                        // ahead.
                        Data.PreserveData(true);

                        return true;
                    };
                }

                // The do-next script from /DOONNEXT is run with the event's arguments, and its
                // handler always returns true.
                string? doNext = Doc.GetProperty("/DOONNEXT")?.Value;
                if(!string.IsNullOrEmpty(doNext))
                {
                    if(FrmDoc?.FormView != null)
                    {
                        FrmDoc.FormView.OnDoNext -= (o, args) => { ScriptExecuter.Execute(doNext, args); return true; };
                        FrmDoc.FormView.OnDoNext += (o, args) => { ScriptExecuter.Execute(doNext, args); return true; };
                    }
                }
                storeScript = Doc.GetProperty("/DOONSTORE")?.Value;
                previewScript = Doc.GetProperty("/DOONPREVIEW")?.Value;
                string? disabledstring = Doc.GetProperty("/DISABLEPRELOAD")?.Value;
                preloaddisabled = disabledstring != null ? disabledstring.Split(';').ToList() : null;
                return FrmDoc?.FormView != null;
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex);
                return false;
            }
        }

        protected override FunctionHolder CreateFunctionHandler(IScriptData data)
        {
            var ret = new FunctionHolder(data);
            ret.AddHandler(new FormFunctionHandler(data, this) { Document = FrmDoc.DocView });
            return ret;
        }

        protected override void DoAfterMoveBack(IProgressHandler progressHandler)
        {
            if (pdfParser != null)
            {
                // The false flag marks a real output run; PreparePreview passes true.
                var res = pdfParser.PreviewPdfFromForm(FrmDoc.FormView, Data, false);
                if (res == null)
                {
                    // A null result is treated as a plain move back with no PDF.
                    DestinationInfo.Success = ParserSucess.MovedBack;
                    return;
                }
                else
                {
                    DestinationInfo.Success = res.Success;
                    if (res.Success == ParserSucess.PdfCreated)
                    {
                        OnSavePdf?.Invoke(this, new SavePdfEventArgs(DestinationInfo));
                    }
                    return;
                }
            }
            else
            {
                DestinationInfo.Success = ParserSucess.MovedBack;
                return;
            }
        }

        /// <summary>
        /// Runs the store script before MoveBack, copies the result into the event args, and
        /// reports success only for MovedBack or PdfCreated.
        /// </summary>
        private bool FormViewOnStoreForm(object sender, StoreFormEventArgs e)
        {
            if(!string.IsNullOrEmpty(storeScript))
            {
                ScriptExecuter.Execute(storeScript, e);
            }
            var ret = MoveBack(null, null);
            e.ErrorMessage = ret.ErrorInfo;
            e.Sucess = ret.Success;
            if(ret.Success == ParserSucess.MovedBack || ret.Success == ParserSucess.PdfCreated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null preview result is reported as an error with a fixed German message meaning "PDF
        /// preview error". Only PdfCreated counts as success.
        /// </summary>
        private bool FormViewPreview(object sender, StoreFormEventArgs e)
        {
            var ret = PreparePreview(e);
            if (ret == null)
            {
                e.ErrorMessage = "Fehler bei der PDF-Vorschau!";
                e.Sucess = ParserSucess.Error;
                return false;
            }
            e.ErrorMessage = ret.ErrorInfo;
            e.Sucess = ret.Success;
            if (ret.Success == ParserSucess.PdfCreated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The order is: store the form data, then run the preview script, then render. With no
        /// PdfParser it returns an error result saying that no PDF was given for preview.
        /// </summary>
        private ParserFileInfo PreparePreview(StoreFormEventArgs e)
        {
            
            if (pdfParser == null)
            {
                return new ParserFileInfo() { Success = ParserSucess.Error, ErrorInfo = "Keine PDF zum Vorschauen angegeben!" };
            }
            Store(null);
            if (!string.IsNullOrEmpty(previewScript))
            {
                ScriptExecuter.Execute(previewScript, e);
            }
            return pdfParser.PreviewPdfFromForm(FrmDoc.FormView, Data, true);
        }

        private bool noPreload;
        /// <summary>
        /// Recursive. father is the tab object from AddTab or the parent control. If AddControl
        /// returns null, the children are still added with a null father. An exception is logged
        /// and ends this field's subtree.
        /// </summary>
        private void InternalAddControl(object father, FormField formField)
        {

            try
            {
                var element = FrmDoc.FormView.AddControl(father, formField);
                if (element != null)
                {
                    var templateField = GetTemplateField(element.FieldName);
                    ParserControlHandler.HandleField(element, templateField);
                    element.SavedTemplateField = templateField;
                    if(!noPreload)
                    {
                        // A child also loses preload when its parent's field name is in the
                        // disabled list.
                        if (father is IParserControl parent)
                        {
                            if (preloaddisabled != null && preloaddisabled.Contains(parent.FieldName))
                                noPreload = true;
                        }

                        if (preloaddisabled != null && preloaddisabled.Contains(element.FieldName))
                            noPreload = true;
                    }
                    if(!noPreload)
                        Data.LoadPreservedValue(element);
                }
                if (formField is ContainerFormField cff)
                {
                    foreach (FormField child in cff.Controls)
                    {
                        InternalAddControl(element, child);

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex);
            }
        }
    }

    /// <summary>
    /// Opens a form for preview using the same setup steps as FillOut, and stops silently if
    /// opening the document or preparing the destination fails.
    /// </summary>
    public class FormParserCreator:FormParser
    {
        public FormParserCreator(IDataModulProvider dataProvider, string configFolder) : base(dataProvider, configFolder)
        {
            
        }

        
        public void OpenPreview(FileInfo fi, IParserDestination destination)
        {
            if(!OpenParserDocument(fi))
                return;

            if(!PrepareDestination(destination))
                return;
            // The data module and script executer as FillOut sets them up, without opening tables.
            PrepareDataModul(GetMasterRec());
            Data.Subscribe(this);
            MakeScriptExecuter();
            FillFileFields();
            FrmDoc.FormView.Show();

        }
    }
}
