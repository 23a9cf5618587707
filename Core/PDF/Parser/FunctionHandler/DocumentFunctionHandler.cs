/*
 * Runs script function calls by name against a parsed document's controls, fields and properties,
 * and passes any name it does not handle to the base script handler. Execute is the entry point. A
 * "This.<name>" call reads a value calculated for the calling template field. Most other names are
 * handled only while Document is set, which lookups treat as an IDocView; the image, signature and
 * encryption helpers work without it. Control lookups walk tabs in order and set the CURRENTPAGE
 * global to the 1-based tab index as they go. Two subclasses fix the document type, and the PDF
 * one also writes JavaScript into field and document actions before deferring to this logic.
 */
using BraneRa;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using LorleVel;
using static LorleVel.PlattformServices;
using MeldaVex.DBConnection;
using MeldaVex.GZip;

namespace PDF.Parser.FunctionHandler
{
    public partial class DocumentFunctionHandler : ScriptFunctionHandler, IDocumentFunctionHandler
    {
        #region Fields & Properties

        /// <summary>
        /// Gives access to template fields, document properties, destination info, storing and the
        /// config folder; it is set only by the constructor.
        /// </summary>
        protected IParser Parser;

        /// <summary>
        /// Lookups cast this to IDocView, and the PDF subclass casts it to PdfControl. While it is
        /// null, the document-level names in Execute are skipped and go to the base handler.
        /// </summary>
        public object Document { get; set; }

        /// <summary>
        /// The PDF subclass casts this to IParserControl and edits the actions of the PDF field
        /// held in its Control.
        /// </summary>
        public object Docfield { get; set; }

        #endregion

        public DocumentFunctionHandler(IScriptData data, IParser parser)
            : base(data)
        {
            Parser = parser;
        }

