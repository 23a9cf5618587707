/*
 * Wraps a single item that can be read and replaced.
 */
namespace PDFParser.Frm.Formfields
{
    public interface IFrmListItem
    {
        object GetItem();

        void SetItem(object item);
    }
}
