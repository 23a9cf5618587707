/*
 * Enumerates node kinds; None is first, so it is the default value.
 */
namespace PDF.View
{
    public enum NodeType
    {
        None,
        Frm,
        Pdf,
        Xml,
        Property,
        Table,
        Parameter,
        Global,
        Page,
        Field,
        Category
    }
}
