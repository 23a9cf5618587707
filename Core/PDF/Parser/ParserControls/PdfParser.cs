/*
 * Applies the computed entries of a TemplateField to a PDF form control and wraps Xfinium form
 * fields as such controls. ParserControlHandler reads keys such as FILL, VALUE, DEFAULT, REMOVE,
 * VISIBLE, LOOKUP, INDEX, DATASOURCE, DRAWTABLE and TABLECOLUMN from the field's CalculatedValues
 * and picks a handler by the interface the control implements. PdfFieldControl maps control
 * properties straight onto the wrapped PdfField, with Description mapped to MappingName, so the
 * "REMOVE" marker ends up in the field's mapping name. The subclasses add drawing of table rows
 * onto the page, PNG rendering into a widget's appearance, and checkbox export values; script
 * functions are attached through DoOn.
 */
using ScriptEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf;
using LorleVel;
using MeldaVex.DBConnection;
using PDF.Parser.Interfaces;

// ReSharper disable once CheckNamespace
namespace PDF.Parser.ParserControls;


public static class ParserControlHandler
{
    /// <summary>
    /// Non-image fields are marked for removal first, then filled by a type-specific handler, and
    /// HandleCommon runs last so its VISIBLE and table rules apply after the value is set. Image
    /// fields never reach HandleCommon.
    /// </summary>
    public static void HandleField(IParserControl control, TemplateField tf)
    {
        if (tf == null) return;

        if (tf.Fieldtype == FieldType.Image)
        {
            // HandleImages returns false when FILL is present but blank or false, when there is no
            // VALUE entry, or when the control is null; the field is then handled as a plain text
            // field.
            if(!HandleImages(control, tf)) 
                HandleTextField(control, tf);
        } 
        else
        {
            // The result is not needed here: only the Description marker matters.
            CheckForRemove(control, tf);
            if (control is IParserCheckBoxControl checkbox)
            {
                HandleCheckboxes(checkbox, tf);
            }
            else if (control is IParserRadioButtonControl radioButton)
            {
                HandleRadioButtons(radioButton, tf);
            }
            else if (control is IParserComboBoxControl comboBox)
            {
                HandleComboBox(comboBox, tf);
            }
            else if (control is IParserListBoxControl listbox)
            {
                HandleListBox(listbox, tf);
            }
            else if (control is IParserButtonControl button)
            {
                HandleButtonBox(button, tf);
            }
            else
            {
                HandleTextField(control, tf);
            }
            HandleCommon(control, tf);
        }
    }

