/*
 * Describes one property of a list box item by name, title and type.
 */
using System;

namespace PDF.Parser.Frm.Formfields
{
    [Serializable]
    public class ListItemProperty
    {
        public ListItemProperty()
        {
        }

        public ListItemProperty(ListItemProperty tocopy)
        {
            this.PropName = tocopy.PropName;
            this.PropType = tocopy.PropType;
            this.Title = tocopy.Title;
        }
        public string Title { get; set; }
        public string PropName { get; set; }
        public ListItemPropertyType PropType { get; set; }
        public override string ToString()
        {
            // E.g. PropName "Size" and Title "Width" give "Size | Width | " followed by the enum
            // member name; null strings show as empty.
            return PropName + " | " + Title + " | " + PropType.ToString();
        }
    }
}
