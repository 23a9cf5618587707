/*
 * Adds a settable string reference to the bindable form list.
 */
namespace PDFParser.Frm.Formfields
{
    public interface IFrmListWithCb : IFrmList
    {
        string Cb1Reference { get; set; }
    }
}