    /// <summary>
    /// Returns true only when a VALUE entry was written to the control. FILL goes through
    /// Convert.ToBoolean on its string form, so "True" or "false" parse but a value such as "yes"
    /// throws FormatException.
    /// </summary>
    private static bool HandleImages(IParserControl control, TemplateField tf)
    {
        if (tf != null && tf.Unchangeable)
        {
            control.ReadOnly = true;
        }
        // Example: FILL "false" or "" returns false; no FILL entry at all lets filling go on.
        if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out var info) 
            && (string.IsNullOrWhiteSpace(info?.ToString()) || !Convert.ToBoolean(info.ToString())))) return false;

        var toRemove = CheckForRemove(control, tf);
        if (tf.CalculatedValues.TryGetValue("VALUE", out var value))
        {
            if (control == null) return false;
            control.Value = value;
            if (toRemove)
            {
                control.Description = "REMOVE";
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// REMOVE counts only when its string form converts to true, e.g. true or "True"; an absent or
    /// null entry leaves Description untouched and returns false.
    /// </summary>
    private static bool CheckForRemove(IParserControl control, TemplateField tf)
    {
        if (tf.CalculatedValues.TryGetValue("REMOVE", out object remove) && remove != null && Convert.ToBoolean(remove.ToString()))
        {
            control.Description = "REMOVE";
            return true;
        }
        return false;
    }

    /// <summary>
    /// The control comes from an 'as' cast in HandleCommon; only a null table is skipped here.
    /// </summary>
    private static void HandleTable(IParserTableControl control, List<DataItem> table)
    {
        if (table != null) control.DrawTable(table);
    }

    private static void HandleColumn(IParserTableControl control, List<DataItem> table)
    {
        if (table != null) control.DrawColumn(table);
    }

    private static void HandleButtonBox(IParserButtonControl control, TemplateField tf)
    {
        if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out var info) 
            && (string.IsNullOrWhiteSpace(info?.ToString()) || !Convert.ToBoolean(info.ToString())))) return;

        var toRemove = CheckForRemove(control, tf);
        if (tf.CalculatedValues.TryGetValue("VALUE", out var value))
        {
            if (control == null) return;
            control.Value = value;
            if (toRemove)
            {
                control.Description = "REMOVE";
            }
        }
    }

    /// <summary>
    /// No VALUE entry leaves the control as it is; a VALUE of null falls back to DEFAULT, and
    /// without DEFAULT the value is cleared.
    /// </summary>
    private static void HandleTextField(IParserControl control, TemplateField tf)
    {
        if (tf.CalculatedValues.TryGetValue("FILL", out var info) && !info.ConvertObjectToBoolean(true))
        {
            control.Value = null;
            return;
        }

        if (tf.CalculatedValues.TryGetValue("VALUE", out var value))
        {
            if (value == null)
            {
                if (tf.CalculatedValues.TryGetValue("DEFAULT", out value))
                {
                    control.Value = value;
                }
                else
                {
                    control.Value = null;
                }
            }
            else
            {
                control.Value = value;
            }
        }
    }

    /// <summary>
    /// A VISIBLE that converts to false marks the control for removal and returns before any table
    /// drawing. DRAWTABLE takes precedence over TABLECOLUMN, and entries that are not a
    /// List&lt;DataItem&gt; reach the handlers as null and draw nothing.
    /// </summary>
    private static void HandleCommon(IParserControl control, TemplateField tf)
    {
        if (tf.Unchangeable)
        {
            control.ReadOnly = true;
        }

        if (tf.CalculatedValues.TryGetValue("VISIBLE", out var visible) && !visible.ConvertObjectToBoolean(true))
        {
            control.Description = "REMOVE";
            return;
        }

        if (tf.CalculatedValues.TryGetValue("DRAWTABLE", out var table))
        {
            HandleTable(control as IParserTableControl, table as List<DataItem>);
        }
        else if (tf.CalculatedValues.TryGetValue("TABLECOLUMN", out table))
        {
            HandleColumn(control as IParserTableControl, table as List<DataItem>);
        }
    }

    /// <summary>
    /// A FILL that cannot be parsed is swallowed, so fill stays true. LOOKUP replaces the item list
    /// even when filling is off; the selection is reset before clearing.
    /// </summary>
    private static void HandleComboBox(IParserComboBoxControl control, TemplateField tf)
    {
        bool fill = true;
        if (tf.CalculatedValues.TryGetValue("FILL", out var info))
        {
            try
            {
                fill = Convert.ToBoolean(info?.ToString());
            }
            catch (Exception)
            {
            }
        }

        if (tf.CalculatedValues.TryGetValue("LOOKUP", out info))
        {
            if (control.Items != null && control.Items.Count > 0)
            {
                control.SelectedIndex = -1;
                control.ClearItems();
            }
            List<DataItem> list = (List<DataItem>)info;
            if (list != null)
            {
                foreach (DataItem o in list)
                {
                    control.AddItem(o);
                }
            }
        }

        if (!fill) return;

        object value = null;
        // Any VALUE entry, null or not, sets the value and returns, so the appended-item step
        // below is only reached when VALUE is absent.
        if (fill && tf.CalculatedValues.TryGetValue("VALUE", out value))
        {
            if (value == null)
            {
                tf.CalculatedValues.TryGetValue("DEFAULT", out value);
            }
            control.SelectedIndex = -1;
            control.Value = value;
            return;
        }
        else if (control.Items.Count > 0 && tf.CalculatedValues.TryGetValue("INDEX", out var index) && index != null && (int)index < control.Items.Count)
        {
            control.SelectedIndex = (int)index;
        }
        else if (!string.IsNullOrWhiteSpace(value?.ToString()))
        {
            control.Value = value;
        }

        // If nothing is selected but the control holds a value, that value is added as a new item
        // and selected; with two items it lands at index 2.
        if (control.SelectedIndex == -1 && control.Value != null)
        {
            control.AddItem(new DataItem(control.Value.ToString(), control.Value, null));
            control.SelectedIndex = control.Items.Count - 1;
        }
    }

    private static void HandleListBox(IParserListBoxControl control, TemplateField tf)
    {
        // Set before the FILL check, so a list box is non-editable even when it is not filled.
        control.Editable = false;
        bool fill = true;
        if (tf.CalculatedValues.TryGetValue("FILL", out var info))
        {
            try
            {
                fill = Convert.ToBoolean(info?.ToString());
            }
            catch (Exception)
            {
            }
        }
        if (!fill) return;

        if (tf.CalculatedValues.TryGetValue("DATASOURCE", out info))
        {
            // Only an IRecordList data source is bound; any other DATASOURCE value is ignored.
            if (info is IRecordList ds) control.SetDataSource(ds);
        }
    }

    private static void HandleRadioButtons(IParserRadioButtonControl control, TemplateField tf)
    {
        if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out var info) 
            && !Convert.ToBoolean(info.ToString()))) return;

        // A missing or null VALUE leaves the radio group unchanged.
        if (!tf.CalculatedValues.TryGetValue("VALUE", out object value) || value == null) return;
        control.Value = value;
        // The value is read back to see whether the control accepted it; the comparison ignores
        // case and outer spaces, so "b " matches "B". If it differs and DEFAULT exists, DEFAULT is
        // applied instead.
        if (control.Value == null || !control.Value.ToString().ToUpper().Trim().Equals(value.ToString().ToUpper().Trim()))
        {
            if(tf.CalculatedValues.TryGetValue("DEFAULT", out object defaultValue))
                control.Value = defaultValue;
        }
    }

    private static void HandleCheckboxes(IParserCheckBoxControl control, TemplateField tf)
    {
        if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out var info) 
            && !Convert.ToBoolean(info.ToString()))) return;

        if (tf.CalculatedValues.TryGetValue("VALUE", out object rawValue))
        {
            // When ToXBoolean yields a value, it decides the state directly and the string rules
            // below are skipped.
            bool? boolValue = rawValue.ToXBoolean();
            if (boolValue != null)
            {
                control.Checked = (bool)boolValue;
                return;
            }
            string value = rawValue?.ToString();
            if (string.IsNullOrWhiteSpace(value))
            {
                if (tf.CalculatedValues.TryGetValue("DEFAULT", out rawValue))
                    value = rawValue?.ToString();
            }
            // "true" in any case is turned into "J" so it matches below. The box is checked for
            // "J", "JA", or the widget's export value, compared without regard to case; e.g. "ja"
            // checks it, while blank text with no DEFAULT unchecks it.
            if ("true".Equals(value, StringComparison.CurrentCultureIgnoreCase)) value = "J";
            control.Checked = !string.IsNullOrWhiteSpace(value) && (string.Equals("J", value, StringComparison.CurrentCultureIgnoreCase) ||
                                                                     string.Equals("JA", value, StringComparison.CurrentCultureIgnoreCase) ||
												                     string.Equals(control.ValueChecked?.ToUpper().Trim(), value, StringComparison.CurrentCultureIgnoreCase));
        }
    }
}

