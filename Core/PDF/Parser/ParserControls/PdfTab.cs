using Xfinium.Pdf.Forms;
using PDF.Parser.Interfaces;
using System.Collections.Generic;
using System.Linq;
using ScriptEngine;
using System;
using LorleVel;

namespace PDF.Parser.ParserControls
{
    /// <summary>
    /// One page of the document; its fields are wrapped in controls chosen by field type and, for
    /// text boxes, by name prefix.
    /// </summary>
    public class PdfTab : IParserContainerControl, IParserPage
    {
        private readonly Xfinium.Pdf.PdfPage page;

        public List<IParserControl> Fields;

        public PdfTab(Xfinium.Pdf.PdfPage page)
        {
            this.page = page;
            this.Control = this.page;
            this.Fields = new List<IParserControl>();
            foreach (var field in this.page.Fields)
            {
                if (field is PdfComboBoxField)
                {
                    this.Fields.Add(new PdfFieldComboBoxControl((PdfComboBoxField)field));

                }
                else if (field is PdfTextBoxField)
                {
                    // Text boxes named with "Bild" become image controls and those named with
                    // "Tabelle" become table controls, ignoring case; the check order means a name
                    // can only match one.
                    if (field.Name.StartsWith("Bild", StringComparison.CurrentCultureIgnoreCase))
                        this.Fields.Add(new PdfImageControl(field));
                    else if (field.Name.StartsWith("Tabelle", StringComparison.CurrentCultureIgnoreCase))
                        this.Fields.Add(new PdfTableControl(field));
                    else
                        this.Fields.Add(new PdfFieldControl(field));
                }
                else if (field is PdfRadioButtonField)
                {
                    // The free-text companion of a radio group is the field named "RBT_" plus the
                    // group name, matched exactly; null when absent.
                    this.Fields.Add(new PdfFieldRadioButtonControl((PdfRadioButtonField)field, page.Fields.FirstOrDefault(x => x.Name.Equals("RBT_" + field.Name))));
                }
                else if (field is PdfCheckBoxField)
                {
                    this.Fields.Add(new PdfFieldCheckBoxControl((PdfCheckBoxField)field));
                }
                else if (field is PdfSignatureField)
                {
                    this.Fields.Add(new PdfImageControl(field));
                }
                else
                {
                    this.Fields.Add(new PdfFieldControl(field));
                }
            }
        }

        /// <summary>
        /// List of all subcontrols that are currently mandatory 
        /// =False during Init of container
        /// </summary>
        public List<IParserControl> MandatorySubControls
        {
            get
            {

                // Always returns a new empty list and ignores assignments, so no mandatory
                // subcontrols are tracked here.
                return new List<IParserControl>();
            }
            set
            {

            }
        }

        public IParserMandatoryCollection MandatoryListener { get; }

        public object Control { get; }

        public string Description { get; set; }

        public object Value { get; set; }

        public TemplateField SavedTemplateField { get; set; }

        public void SetPreviousValue(object value)
        {
            this.Value = value;
        }

        public void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {

        }

        public bool Initialized => this.Control != null;

        public List<IParserControl> SubControls
        {
            get { return this.Fields; }
        }

        public string VisibleText => null;

        public bool Invisible { get; set; }

        public bool Collapsed { get; set; }

        public bool RequiresValue => this.Mandatory;
        /// <summary>
        /// True only when no direct subcontrol still requires a value; nested containers are not
        /// searched.
        /// </summary>
        public bool HasValue => !this.SubControls.Any(p => p.RequiresValue);
        public Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }

        public void DoOnShowHide(bool show)
        {
        }

        public virtual void HandleAction(IList<object> parameter)
        {
            this.OnExternCall?.Invoke(parameter);
        }

        public object ActionResult => null;

        public event ExternCallEventHandler OnExternCall;

        public void DetachEvents()
        {
            this.OnExternCall = null;
        }

        /// <summary>
        /// Depth first: each control is followed by all controls inside it when it is itself a
        /// container.
        /// </summary>
        public List<IParserControl> GetAllControls()
        {
            List<IParserControl> controls = new List<IParserControl>();
            foreach (var control in this.Fields)
            {
                controls.Add(control);
                if (control is IParserContainerControl cont)
                    controls.AddRange(cont.GetAllControls());
            }
            return controls;

        }

