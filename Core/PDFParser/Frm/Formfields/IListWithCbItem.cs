/*
 * A list item that also exposes a settable boolean flag.
 */
namespace PDFParser.Frm.Formfields
{
    public interface IListWithCbItem : IFrmListItem
    {
        bool Cb1 { get; set; }
    }
}