/// <summary>
/// Adapter from one PdfField to IParserControl; most properties read and write the field directly,
/// so changes take effect in the PDF document holding the field.
/// </summary>
public class PdfFieldControl : IParserControl
{
    #region members
    readonly PdfField pdfField;
    private string loadFunction;
    private bool isInLoad;
    #endregion

    public PdfFieldControl(PdfField fld)
    {
        pdfField = fld;
        DocFunctions = new Dictionary<INJECTIONTYPE, string>();
    }

    #region properties
    public string Label
    {
        get { return pdfField.AlternateName; }
    }

    public virtual bool HasValue
    {
        get
        {
            // Null or an empty string form both count as no value.
            return pdfField?.Value != null && !string.IsNullOrEmpty(pdfField?.Value.ToString());
        }
    }

    public int RowConfig { get; set; }

    public virtual FieldType FieldType
    {
        get { return FieldType.Text; }
    }

    public object Control
    {
        get { return pdfField; }
    }

    public string Name
    {
        get { return pdfField.Name; }
        set { pdfField.Name = value; }
    }

    public string FieldName
    {
        get
        {
            // Only the part before the first '#' is kept, e.g. "Name#2" gives "Name".
            if (pdfField.Name.Contains("#"))
            {
                return pdfField.Name.Split('#')[0];
            }
            return pdfField.Name;
        }
    }

    public string Description
    {
        get { return pdfField.MappingName; }
        set { pdfField.MappingName = value; }
    }

    public virtual object Value
    {
        get { return pdfField.Value; }
        set { pdfField.Value = value; }
    }

    public bool Visible
    {
        // Only the first widget is consulted; a field with no widgets reports visible and ignores
        // the setter.
        get { return !(pdfField.Widgets?.Count > 0) || !pdfField.Widgets[0].Invisible;}
        set
        {
	        if (pdfField.Widgets?.Count > 0)
		        pdfField.Widgets[0].Invisible = !value;
                }
    }

    public object FieldTag { get; set; }

