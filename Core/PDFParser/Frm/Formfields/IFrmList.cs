/*
 * A bindable list that carries an underlying data type and creates new items for a given type.
 */
namespace PDFParser.Frm.Formfields
{
    using System.ComponentModel;
    using LorleVel;

    public interface IFrmList : IBindingList
    {
        IUnderlyingDataType UnderlyingDataType { get; set; }

        object GetNewItem(System.Type t);

        object Add(object item);

        bool Remove(object item);
    }
}
