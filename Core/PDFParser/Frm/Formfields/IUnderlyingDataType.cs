namespace PDFParser.Frm.Formfields
{
    public interface IUnderlyingDataType
    {
        /// <summary>
        /// Creates a new, empty element of the type this list holds.
        /// </summary>
        object GetNewItem();

        /// <summary>
        /// Remove an item from the list.
        /// </summary>
        /// <param name="item">The item to delete.</param>
        bool Remove(IFrmList list, object item);
    }
}
