/*
 * Extends a radio field with an extra other radio button whose text box is shown only while that
 * button is selected. GetValue returns the typed text when the other button is selected, and the
 * base value otherwise. Deselecting the other button clears its text, so stale text never reaches
 * GetValue.
 */
namespace PDF.View.ParserControls;

using PDF.Parser.Frm.Formfields;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Orientation = PDF.Parser.Frm.Formfields.Orientation;

public class UniRadioTextBox : UniRadioBox
{
    private TextBox textBox;

    private RadioButton rbSonstige;

    public UniRadioTextBox(RadioFormField field, IFlowContainer container) : base(field, container)
    {
        bool vertical = field.Orientation == Orientation.ORINTATION_VERTICAL;
        string caption = string.IsNullOrEmpty(field.Sonstige.Title) ? "Sonstige:" : field.Sonstige.Title;

        // The Tag is the field's Sonstige object, so SetValue compares values against it with that
        // object's Equals.
        rbSonstige = new RadioButton
        {
            AutoSize = false,
            Tag = field.Sonstige,
            Text = caption,
            Margin = new Padding(0),
            Padding = new Padding(0),
            Width = TextRenderer.MeasureText(caption, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 20,
            Height = 18
        };

        // RbCheckedChanged runs before SetMandatory, so the text is cleared before the mandatory
        // state is recomputed.
        rbSonstige.CheckedChanged += RbCheckedChanged;
        rbSonstige.CheckedChanged += SetMandatory;

        AdjustSubControl(rbSonstige, vertical);
        // A FieldWidth of zero gives 150 pixels. The box starts hidden because nothing is selected
        // yet.
        textBox = new TextBox
        {
            AutoSize = false,
            Margin = new Padding(0),
            Padding = new Padding(0),
            Width = FieldWidth == 0 ? 150 : FieldWidth,
            Visible = false,
            Height = 20
        };
        textBox.TextChanged += SetMandatory;
        AdjustSubControl(textBox, false);
    }

    public override bool HasValue
    {
        get
        {
            // Typed text under the selected other button counts as a value. In every other case
            // this returns whether any child radio button is checked.
            if (!rbSonstige.Checked || String.IsNullOrEmpty(textBox.Text))
                return Controls.Cast<Control>().FirstOrDefault(x => x is RadioButton { Checked: true }) != null;
            return true;
        }
    }

    /// <summary>
    /// Null clears the selection. Any other value that does not equal a radio Tag selects the
    /// other option and puts the value into the text box.
    /// </summary>
    protected override void SetValue(object? value)
    {
        if (value == null)
        {
            base.SetValue(null);
            return;
        }
        bool radioButtonSelected = false;
        foreach (Control control in Controls)
        {
            if (control is not RadioButton rb) continue;
            // Each radio button's Tag must be non-null, because Equals is called on it.
            if (rb.Tag.Equals(value))
            {
                rb.Checked = true;
                radioButtonSelected = true;
            }
        }

        if (!radioButtonSelected)
        {
            // Checking first raises RbCheckedChanged, which shows the box before the text is
            // assigned.
            rbSonstige.Checked = true;
            textBox.Text = value?.ToString();
        }
        else
            textBox.Text = "";
    }

    protected override object? GetValue()
    {
        if (rbSonstige.Checked)
            return textBox.Text;
        return base.GetValue();
    }

    private void RbCheckedChanged(object sender, EventArgs e)
    {
        // Hiding sets the text to null, which reads back as an empty string.
        textBox.Visible = ((RadioButton)sender).Checked;
        if (textBox.Visible == false)
            textBox.Text = null;
    }
}
