/*
 * Wraps a PdfRadioButtonField with an optional companion text field. A widget whose export value
 * is RBT acts as a free-text option: unmatched values select it and go into the text field, and
 * reading returns that text while it is selected.
 */
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
    public class PdfFieldRadioButtonControl : PdfFieldControl, IParserRadioButtonControl
    {
        private readonly PdfRadioButtonField rbField;
        private readonly PdfField Rbtextfield;
        /// <summary>
        /// Index of the first widget whose trimmed, case-insensitive export value is RBT, or -1 if
        /// none.
        /// </summary>
        private readonly int SonstigeIndex = -1;

        public PdfFieldRadioButtonControl(PdfRadioButtonField fld, PdfField textfld) : base(fld)
        {
            this.rbField = fld;
            this.Rbtextfield = textfld;
            for (int c=0;c<rbField.Widgets.Count;c++)
            {
                if (((PdfRadioButtonWidget)rbField.Widgets[c]).ExportValue.ToUpper().Trim().Equals("RBT"))
                {
                    this.SonstigeIndex = c;
                    break;
                }
            }
            
        }

        public override object Value
        {
            get
            {
                // A negative index means no selection; cast or index failures also yield null.
                if (rbField.SelectedIndex < 0)
                    return null;
                try
                {
                    PdfRadioButtonWidget rbWidget = (PdfRadioButtonWidget)this.rbField.Widgets[this.rbField.SelectedIndex];
                    if (this.rbField.SelectedIndex == this.SonstigeIndex && this.Rbtextfield != null)
                        return this.Rbtextfield.Value;
                    else
                        return rbWidget.ExportValue;
                }
                catch(Exception)
                {
                    return null;
                }
            }
            set
            {

                bool found = false;
                // No break, so when several widgets match, the last one stays selected.
                for (int c = 0; c < rbField.Widgets.Count; c++)
                {
                    if (LorleVel.TextComparer.CompareIgnoringSpecialChars(((PdfRadioButtonWidget)rbField.Widgets[c]).ExportValue, value?.ToString(), true))
                    {
                        rbField.SelectedIndex = c;
                        found = true;
                    }
                }
                // Without a usable RBT widget an unmatched value is ignored and the previous
                // selection remains.
                if (found || this.SonstigeIndex <0 || this.SonstigeIndex > rbField.Widgets.Count-1)
                    return;
                // Only reached with an RBT widget and no match; here null clears the selection.
                if (value == null)
                {
                    rbField.SelectedIndex = -1;
                    return;
                }
                // E.g. options yes, no, RBT and value blue: index 2 is selected and blue is
                // stored, which the getter then returns.
                if (this.SonstigeIndex >= 0)
                {
                    rbField.SelectedIndex = this.SonstigeIndex;
                }

                if (this.Rbtextfield != null)
                {
                    this.Rbtextfield.Value = value;
                }

            }

        }

        public System.Collections.ObjectModel.ObservableCollection<string> DisabledRbs { get ; set ; }

        public override FieldType FieldType => FieldType.Radiobutton;

        /// <summary>
        /// Export values of all widgets in widget order, RBT included.
        /// </summary>
        public IList<string> GetItems()
        {
            var items = new List<string>();
            foreach (PdfFieldWidget v in rbField.Widgets)
            {
                var rButton = (PdfRadioButtonWidget)v;
                if (rButton != null)
                {
                    items.Add(rButton.ExportValue);
                }
            }

            return items;
        }
    }
}