        /// <summary>
        /// Returns true when the call was handled here, with any value in result. Returns false
        /// when a handled call fails, for example an empty title or an unknown control. Unknown
        /// names, and any exception thrown during dispatch, end in base.Execute, which sets result
        /// again.
        /// </summary>
        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            result = null;
            try
            {
                // With caller as a TemplateField, "This.total" reads key "TOTAL" from
                // CalculatedValues. A missing key still returns true with a null result. For any
                // other caller, the full name falls through to the switches below.
                if (function.StartsWith("This.", StringComparison.CurrentCultureIgnoreCase))
                {
                    var tf = caller as TemplateField;
                    if (tf != null)
                    {
                        string name = function.Substring(5).ToUpper();
                        tf.CalculatedValues.TryGetValue(name, out result);
                        return true;
                    }
                }
                // Upper-casing makes every function name case-insensitive, so "setTitle" and
                // "SETTITLE" match the same case.
                var method = function.ToUpper();
                if (Document != null)
                {
                    switch (method)
                    {
                        case "SETTITLE":
                            // A null or empty title returns false. The title is applied only when
                            // Parser.Doc is an FrmDoc; otherwise nothing changes and true is still
                            // returned.
                            var title = parameter[0]?.ToString();
                            if (string.IsNullOrEmpty(title))
                            {
                                return false;
                            }
                            (Parser.Doc as Configs.FrmDoc)?.FormView.SetTitle(title);
                            return true;

                        // int.Parse throws on non-numeric text, which sends the call to the base
                        // handler through the outer catch.
                        case "SETTITLEMODE":
                            (Parser.Doc as Configs.FrmDoc)?.FormView.SetTitleMode(int.Parse(parameter[0].ToString()));
                            return true;

                        // Returns the control object itself, so scripts can pass it on, for
                        // example to PREPARELOOKUP. Returns false when no tab or control has that
                        // name.
                        case "GETCONTROL":
                            result = GetParserControl((string)parameter[0]);
                            return (result != null);

                        case "GOTOTAB":
                            Data.Ctrl.InvokeNotifyChange((int)CtrlStatus.gotoTab, parameter[0]);
                            return true;

                        case "REFRESHTAB":
                            // The name must resolve to a container control. Each template-field
                            // compatible child is refreshed by name, and the results of the single
                            // refreshes are ignored.
                            if (!(GetParserControl((string)parameter[0]) is IParserContainerControl tabControl))
                            {
                                return false;
                            }
                            foreach (var p in tabControl.GetAllTemplateFieldCompatibles())
                            {
                                RefreshField(executionObject, caller, p.Name);
                            }
                            return true;

                        // Same walk as REFRESHTAB, but RecalcField only reloads list box data
                        // sources.
                        case "RECALCTAB":
                            if (!(GetParserControl((string)parameter[0]) is IParserContainerControl cTabControl))
                            {
                                return false;
                            }
                            foreach (var p in cTabControl.GetAllTemplateFieldCompatibles())
                            {
                                RecalcField(executionObject, caller, p.Name);
                            }
                            return true;

                        case "REFRESHFIELD":
                            return RefreshField(executionObject, caller, (string)parameter[0]);

                        case "RECALCFIELD":
                            return RecalcField(executionObject, caller, (string)parameter[0]);

                        case "SETFIELDVALUE":
                            return SetFieldValue(parameter[0].ToString(), parameter[1]);

                        case "GETFIELDPROP":
                            // Returns true even when the control or property is missing, with a
                            // null result.
                            result = GetFieldProp(parameter[0].ToString(), (string)parameter[1]);
                            return true;

                        case "GETFIELDVALUE":
                            result = GetFieldValue(parameter[0]?.ToString());
                            return true;

                        case "SETFIELDPROP":
                            return SetFieldProp(parameter[0].ToString(), (string)parameter[1], parameter[2]);

                        case "SETPROPERTY":
                            // Works on whatever object the script passes as the first parameter,
                            // not on a control looked up by name.
                            return SetProperty(parameter[0], (string)parameter[1], parameter[2]);

                        case "GETPROPERTY":
                            result = GetDocProperty(parameter[0].ToString());
                            return true;

                        case "GETGLOBALPROP":
                            result = GetGlobalProp(parameter[0].ToString());
                            return true;

                        case "SETGLOBALPROP":
                            SetGlobalProp(parameter[0].ToString(), (string)parameter[1]);
                            return true;

                        case "CONTROLACTION":
                            // The first parameter names the control. The call takes Length - 1
                            // elements from index 1, so the action receives only the arguments
                            // after the name.
                            result = CallFieldFunction(parameter[0].ToString(), parameter.SubArray(1, parameter.Length - 1));
                            return true;

                        case "SETREADONLYRB":
                            // The third parameter must be a boxed bool. Any other type makes the
                            // cast throw, and the outer catch passes the call to the base handler.
                            return SetReadOnlyRb(parameter[0].ToString(), (string)parameter[1], (bool)parameter[2]);

                        case "GETDOCTYPE":
                            result = GetDocType();
                            return true;

                        case "GETBARCODE":
                            // Reads the barcode text from a shared singleton, so it does not
                            // depend on this document.
                            result = SingletonProvider<GlobalContentHolder>.Instance.BarcodeText;
                            return true;

                        case "SETDATAITEMPROP":
                            // This inner try turns a failure into a false result instead of a
                            // fallback to the base handler.
                            try
                            {
                                SetDataItemProp(executionObject, (IParserControl)caller, (string)parameter[0], (string)parameter[1], parameter[2]);
                                return true;
                            }
                            catch (Exception)
                            {
                                return false;
                            }

                        case "PREPARELOOKUP":
                            PrepareLookup(parameter);
                            return true;
                        case "SHOWMESSAGE":
                            // A missing argument becomes an empty string, while a null argument
                            // stays null.
                            string msgText = parameter.Length > 0 ? parameter[0]?.ToString() : "";
                            string msgTitle = parameter.Length > 1 ? parameter[1]?.ToString() : "";
                            Data.ShowMessage(msgText, msgTitle);
                            result = null;
                            return true;
                        case "STORE":
                            {
                                Parser.Store(null);
                                return true;
                            }
                    }
                }

                // These three names are handled whether or not Document is set.
                switch (method)
                {
                    case "IMAGE":
                        result = ImageFunction(parameter);
                        return true;

                    case "SIGNATURE":
                        result = SignatureFunction(parameter);
                        return true;

                    case "ENCRYPTSIGNATURE":
                        result = EncryptSignature(parameter);
                        return true;
                }
            }
            catch { }

