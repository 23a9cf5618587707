/*
 * Plain form field that carries only a name; its FieldType stays Undefined.
 */
using PDF.Parser.Interfaces;

namespace PDF.Parser.Frm.Formfields
{
    public class FormFieldTemplate : FormField
    {
        public FormFieldTemplate(string name) : base()
        {
            this.Name = name;
        }
    }
}