    public bool ReadOnly
    {
        get { return pdfField.ReadOnly; }
        set { pdfField.ReadOnly = value; }
    }

    public bool Mandatory { get; set; }
    public IParserMandatoryCollection  MandatoryListener {get;}
    public TemplateField SavedTemplateField { get; set; }

    public bool Initialized
    {
        // Control returns the wrapped field, so this is true whenever the constructor received a
        // non-null field.
        get { return Control != null; }
    }

    public virtual string VisibleText => null;

    public int FieldWidth { get; set; }

    public bool Collapsed { get; set; }

    public bool RequiresValue => Mandatory && !HasValue;

    public Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }

    public void DoOnShowHide(bool show)
    {
    }

    public virtual void HandleAction(IList<object> parameter)
    {
        OnExternCall?.Invoke(parameter);
    }

    public object ActionResult => null;

	public void DetachEvents()
	{
		OnExternCall = null;
	}

    public void Init()
    {
    }

    public void DoAfterInit()
    {
    }

    public void SetPreviousValue(object value)
    {
        Value = value;
    }

    public void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
    {
        switch (itype)
        {
            case INJECTIONTYPE.ONLOAD:
                DoOnLoad(se, function);
                break;
            case INJECTIONTYPE.ONEXTERN:
                DoOnExtern(se, function);
                break;
        }
    }

    private void DoOnExtern(ScriptExecuter se, string function)
    {
        // Each call adds another handler, so registering the same function twice runs it twice per
        // HandleAction.
        OnExternCall += parameter =>
        {
            se.Execute(function, this);
        };
    }

    public event ExternCallEventHandler OnExternCall;
    #endregion

    private void DoOnLoad(ScriptExecuter se, string function)
    {
        // Kept in a field so ExecuteLoad can run the function again without it being passed in.
        loadFunction = function;
        ExecuteLoad(se);
    }

    protected void ExecuteLoad(ScriptExecuter se)
    {
        // Guards against re-entry: if the load script changes the control in a way that triggers
        // loading again, the nested call returns at once. The finally block clears the flag even
        // when the script throws.
        if (isInLoad)
            return;

        isInLoad = true;

        try
        {
	        if(!string.IsNullOrEmpty(loadFunction)) se.Execute(loadFunction, this);
        }
        finally
        {
            isInLoad = false;
        }
    }
}

public class PdfTableControl : PdfFieldControl, IParserTableControl
{
    readonly PdfField pdfField;
    public PdfTableControl(PdfField fld) : base(fld)
    {
        pdfField = fld;
    }

    public override FieldType FieldType
    {
        get { return FieldType.Listbox; }
    }

    /// <summary>
    /// Rows are drawn straight onto the page graphics inside the first widget's rectangle; the
    /// field value is not changed. Row height is the font size times 2, or times 4 for multiline
    /// text boxes.
    /// </summary>
    public void DrawTable(List<DataItem> table)
    {
        if (!(pdfField.Widgets?.Count > 0)) return;

        var rect = pdfField.Widgets[0].VisualRectangle;
        var strOptions = new PdfStringAppearanceOptions {
	        Brush = new PdfBrush(),
	        Font = pdfField.Widgets[0].Font
        };

        var textBox = pdfField as PdfTextBoxField;
        var nLinesPerRegel = (textBox != null && textBox.Multiline) ? 4 : 2;

        // Example: font size 10 on a single-line field gives 20; in a 65-point-high rectangle rows
        // go at offsets 0, 20 and 40, and the fourth stops because 60 + 20 > 65.
        var lineHeight = pdfField.Widgets[0].Font.Size * nLinesPerRegel;
        var i = 0;
        if (table != null)
        {
	        var pg = pdfField.Widgets[0]?.Page;
	        // Without a page there is nowhere to draw, so nothing is rendered.
	        if (pg == null)
	        {
		        return;
	        }

	        for (i = 0; i < table.Count; i++)
            {
                // Three points of padding on each side, hence the width reduced by 6.
                var options = new PdfStringLayoutOptions
	                              {
	                                  HorizontalAlign = ((PdfTextBoxWidget)pdfField.Widgets[0]).Align,
	                                  VerticalAlign =
		                                  PdfStringVerticalAlign.Middle,
	                                  X = rect.Left + 3,
	                                  Y = rect.Top + (i * lineHeight),
	                                  Height = lineHeight,
	                                  Width = rect.Width - 6
	                              };
                if (((i * lineHeight) + lineHeight) > rect.Height) break;

                var item = table[i];
                pg.Graphics.DrawString(item.Text.Trim(), strOptions, options);
            }
        }
    }