            // Reached for unknown names, for document-level names while Document is null, for
            // "This." calls without a TemplateField caller, and after any exception in the block
            // above.
            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        #region Get/Set Global Prop

        /// <summary>
        /// OPENPDF, in any case, returns the open PDF file name. Other names are looked up in
        /// DestinationInfo.Properties with the dictionary's own key comparer, and a missing
        /// dictionary or key gives null.
        /// </summary>
        private object GetGlobalProp(string propName)
        {
            if (string.IsNullOrEmpty(propName))
            {
                return null;
            }

            if (propName.Equals("OPENPDF", StringComparison.CurrentCultureIgnoreCase))
            {
                return Parser.DestinationInfo.OpenPDFFileName;
            }

            if (Parser.DestinationInfo.Properties == null)
            {
                return null;
            }

            if (Parser.DestinationInfo.Properties.ContainsKey(propName))
            {
                return Parser.DestinationInfo.Properties[propName];
            }

            return null;
        }

        #endregion

        #region Get/Set Doc Prop

        /// <summary>
        /// A leading slash is added when it is missing, so "Author" and "/Author" read the same
        /// document property. A missing property gives null.
        /// </summary>
        private object GetDocProperty(string propName)
        {
            if (string.IsNullOrEmpty(propName))
            {
                return null;
            }

            if (!propName.StartsWith("/"))
            {
                return Parser.Doc.GetProperty("/" + propName)?.Value;
            }
            return Parser.Doc.GetProperty(propName)?.Value;
        }

        #endregion

        /// <summary>
        /// OPENPDF hands the value to ChangePdfFileName and stores nothing. Other names create the
        /// property dictionary on first use, then overwrite or add the value as a string.
        /// </summary>
        private void SetGlobalProp(string propName, string propValue)
        {
            if (string.IsNullOrEmpty(propName))
            {
                return;
            }

            if (propName.Equals("OPENPDF", StringComparison.CurrentCultureIgnoreCase))
            {
                Parser.ChangePdfFileName(propValue);
                return;
            }

            if (Parser.DestinationInfo.Properties == null)
            {
                Parser.DestinationInfo.Properties = new Dictionary<string, object>();
            }

            if (Parser.DestinationInfo.Properties.ContainsKey(propName))
            {
                Parser.DestinationInfo.Properties[propName] = propValue;
                return;
            }

            Parser.DestinationInfo.Properties.Add(propName, propValue);
        }

