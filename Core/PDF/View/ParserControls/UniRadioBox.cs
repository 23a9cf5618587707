/*
 * Single-choice form field that lays out one radio button per option of a radio form field. Each
 * button keeps the option key in its Tag and shows the label, or the key when the label is empty.
 * Value exchanges the key of the checked button, while VisibleText gives its label. Adding labels
 * to DisabledRbs disables the matching buttons and moves the selection away from a disabled one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using LorleVel;

namespace PDF.View.ParserControls
{
    public class UniRadioBox : UniBaseControl, IParserRadioButtonControl
    {
        public override FieldType FieldType
        {
            get { return FieldType.RadioButton; }
        }

        public ObservableCollection<string> DisabledRbs { get; set; }

        public UniRadioBox(RadioFormField field, IFlowContainer container)
            : base(field, container, true)
        {
            var vertical = field.Orientation == PDF.Parser.Frm.Formfields.Orientation.vertical;

            SetSpecialControl(this); //Only for avoiding redundancies
            DisabledRbs = new ObservableCollection<string>();
            DisabledRbs.CollectionChanged += ListChanged;

            for (int n = 0; n < field.Values.Items.Count; n++)
            {
                var kv = field.Values.Items[n];
                var text = string.IsNullOrEmpty(kv.Value) ? kv.Key : kv.Value;

                // Width is the label measured in 8.25 pt generic sans serif plus 25 pixels; height
                // is fixed at 18.
                var rb = new RadioButton
                {
                    Tag = kv.Key,
                    Text = text,
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Width = TextRenderer.MeasureText(text, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 25,
                    Height = 18,
                };

                rb.CheckedChanged += SetMandatory;
                AdjustSubControl(rb, n == 0 || !vertical);

                if (!vertical)
                {
                    // In a non-vertical layout MakeBreak follows every button except the last, and
                    // also the last one when Sonstige is set; three options give two calls, or
                    // three with Sonstige.
                    if (((n == field.Values.Items.Count - 1) && (field.Sonstige != null)) || (n < field.Values.Items.Count - 1))
                    {
                        MakeBreak(null);
                    }
                }
            }

            ReadOnly = field.ReadOnly;
        }

        #region Overrides of ControlBase

        public override bool HasValue
        {
            get { return Controls.OfType<RadioButton>().Any(x => x.Checked); }
        }

        public override object Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        protected virtual void SetValue(object value)
        {
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                // Compares string forms, so an integer 2 checks a button tagged "2"; every other
                // button is unchecked, and a value matching no tag leaves none checked.
                rb.Checked = Equals(rb.Tag?.ToString(), value?.ToString());
            }
        }

        protected virtual object GetValue()
        {
            // Returns the Tag of the first checked button in control order, or null when none is
            // checked.
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                if (rb.Checked)
                    return rb.Tag;
            }
            return null;
        }

        public IList<string> GetItems()
        {
            List<string> subitems = new List<string>();
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                subitems.Add(rb.Tag.ToString());
            }
            return subitems;
        }

        public override string VisibleText
        {
            get
            {
                // Failures while reading are logged to the shared ErrorList and yield null, as
                // does having no button checked.
                try
                {
                    foreach (var rb in Controls.OfType<RadioButton>())
                        if (rb.Checked)
                            return rb.Text;
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.error);
                }

                return null;
            }
        }

        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // Each call adds another handler per button that runs the script function when that
            // button becomes checked; the function also runs once right away.
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                rb.CheckedChanged += (c, e) =>
                {
                    if (rb.Checked)
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
                    }
                };
            }

            ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
        }

        #region Overrides of UserControl

        protected override void StartingSize()
        {
            Size = new Size(20, 5);
            Padding = new Padding(0, 0, 0, 5);
            Margin = new Padding(0);
        }

        #endregion

        private void ListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                // Buttons are matched by displayed text, not by Tag.
                rb.Enabled = !DisabledRbs.Contains(rb.Text);

                // If the checked button was just disabled, the first enabled button is checked
                // instead; WinForms then clears the other radio buttons in the same container.
                if (!rb.Enabled && rb.Checked)
                {
                    SelectOtherThanDisabled();
                }
            }
        }

        private void SelectOtherThanDisabled()
        {
            // If no button is enabled, nothing changes and the disabled button stays checked.
            foreach (var rb in Controls.OfType<RadioButton>())
            {
                if (rb.Enabled)
                {
                    rb.Checked = true;
                    break;
                }
            }
        }
        #endregion

        #region IParserField implementation

        string IParserField.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        string INamedItem.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
