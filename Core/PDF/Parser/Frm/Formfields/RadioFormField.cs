/*
 * Radio button form field whose options are read from a radio button control source.
 */
using System;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.Parser.Frm.Formfields
{
    [Serializable]
    public class RadioFormField : FormField
    {
        public PropertyList Values { get; set; }
        public Orientation Orientation { get; set; }
        public RadioTemplateField Sonstige { get; set; }
        public bool MultiSelection { get; set; }

        public RadioFormField() : base()
        {
            Values = new PropertyList();
        }

        public RadioFormField(IParserField copy) : base(copy)
        {
            Values = new PropertyList();
            // Values is created for every source; each item from GetItems is stored as both key
            // and value, while Sonstige stays null and Orientation keeps the enum default.
            if (copy is IParserRadioButtonControl cb)
            {
                foreach (string item in cb.GetItems())
                {
                    Values.Add(item, item);
                }
            }
        }

        public override FieldType FieldType => FieldType.Radiobutton;
    }
}
