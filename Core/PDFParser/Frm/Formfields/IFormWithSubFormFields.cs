/*
 * Lets callers add, delete and find items by position and collect the form fields as a list.
 */
namespace PDFParser.Frm.Formfields
{
    using PDF.Parser.Frm.Formfields;
    using System.Collections.Generic;

    public interface IFormWithSubFormFields
    {
        bool DeleteItem(object item);

        void AddItem(object item, int pos = -1);

        int IndexOf(object item);

        List<FormField> GetAllFields();
    }
}