        public List<IParserControl> GetAllTemplateFieldCompatibles()
        {
            List<IParserControl> p = this.GetAllControls();
            // Containers, "RBT_" companion text fields and controls without a field name cannot be
            // bound to template fields.
            p.RemoveAll(x => (x is IParserContainerControl) || x.Name.StartsWith("RBT_") || String.IsNullOrEmpty(x.FieldName));
            return p;
        }

        public void RemoveField(string fieldname)
        {
            // Matching ignores case and surrounding spaces, but the page field is then removed by
            // the name exactly as passed in.
            var toDelete = this.SubControls.FirstOrDefault(x => x.FieldName.ToUpper().Trim().Equals(fieldname.ToUpper().Trim()));
            if (toDelete == null) return;
            this.SubControls.Remove(toDelete);
            this.page.Fields.Remove(fieldname);
        }

        public void Init()
        {

        }

        public void DoAfterInit()
        {
        }
        public void RefreshMandatory(bool childIsMandatory)
        {
            // Ignores the child flag and recomputes from all direct subcontrols.
            this.Mandatory = this.SubControls.Any(p => p.Mandatory);
        }

        #region IParserSpecific Interface

        /// <summary>
        /// Represents the current row config for report tables
        /// Normal template tags are 0
        /// </summary>
        public int RowConfig { get; set; }

        /// <summary>
        /// This is a TAB
        /// </summary>
        public FieldType FieldType
        {
            get { return FieldType.Tab; }
        }


        /// <summary>
        /// Name of the Tab
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Fieldname of the Tab (none)
        /// </summary>
        public string FieldName
        {
            get { return null; }
        }

        /// <summary>
        /// Is this tab readonly
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Is this tab mandatory (any of its fields is mandatory)
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Fieldwidth for report tables
        /// </summary>
        public int FieldWidth { get; set; }

        /// <summary>
        /// Is this tab visible
        /// </summary>
        public bool Visible { get { return true; } set { } }

        /// <summary>
        /// Use fieldtag to store custom data if you want
        /// </summary>
        public object FieldTag { get; set; }

        /// <summary>
        /// Returns a list of fields in this tab
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetAllFields()
        {
            return this.Fields.Cast<IParserField>().ToList();
        }

        /// <summary>
        /// Returns a list of fields in this tab
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetNextLevelFields()
        {
            return new List<IParserField>(this.Fields);
        }

        /// <summary>
        /// Deletes a field from this tab
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool DeleteItem(IParserField item)
        {
            IParserControl control = item as IParserControl;
            if (control == null)
                return false;
            else
            {
                // Tries a direct removal first, then asks each nested page to remove the item.
                return (Fields.Remove(control)) || Fields.OfType<IParserPage>().Any(cont => cont.DeleteItem(item));
            }

        }

        /// <summary>
        /// Adds a field to this tab
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pos"></param>
        public void AddItem(IParserField item, int pos = -1)
        {
            IParserControl control = item as IParserControl;
            if (control == null)
                return;
            // -1 appends; any other position is passed to Insert, which throws when out of range.
            if (pos == -1)

                Fields.Add(control);
            else
                Fields.Insert(pos, control);
        }

        /// <summary>
        /// Returns the index of a field in this tab
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(IParserField item)
        {
            // The cast throws when the item is not an IParserControl.
            return Fields.IndexOf((IParserControl)item);
        }


        /// <summary>
        /// Tries to find a field inside this collection (even in inner collections)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IParserField FindField(string name)
        {
            var myName = name.ToUpper().Trim();
            foreach (var field in this.GetAllFields())
            {
                if (field.Name.ToUpper().Trim().Equals(myName))
                    return field;
                // The already upper-cased, trimmed name is handed on to nested pages.
                if ((field as IParserPage)?.FindField(myName) is IParserField nextLevel)
                    return nextLevel;
            }
            return null;
        }

        /// <summary>
        /// A script function to execute externally
        /// </summary>
        /// <param name="se"></param>
        /// <param name="function"></param>
        private void DoOnExtern(ScriptExecuter se, string function)
        {
            // Each call adds one more handler, so the script runs once for every call made.
            this.OnExternCall += Handler;
            void Handler(IList<object> parameter)
            {
                se.Execute(function, this);
            }
        }


        #endregion

        public void RefreshContent()
        {
        }
        /// <summary>
        /// Event for updated mandatory sub controls
        /// </summary>
        /// <param name="stillmandatory">still mandatory</param>
        /// <param name="sender">sending field</param>
        public void MandatorySubControlChanged(bool stillmandatory, IParserControl sender)
        {

        }
    }

}
