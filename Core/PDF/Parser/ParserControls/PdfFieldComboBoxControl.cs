/*
 * Wraps a PdfComboBoxField as a parser combo box. Value reads the selected item's export value, or
 * the typed text when editable. Setting it selects an item by name or export value, adds a new
 * item for unmatched editable text, and otherwise parks the value until Items is assigned, so
 * values set before the items still take effect.
 */
using LorleVel;
using PDF.Parser.Interfaces;
using System.Collections;
using System.Collections.Generic;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
    public class PdfFieldComboBoxControl : PdfFieldControl, IParserComboBoxControl
    {
        private readonly PdfComboBoxField pdfComboBox;
        /// <summary>
        /// A value that matched no item when set; the Items setter reapplies it once and then
        /// clears it.
        /// </summary>
        private string tempValue;

        public PdfFieldComboBoxControl(PdfComboBoxField fld)
                : base(fld)
        {
            this.pdfComboBox = fld;
        }

        public override FieldType FieldType => FieldType.Combobox;

        public object SelectedItem
        {
            get { return this.pdfComboBox.SelectedItem; }
        }

        public IRec SelectedRecord
        {
            get
            {
                // Yields null whenever the selection is not a DataItem, including when nothing is
                // selected.
                if (SelectedItem is DataItem di)
                    return di.Rec;
                return null;
            }
        }

        public IList Items
        {
            get { return this.pdfComboBox.Items; }
            set
            {
                // Appends to any existing entries rather than replacing them.
                foreach (var it in value)
                {
                    this.AddItem(it as DataItem);
                }
                if (!string.IsNullOrEmpty(tempValue))
                {
                    this.Value = tempValue;
                    tempValue = null;
                }
            }
        }

        public bool Editable
        {
            get { return this.pdfComboBox.Editable; }
            set { this.pdfComboBox.Editable = value; }
        }

        public int SelectedIndex
        {
            get { return this.pdfComboBox.SelectedIndex; }
            set { this.pdfComboBox.SelectedIndex = value; }
        }

        public override object Value
        {
            get
            {
                if (!this.Editable)
                    return pdfComboBox.SelectedItem?.Value;
                else
                    return pdfComboBox.Value;

            }
            set
            {
                if (value == null) return;
                // Resetting first makes an unmatched value leave nothing selected; the loop never
                // breaks, so with duplicates the last match wins, e.g. items A, B, A and value A
                // select index 2.
                this.pdfComboBox.SelectedIndex = -1;
                for (int i = 0; i < this.pdfComboBox.Items.Count; i++)
                {
                    if (value.ToString().Equals(this.pdfComboBox.Items[i].Name) ||
                        value.ToString().Equals(this.pdfComboBox.Items[i].Value))
                        this.pdfComboBox.SelectedIndex = i;
                }
                // Editable boxes accept free text: an unmatched non-empty value becomes a new item
                // and the field text, yet the index stays -1, so the value is also parked below.
                if (this.Editable && this.pdfComboBox.SelectedIndex == -1)
                {
                    if (!string.IsNullOrEmpty(value?.ToString()))
                    {
                        this.AddItem(new DataItem(value.ToString(),null));
                        this.pdfComboBox.Value = value.ToString();
                    }
                }
                if (this.pdfComboBox.SelectedIndex < 0)
                    this.tempValue = value.ToString();

            }
        }

        public void AddItem(DataItem lookupItem)
        {
            PdfListItem item = new PdfListItem(lookupItem.Text, lookupItem.Data.ToString());
            this.pdfComboBox.Items.Add(item);
        }

        public override string VisibleText => pdfComboBox.SelectedItem?.Name;

        public void ClearItems()
        {
            this.Items.Clear();
        }
    }
}
