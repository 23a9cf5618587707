/*
 * Extends a multi-selection checkbox field with an extra other checkbox and a text box that is
 * enabled only while that checkbox is checked. Values are semicolon-separated tag lists. SetValue
 * checks the boxes whose tags appear in the list and puts leftover entries into the text box.
 * GetValue appends the typed text and a semicolon to the base value.
 */
namespace PDF.View.ParserControls;

using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Orientation = PDF.Parser.Frm.Formfields.Orientation;

public class UniMultiSelectionText : UniMultiSelection
{
    private TextBox textBox;

    private CheckBox cbSonstige;
    private string soTitle;
    private string soTagValue;

    public override FieldType FieldType => FieldType.MultiSelectionTextBox;

    public UniMultiSelectionText(RadioFormField field, IFlowContainer container) : base(field, container)
    {
        bool vertical = field.Orientation == Orientation.ORINTATION_VERTICAL;
        soTitle = string.IsNullOrEmpty(field.Sonstige.Title) ? "Sonstiges" : field.Sonstige.Title;
        soTagValue = field.Sonstige.TagValue;
        // With AutoSize off, the width is the caption measured in 8.25pt sans serif plus 20
        // pixels, which leaves room for the check glyph.
        cbSonstige = new CheckBox
        {
            AutoSize = false,
            Tag = soTagValue,
            Text = soTitle,
            Margin = new Padding(0),
            Padding = new Padding(0),
            Width = TextRenderer.MeasureText(soTitle, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 20,
            Height = 18
        };

        // CbCheckedChanged is subscribed before SetMandatory, so the text box is enabled or
        // disabled before the mandatory state is recomputed.
        cbSonstige.CheckedChanged += CbCheckedChanged;
        cbSonstige.CheckedChanged += SetMandatory;

        AdjustSubControl(cbSonstige, vertical);
        textBox = new TextBox
        {
            AutoSize = false,
            Margin = new Padding(0),
            Padding = new Padding(0),
            Width = 150,
            Enabled = false,
            Height = 20
        };
        textBox.TextChanged += SetMandatory;
        // The text box is always laid out horizontally after the other checkbox, whatever the
        // field orientation.
        AdjustSubControl(textBox, false);
    }
    
    public override bool HasValue 
    {
        get
        {
            // With the other box checked and its text empty, this returns true. Otherwise it
            // returns whether any child checkbox is checked.
            if (!cbSonstige.Checked || textBox.Text.Length > 0)
                return Controls.Cast<Control>().FirstOrDefault(x => x is CheckBox { Checked: true }) != null;
            return true;
        }
    }

    protected override void SetValue(object? value) 
    {
        if (value == null)
        {
            // Null unchecks every checkbox, including the other box, and leaves the text
            // untouched.
            foreach (CheckBox cb in Controls.OfType<CheckBox>())
            {
                cb.Checked = false;
            }
            return;
        }
        
        string val = "";
        if (value is not string)
        {
            val = value.ToString();
        }
        else
        {
            val = (string) value;
        }

        // Example: with other tag X, "A;X;free" gives [A, X, free]; A and X are removed when
        // matched, which leaves [free] as the text.
        List<string> values = val.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        bool sonstigeChecked = false;
        foreach (CheckBox cb in Controls.OfType<CheckBox>())
        {
            // string.Equals(object) matches only when the Tag is a string with the same
            // characters.
            string match = values.FirstOrDefault(x => x.Equals(cb.Tag));
            if (match != null)
            {
                cb.Checked = true;
                // Removing matched entries leaves only the unmatched text for the other box.
                values.Remove(match);
                if (cb == cbSonstige)
                    sonstigeChecked = true;
            }
        }

        // Because | binds tighter than ||, this reads (contains X or X matched) or no other tag,
        // and leftovers are required in every case. With an empty other tag, "A;free" therefore
        // sends free to the text box.
        if (values.Count > 0 && (values.Contains(soTagValue) | sonstigeChecked || String.IsNullOrEmpty(soTagValue)))
        {
            cbSonstige.Checked = true;
            string text = "";
            // Collection starts after the other tag's entry, or at 0 when IndexOf returns -1.
            // Entries are joined with no separator, so [p, q] becomes "pq".
            for (int valuesIndex = values.IndexOf(soTagValue) + 1; valuesIndex < values.Count; valuesIndex++)
            {
                string s = values[valuesIndex];
                if (!String.IsNullOrWhiteSpace(s))
                    text += s;
            }
            textBox.Text = text;
        }
        else
        {
            // When the other box was matched but nothing is left over, the box stays checked with
            // empty text.
            textBox.Text = "";
        }
    }

    protected override object? GetValue()
    {
        // Example: base value "A;" plus text "free" gives "A;free;".
        if (cbSonstige.Checked)
            return base.GetValue() + textBox.Text + ";";
        return base.GetValue();
    }

    private void CbCheckedChanged(object sender, EventArgs e)
    {
        textBox.Enabled = ((CheckBox)sender).Checked;
    }
}
