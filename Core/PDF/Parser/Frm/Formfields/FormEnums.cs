/*
 * Two enums whose extra members are aliases sharing the values of earlier members, so each alias
 * compares equal to its target.
 */
namespace PDF.Parser.Frm.Formfields
{
    public enum ListItemPropertyType
    {
        Text1,
        Text2,
        CheckBox1,
        CheckBox2,
        /// <summary>
        /// Enum.Parse on "CHECKBOX" therefore yields CheckBox1, the same value as "CheckBox1".
        /// </summary>
        CHECKBOX = CheckBox1, CHECKBOX2 = CheckBox2
    }

    public enum Orientation
    {
        Horizontal,
        Vertical,
        // the names the editor and the controls use
        Landscape = Horizontal, Portrait = Vertical, vertical = Vertical, ORINTATION_VERTICAL = Vertical
    }
}
