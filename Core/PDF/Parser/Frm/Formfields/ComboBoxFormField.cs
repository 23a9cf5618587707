/*
 * Combo box form field whose Values list is filled from the items of a combo box control source.
 */
using System;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.Parser.Frm.Formfields
{
    [Serializable]
    public class ComboBoxFormField : FormField
    {
        public PropertyList Values { get; set; }
        public bool Editable { get; set; }
        public bool Searchable { get; set; }


        public ComboBoxFormField() : base()
        {
            Values = new PropertyList();
        }

        public ComboBoxFormField(IParserField copy) : base(copy)
        {
            // Values is created before the type check, so it is not null even for other sources;
            // each item is stored as both key and value, e.g. item "A" becomes the pair A/A, while
            // Editable and Searchable stay false.
            Values = new PropertyList();
            if (copy is IParserComboBoxControl cb)
            {
                foreach (string item in cb.Items)
                {
                    Values.Add(item, item);
                }
            }
        }

        public override FieldType FieldType => FieldType.Combobox;
    }
}
