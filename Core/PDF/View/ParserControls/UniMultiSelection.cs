/*
 * Multi-choice form field that shows one check box per option of a radio form field and exchanges
 * its selection as a semicolon-separated string of option keys. Each check box keeps the option
 * key in Tag and shows the option's label, or the key when the label is empty. Adding display
 * texts to DisabledRbs raises its change event, which re-evaluates every box. Script change
 * handlers are attached per box through DoOnChange.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using LorleVel;

namespace PDF.View.ParserControls
{
    public class UniMultiSelection : UniBaseControl, IParserRadioButtonControl
    {
        public override FieldType FieldType
        {
            get { return FieldType.RadioButton; }
        }

        public ObservableCollection<string> DisabledRbs { get; set; }

        public UniMultiSelection(RadioFormField field, IFlowContainer container)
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

                // Width is the label measured in 8.25 pt generic sans serif plus 20 pixels; height
                // is fixed at 18.
                var cb = new CheckBox
                {
                    Tag = kv.Key,
                    Text = text,
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Width = TextRenderer.MeasureText(text, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 20,
                    Height = 18
                };

                cb.CheckedChanged += SetMandatory;
                // In a non-vertical layout every box gets true here, in a vertical one only the
                // first; in a non-vertical layout MakeBreak also follows every box except the
                // last, so three options give two calls.
                AdjustSubControl(cb, n == 0 || !vertical);

                if (!vertical)
                {
                    if (n < field.Values.Items.Count - 1)
                    {
                        MakeBreak(null);
                    }
                }
            }

            ReadOnly = field.ReadOnly;
        }

        #region Overrides of ControlBase

        public override object Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        protected virtual void SetValue(object value)
        {
            // Null unchecks every box; any other value is used through its string form.
            if (value == null)
            {
                foreach (var cb in Controls.OfType<CheckBox>())
                    cb.Checked = false;

                return;
            }

            var text = "";

            if (!(value is string))
            {
                text = value.ToString();
            }
            else
            {
                text = (string)value;
            }

            // Splitting "a;b;" gives "a", "b" and an empty entry; boxes whose Tag matches an entry
            // are checked, and boxes that match none keep their current state rather than being
            // cleared.
            var selected = text.Split(';');

            foreach (var cb in Controls.OfType<CheckBox>())
            {
                var found = selected.FirstOrDefault(x => x.Equals(cb.Tag));
                if (found != null)
                    cb.Checked = true;
            }
        }

        protected virtual object GetValue()
        {
            string result = "";

            // Checked boxes are joined in control order with a semicolon after each key, so
            // checking "a" and "b" yields "a;b;", and nothing checked yields an empty string.
            try
            {
                foreach (var cb in Controls.OfType<CheckBox>().Where(cb => cb.Checked))
                    result += cb.Tag + ";";
            }
            catch (Exception)
            {
                return null;
            }
            return result;
        }

        public IList<string> GetItems()
        {
            List<string> subitems = new List<string>();
            foreach (var cb in Controls.OfType<CheckBox>())
            {
                subitems.Add(cb.Tag.ToString());
            }
            return subitems;
        }

        public override string VisibleText
        {
            // Returns the same key string as Value, not the display labels.
            get { return (string)Value; }
        }

        public override bool HasValue
        {
            get
            {
                return Controls.OfType<CheckBox>().Any(x => x.Checked);
            }
        }

        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // Each call adds another handler to every box, which runs the script function when
            // that box becomes checked; the function is also run once immediately.
            foreach (var cb in Controls.OfType<CheckBox>())
            {
                cb.CheckedChanged += (c, e) =>
                {
                    if (cb.Checked)
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
                    }
                };
            }

            ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
        }

        private void ListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            foreach (var cb in Controls.OfType<CheckBox>())
            {
                // Matching is on the displayed text, not the key in Tag, so DisabledRbs must hold
                // labels.
                cb.Enabled = !DisabledRbs.Contains(cb.Text);
            }
        }

        #endregion

        #region Overrides of UserControl

        protected override void StartingSize()
        {
            Size = new Size(20, 5);
            Padding = new Padding(0, 0, 0, 5);
            Margin = new Padding(0);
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
