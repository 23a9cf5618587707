/*
 * Check box field that maps its three check states to configurable values for the value named
 * checked, the one named unchecked and a null value. The constructor sizes the CheckBox to its
 * caption, copies those values from the field, and wires CheckedChanged to the mandatory recheck.
 * The caption is the check box's own text rather than a separate label, so the mandatory marker is
 * applied to that text. The change and leave injections both attach to CheckedChanged.
 */
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public class UniCheckBox : UniBaseControl, IParserCheckBoxControl
    {
        private readonly CheckBox checkBox;
        public override FieldType FieldType => FieldType.CHECKBOX;

        public string ValueUnChecked { get; set; }

        public string ValueChecked { get; set; }

        public object ValueNull { get; set; }

        public bool ValueNullAllowed { get; set; }

        internal object InternalValueChecked
        {
            // An empty ValueChecked means the checked state reads as the boolean true;
            // InternalValueUnChecked likewise falls back to false.
            get => !string.IsNullOrEmpty(ValueChecked) ? ValueChecked : (object)true;
        }

        internal object InternalValueUnChecked
        {
            get => !string.IsNullOrEmpty(ValueUnChecked) ? ValueUnChecked : (object)false;
        }

        public bool Checked
        {
            get => checkBox.Checked;
            set => checkBox.Checked = value;
        }

        public UniCheckBox(CheckBoxFormField field, IFlowContainer container)
            : base(field, container, false)
        {
            // Width is 80, or the measured caption width plus 20 when that is larger; a caption
            // 100 pixels wide gives 120.
            int width = 80;
            if (width < TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 20)
                width = TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 20;
            checkBox = new CheckBox
            {
                AutoSize = false,
                Padding = new Padding(0),
                Margin = new Padding(0, 3, 0, 0),
                Text = field.Label,
                Width = width,
                Height = 18
            };

            SetSpecialControl(checkBox);
            ValueNullAllowed = field.ValueNullAllowed;
            ValueChecked = field.ValueChecked;
            ValueUnChecked = field.ValueUnchecked;
            ValueNull = field.ValueNull;
            AdjustSubControl(checkBox);
            checkBox.CheckedChanged += SetMandatory;
            ReadOnly = field.ReadOnly;
        }

        /// <summary>
        /// Only the indeterminate state counts as empty, so an unchecked box still satisfies a
        /// mandatory check.
        /// </summary>
        public override bool HasValue => checkBox.CheckState != CheckState.Indeterminate;

        protected override void ChangeMandatoryColor()
        {
            // The " *" marker goes on the check box's own text, because the base constructor was
            // told not to create a Label.
            if (Mandatory)
            {
                if (checkBox != null && !checkBox.Text.EndsWith(" *"))
                    checkBox.Text += " *";
                BackColor = !HasValue ? Color.Red : DefaultBackColor;
            }
            else
            {
                if (checkBox != null && checkBox.Text.EndsWith(" *"))
                    checkBox.Text = checkBox.Text.Substring(0, checkBox.Text.Length - 2);
                BackColor = DefaultBackColor;
            }
            MandatoryListener?.RefreshMandatory(RequiresValue);
        }

        public override object Value
        {
            get
            {
                // Checked returns InternalValueChecked, unchecked returns InternalValueUnChecked,
                // and indeterminate returns ValueNull.
                if (checkBox.CheckState == CheckState.Checked)
                    return InternalValueChecked;
                if (checkBox.CheckState == CheckState.Unchecked)
                    return InternalValueUnChecked;
                return ValueNull;
            }
            set
            {
                // Checks run in order: null or ValueNull, then true or the checked value, then
                // false or the unchecked value. With ValueChecked "Y", both "Y" and true check the
                // box. An unmatched value such as "x" gives indeterminate when ValueNullAllowed is
                // true and unchecked otherwise.
                if (value == null || value.Equals(ValueNull))
                    checkBox.CheckState = ValueNullAllowed ? CheckState.Indeterminate : CheckState.Unchecked;
                else if (value is bool && ((bool)value) == true || value.Equals(InternalValueChecked))
                    checkBox.CheckState = CheckState.Checked;
                else if (value is bool && ((bool)value) == false || value.Equals(InternalValueUnChecked))
                    checkBox.CheckState = CheckState.Unchecked;
                else
                    checkBox.CheckState = ValueNullAllowed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Runs on every CheckedChanged, without the base class's re-entrancy flag.
        /// </summary>
        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            checkBox.CheckedChanged += ((c, e) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
            });
        }

        protected override void DoOnLeave(ScriptExecuter se, string function)
        {
            // Leave scripts fire on CheckedChanged rather than on focus loss, so one toggle runs
            // both the ONCHANGE and the ONLEAVE script when both are injected.
            checkBox.CheckedChanged += ((sender, args) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONLEAVE);
            });
        }
    }
}