        /// <summary>
        /// Handles every control that matches the wildcard name. A list box only reloads its data
        /// source. Any other control re-runs its template field's script, taking the saved field
        /// first and the parser's field by FieldName second, and then reapplies it through
        /// HandleField. A missing template field stops the loop with false, and controls already
        /// done stay refreshed.
        /// </summary>
        protected bool RefreshField(IScriptExecutionObject executionObject, object caller, string name)
        {
            try
            {
                foreach (var p in GetFields(name))
                {
                    if (p is IParserListBoxControl lb)
                    {
                        lb.RecalcDataSource();
                        continue;
                    }
                    var tf = p.SavedTemplateField ?? Parser.GetTemplateField(p.FieldName);
                    if (tf == null)
                    {
                        return false;
                    }
                    if (!string.IsNullOrEmpty(tf.Script))
                    {
                        // ResultList is cleared before the script runs, so results left by an
                        // earlier execution are not present in this run.
                        executionObject.ResultList.Clear();
                        executionObject.Execute(tf.Script, caller, tf.CalculatedValues);
                    }
                    ParserControlHandler.HandleField(p, tf);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only list boxes are affected, and other matches are ignored. Returns true even when
        /// nothing matched; false only on an exception.
        /// </summary>
        protected bool RecalcField(IScriptExecutionObject executionObject, object caller, string name)
        {
            try
            {
                var list = GetFields(name);
                foreach (var p in list)
                {
                    if (p is IParserListBoxControl pgrid)
                    {
                        pgrid.RecalcDataSource();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void PrepareLookup(object[] parameter)
        {
            // The first parameter may be the combo box control itself, for example from
            // GETCONTROL, or its name.
            IParserComboBoxControl pcontrol = (parameter[0] as IParserComboBoxControl) ?? GetParserControl(parameter[0].ToString()) as IParserComboBoxControl;
            if (pcontrol == null)
            {
                return;
            }

            // Parameters are the control, a list of records, the display member name and the value
            // member name. Fewer than four throws, and Execute's catch then falls back to the base
            // handler.
            if (!(parameter[1] is System.Collections.IList reclist))
            {
                return;
            }

            var memberName = parameter[2]?.ToString();
            var valueMemberName = parameter[3]?.ToString();
            var dataList = new List<DataItem>();
            // Entries that are not IRec, or that have no display value, are skipped. For example,
            // three records with one null display value give two items.
            foreach (object obj in reclist)
            {
                if (!(obj is IRec rec))
                {
                    continue;
                }

                var display = rec.GetValueIC(memberName);
                if (display == null)
                {
                    continue;
                }

                DataItem item = new DataItem(display.ToString(), rec.GetValueIC(valueMemberName), rec);
                dataList.Add(item);
            }

            // The new list replaces the combo box items as a whole rather than being added to
            // them.
            pcontrol.Items = dataList;
        }

        /// <summary>
        /// Disabling adds the option to the control's DisabledRbs and enabling removes it. Returns
        /// false only when no radio button control has that name.
        /// </summary>
        private bool SetReadOnlyRb(string controlName, string option, bool disable)
        {
            IParserRadioButtonControl pcontrol = (GetParserControl(controlName) as IParserRadioButtonControl);

            if (pcontrol == null)
            {
                return false;
            }

            if (disable)
            {
                pcontrol.DisabledRbs.Add(option);
            }
            else
            {
                pcontrol.DisabledRbs.Remove(option);
            }
            return true;
        }

        #region get field/ fields

        /// <summary>
        /// The mask is converted from wildcard form to a regular expression. Tab names are matched
        /// case-sensitively and control names case-insensitively. Matching tabs are collected as
        /// well as controls, and matches on every tab are included. An error is logged and the list
        /// gathered so far is returned.
        /// </summary>
        private List<IParserControl> GetFields(string fieldNameMask)
        {
            var fields = new List<IParserControl>();

            try
            {
                string regExpression = fieldNameMask.WildCardToRegular();
                foreach (var tab in ((IDocView)Document).Tabs)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(tab.Name, regExpression))
                    {
                        fields.Add(tab);
                    }
                    foreach (var c in tab.GetAllControls())
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(c.Name, regExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            fields.Add(c);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
            return fields;
        }

        /// <summary>
        /// The first match wins, checking each tab's own name before its controls, and names are
        /// compared case-insensitively. CURRENTPAGE is left at the matching tab's number, for
        /// example 3 when the control is on the third tab, or at the tab count when nothing
        /// matches.
        /// </summary>
        private IParserControl GetParserControl(string controlName)
        {
            var document = (IDocView)Document;
            for (int i = 0; i < document.Tabs.Count; i++)
            {
                Data.AddGlobal("CURRENTPAGE", i + 1);
                if (controlName.Equals(document.Tabs[i].Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return document.Tabs[i];
                }
                var control = document.Tabs[i].GetAllControls().FirstOrDefault(p => p.Name.Equals(controlName, StringComparison.InvariantCultureIgnoreCase));
                if (control != null)
                {
                    return control;
                }
            } 
            return null;
        }

        #endregion       

        /// <summary>
        /// Returns null when the control is missing. Otherwise the value is whatever the control
        /// placed in ActionResult while handling the action.
        /// </summary>
        private object CallFieldFunction(string ctrlName, object[] parameter)
        {
            var control = GetParserControl(ctrlName);
            if (control == null)
            {
                return null;
            }
            control.HandleAction(parameter);
            return control.ActionResult;
        }

        /// <summary>
        /// Looks up the property by reflection among public instance properties, ignoring case, so
        /// "visible" finds "Visible". A missing control or property gives null.
        /// </summary>
        private object GetFieldProp(string controlName, string propertyName)
        {
            var control = GetParserControl(controlName);
            if (control == null)
            {
                return null;
            }

            PropertyInfo pInfo = control.GetType().GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            if (pInfo != null)
            {
                return pInfo.GetValue(control);
            }
            return null;
        }

        private bool SetFieldProp(string controlName, string propertyName, object propertyValue)
        {
            var control = GetParserControl(controlName);
            if (control == null)  
            {
                return false;
            }
            PropertyInfo pInfo = control.GetType().GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            if (pInfo == null || !pInfo.CanWrite)
            {
                return false;
            }

            // An IConvertible value is converted to the property's type first, so the string
            // "true" becomes a bool. A failed conversion throws, and Execute's catch then falls
            // back to the base handler.
            if (propertyValue is IConvertible)
            {
                var value = Convert.ChangeType(propertyValue, pInfo.PropertyType);
                pInfo.SetValue(control, value, null);
            }
            else
            {
                pInfo.SetValue(control, propertyValue, null);
            }
            return true;
        }

        private bool SetProperty(object objtype, string property, object value)
        {
            // Unlike SetFieldProp, nothing is converted here, so the value must already fit the
            // property's type.
            PropertyInfo info = objtype.GetType().GetProperty(property, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            if (info != null && info.CanWrite)
            {
                info.SetValue(objtype, value);
                return true;
            }
            return false;
        }

        private object GetFieldValue(string controlName)
        {
            return GetParserControl(controlName)?.Value;
        }

        /// <summary>
        /// Returns false only when no tab or control has the name; the value is assigned unchanged.
        /// </summary>
        private bool SetFieldValue(string controlName, object value)
        {
            var control = GetParserControl(controlName);
            if (control == null)
            {
                return false;
            }
            control.Value = value;
            return true;
        }

        /// <summary>
        /// For every item of the calling container, condition is evaluated as a boolean expression
        /// against that item. Where it is true, the item field named by fieldName is set to
        /// value. One item failing is logged and does not stop the others.
        /// </summary>
        private void SetDataItemProp(IScriptExecutionObject executionObject, IParserControl caller, string condition, string fieldName, object value)
        {
            var document = (IDocView)Document;
            try
            {
                for (int i = 0; i < document.Tabs.Count; i++)
                {
                    // Each tab number is published before the search, so a condition script can
                    // read CURRENTPAGE while it runs.
                    Data.AddGlobal("CURRENTPAGE", i + 1);
                    // On each tab, only the first item container sharing the caller's name is
                    // used. Containers with that name on several tabs are each processed.
                    var pcontrol = document.Tabs[i].GetAllControls().OfType<IParserItemContainer>().FirstOrDefault(p => p.Name.Equals(caller.Name, StringComparison.InvariantCultureIgnoreCase));
                    if (pcontrol != null)
                    {
                        foreach (object item in pcontrol.Items)
                        {
                            try
                            {
                                // The condition becomes an assignment so that its outcome lands in
                                // ResultList under ACCESSED; "AMOUNT > 0" runs as "ACCESSED =
                                // AMOUNT > 0", with the item as caller.
                                executionObject.Execute("ACCESSED = " + condition, (IRec)item, null);
                                object boolobj = null;
                                executionObject.ResultList.TryGetValue("ACCESSED", out boolobj);
                                // A missing or false result skips the item. A non-bool result
                                // throws in the cast, and only that item is logged.
                                if (boolobj == null || !(bool)boolobj)
                                {
                                    continue;
                                }
                                ((IRec)item).SetValueIC(value, fieldName);
                            }
                            catch (Exception itemEx)
                            {
                                SingletonProvider<ErrorList>.Instance.Add(itemEx);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Needs a byte array and a DateTime; when either is missing or of another type, null is
        /// returned without signing.
        /// </summary>
        private object EncryptSignature(object[] parameter)
        {
            var data = parameter[0] as byte[];
            var signDate = parameter[1] as DateTime?;
            if (data == null || signDate == null)
            {
                return null;
            }

            return ClassSignature.GetSignedSignature(data, signDate.Value);
        }

        /// <summary>
        /// The file name is resolved against the parser's config folder and returned as a PNG
        /// stream. An empty or non-string name gives null, and errors are logged with null
        /// returned.
        /// </summary>
        private MemoryStream ImageFunction(object[] parameter)
        {
            try
            {
                if (!(parameter[0] is string file) || string.IsNullOrEmpty(file))
                {
                    return null;
                }
                var imagePath = new FileInfo(Path.Combine(((Parser.BaseParser)Parser).ConfigFolder, file));
                return ImageHelper.GetPngStream(imagePath);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return null;
            }
        }

        private MemoryStream SignatureFunction(object[] parameter)
        {
            try
            {
                // When the object fetched through Data.GetObject is not a MemoryStream, null is
                // passed to the conversion. Any error is logged and null is returned.
                var sigStream = Data.GetObject(1, parameter) as MemoryStream;
                return ImageHelper.BmptoPng(sigStream);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
                return null;
            }
        }
    }


    #region FormFunctionHandler

    /// <summary>
    /// Uses all the shared script handling and reports its document type as FRM.
    /// </summary>
    public class FormFunctionHandler : DocumentFunctionHandler
    {
        public FormFunctionHandler(IScriptData data, IParser iparser)
            : base(data, iparser)
        {
        }

        protected override LorleVel.UnitTypeDefs.Doctype GetDocType()
        {
            return LorleVel.UnitTypeDefs.Doctype.FRM;
        }
    }

    #endregion

    #region PdfFunctionHandler

    /// <summary>
    /// Handles PDF-only names by writing JavaScript into the actions of the field in Docfield or of
    /// the document. All other names use the shared handling, and the type is reported as PDF.
    /// </summary>
    public class PdfFunctionHandler : DocumentFunctionHandler
    {
        public PdfFunctionHandler(IScriptData data, IParser iparser)
            : base(data, iparser)
        {
        }

        /// <summary>
        /// Adds a validate script so a change to this field is copied into the matching field on
        /// each spawned page, whose names look like "P&lt;i&gt;.BeldadexTemplate.&lt;name&gt;".
        /// Fields that are page dependent, or already are template copies, are skipped.
        /// </summary>
        public void MakePagesDependable(TemplateField tf)
        {
            // A Docfield that is not an IParserControl, or whose Control is not a PdfField, makes
            // this cast throw.
            var field = (Xfinium.Pdf.Forms.PdfField)((IParserControl)Docfield)?.Control;
            if (tf.PageDependent || field.Name.Contains(".BeldadexTemplate."))
            {
                return;
            }
            // The loop starts at 1, so with three pages it updates the copies named with P1 and
            // P2.
            string js = "for(var i = 1; i < this.numPages; i++){var f = this.getField(\"P\"+ i + \".BeldadexTemplate." + field.Name + "\"); if(f!=null){f.value = event.value;}}";
            // An existing validate script is extended rather than replaced, so earlier logic still
            // runs before the copy loop.
            if (field.ValidateAction == null)
            {
                field.ValidateAction = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                {
                    Script = js
                };
            }
            else
            {
                field.ValidateAction.Script += js;
            }
        }

        /// <summary>
        /// Without a PDF field in Docfield, everything is passed on. RESETFORM, COPYPAGE, PAGENR
        /// and PAGECOUNT only add script and then still fall through to base.Execute, which decides
        /// their return value. EXECUTEOPENSCRIPT and DOCUMENTFIELD return here.
        /// </summary>
        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            result = null;
            var field = (Xfinium.Pdf.Forms.PdfField)((IParserControl)Docfield)?.Control;
            // Document must be a PdfControl or null, or this cast throws before any name is
            // checked.
            var doc = (PdfControl)Document;
            if (field == null)
            {
                return base.Execute(executionObject, function, caller, parameter, out result);
            }

            // The reset script is added to the field's keystroke action, extending any script
            // already there.
            if (function.ToUpper().Equals("RESETFORM"))
            {
                string js = $"this.form.reset();";
                if (field.KeyPressAction == null)
                {
                    field.KeyPressAction = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                    {
                        Script = js
                    };
                }
                else
                {
                    field.KeyPressAction.Script += js;
                }
            }
            else if (function.ToUpper().Equals("COPYPAGE"))
            {
                // The first parameter names the page-number field and the second the page-count
                // field. Doubled braces become literal braces in the interpolated string. After a
                // spawn that gives three pages, the count fields show 3. The original number field
                // shows 1, P1 shows 2, and P2 shows 3.
                string js = $"var a = this.getTemplate(\"BeldadexTemplate\"); a.spawn(); var f = this.getField(\"{parameter[1]}\");f.value = this.numPages; for(var i = 1; i <= this.numPages; i++){{f = this.getField(\"P\"+ i + \".BeldadexTemplate.{parameter[1]}\"); if(f!=null){{f.value = this.numPages;}}}}var g = this.getField(\"{parameter[0]}\");g.value = 1; for(var i = 1; i <= this.numPages; i++){{g = this.getField(\"P\"+ i + \".BeldadexTemplate.{parameter[0]}\"); if(g!=null){{g.value = i+1;}}}}";
                // Only the first widget is used. When it is missing or already has a mouse-up
                // action, nothing is installed and the call goes to the base handler.
                if (field.Widgets?[0] == null || field.Widgets[0].MouseUp != null)
                {
                    return base.Execute(executionObject, function, caller, parameter, out result);
                }
                field.Widgets[0].MouseUp = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                {
                    Script = js
                };
            }
            else if (function.ToUpper().Equals("PAGENR"))
            {
                // The page index is 0-based, hence the +1. The script runs on document open and
                // extends any JavaScript open action already there.
                string js = $"var f = this.getField(\"{field.Name}\"); f.value = f.page+1;";
                if (doc.OpenAction == null)
                {
                    doc.OpenAction = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                    {
                        Script = js
                    };
                }
                else
                {
                    ((Xfinium.Pdf.Actions.PdfJavaScriptAction)doc.OpenAction).Script += js;
                }
            }
            else if (function.ToUpper().Equals("PAGECOUNT"))
            {
                // The page count is fixed when this runs; with four pages the script sets the
                // value to 4, whatever happens to the document afterwards.
                string js = $"var f = this.getField(\"{field.Name}\"); f.value = {doc.Pages.Count.ToString()} ;";
                if (doc.OpenAction == null)
                {
                    doc.OpenAction = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                    {
                        Script = js
                    };
                }
                else
                {
                    ((Xfinium.Pdf.Actions.PdfJavaScriptAction)doc.OpenAction).Script += js;
                }
            }
            else if (function.ToUpper().Equals("EXECUTEOPENSCRIPT"))
            {
                // This replaces any open action instead of appending to it. Without parameters
                // nothing changes, and both paths return true.
                if (parameter?.Length > 0)
                {
                    doc.OpenAction = new Xfinium.Pdf.Actions.PdfJavaScriptAction
                    {
                        Script = parameter[0]?.ToString()
                    };
                    return true;
                }
                return true;
            }

            else if (function.ToUpper().Equals("DOCUMENTFIELD") && Document != null)
            {
                // Every page is searched with no early exit, so the match on the last page wins.
                // Names are compared trimmed and upper-cased. Returns true with a null result when
                // nothing matches.
                for (int i = 0; i < doc.Pages.Count; i++)
                {
                    Data.AddGlobal("CURRENTPAGE", i + 1);
                    var tField = doc.Pages[i].Fields.FirstOrDefault(p => p.Name.ToUpper().Trim().Equals(parameter[0].ToString().ToUpper().Trim()));
                    if (tField != null)
                    {
                        result = tField.Value;
                    }
                }
                return true;
            }
            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        protected override LorleVel.UnitTypeDefs.Doctype GetDocType()
        {
            return LorleVel.UnitTypeDefs.Doctype.PDF;
        }
    }

    #endregion
}