    /// <summary>
    /// Only text box fields take a column. Each item text is trimmed and ends with a line break, so
    /// the text ends with a newline; a null table clears the text.
    /// </summary>
    public void DrawColumn(List<DataItem> table)
    {
        if (!(pdfField.Widgets?.Count > 0)) return;

        var field = pdfField as PdfTextBoxField;
        if (field == null)
        {
            return;
        }

        var st = new System.Text.StringBuilder();
        if (table != null)
        {
            foreach (DataItem item in table)
            {
                st.AppendLine(item.Text.Trim());
            }
        }

        field.Text = st.ToString();
    }
}


/// <summary>
/// Image field whose value is a picture stream rendered into the first widget's normal appearance.
/// </summary>
public class PdfImageControl : PdfFieldControl
{
    private readonly PdfField pdfField;
    private Stream imageStream;
    public PdfImageControl(PdfField fld) : base(fld)
    {
        pdfField = fld;
    }

    public override bool HasValue => imageStream != null || base.HasValue;

    public override object Value
    {
        get
        {
            // A stream kept for signature fields takes precedence over the field value; memory
            // streams come back as byte arrays.
            var stream = imageStream ?? pdfField.Value;
            if (stream is MemoryStream memoryStream)
            {
                return memoryStream.ToArray();
            }

            return stream;
        }
        set
        {
            // A stream is drawn first. Signature fields keep it only in imageStream and leave the
            // field value alone; other fields also store it as their value.
            if (value is Stream newStream)
            {
	            DrawImage(newStream);
                if(pdfField is PdfSignatureField)
                {
                    imageStream = newStream;
                    return;
                }
                pdfField.Value = value;
                return;
            }
			else if (value != null && value != (object)"") return;
			// A null value removes the drawn appearance and the kept stream, and clears the field
			// value except on signature fields.
			DrawImage(null);
           
			imageStream = null;
			if (!(pdfField is PdfSignatureField)) pdfField.Value = null;
        }
    }

    public override FieldType FieldType
    {
        get { return FieldType.Image; }
    }

    public void DrawImage(Stream imgStream)
    {
        // Only the first widget is drawn; a field without widgets is left untouched.
        if ((pdfField.Widgets == null) || (pdfField.Widgets.Count == 0)) return;

        var widget = pdfField.Widgets[0];

        if (imgStream == null)
		{
            widget.NormalAppearance = null;
            return;
        }

        var rect = widget.VisualRectangle;

        // The stream is rewound so an already-read stream still decodes from its start.
        imgStream.Position = 0;
        var pdfimage = new PdfPngImage(imgStream);

        var normalAppearance = new PdfAnnotationAppearance(rect.Width, rect.Height);
        // The image is stretched to the full widget rectangle, ignoring its own aspect ratio.
        normalAppearance.Graphics.DrawImage(pdfimage, 0, 0, rect.Width, rect.Height);

        widget.NormalAppearance = normalAppearance;
    }
}

/// <summary>
/// Checkbox wrapper whose value is the first widget's export value when checked and ValueUnChecked
/// otherwise.
/// </summary>
public class PdfFieldCheckBoxControl : PdfFieldControl, IParserCheckBoxControl
{
	#region members

	readonly PdfCheckBoxField cbField;

	#endregion

	public PdfFieldCheckBoxControl(PdfCheckBoxField fld)
		: base(fld)
	{
		cbField = fld;
        // The unchecked value defaults to "N".
        ValueUnChecked = "N";
	}

	public bool Checked
	{
		get { return cbField.Checked; }
		set
		{
			// The field's checked state is set first, then Value is updated to the matching export
			// or unchecked value.
			cbField.Checked = value;
			Value = value ? ValueChecked : ValueUnChecked;
		}
	}

	public string ValueChecked
	{
		get { return ((PdfCheckBoxWidget)cbField.Widgets[0]).ExportValue; }
		set { ((PdfCheckBoxWidget)cbField.Widgets[0]).ExportValue = value; }
	}

	public string ValueUnChecked { get; set; }

	public override object Value
	{
		get
		{
			// The value is derived from the checked state rather than read from the field.
			if (!Checked) return ValueUnChecked;
			return ValueChecked;
		}
		set { ((PdfCheckBoxField)Control).Value = value; }
	}

	public override FieldType FieldType
	{
		get { return FieldType.Checkbox; }
	}

	public object ValueNull { get; set; }
	public bool ValueNullAllowed { get; set; }
}
