/*
 * Maps a parser field's FieldType to the matching form field class.
 */
namespace PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;

public static class FormFieldCreator
{
    // Hier Returns ist legitim!
    public static FormField CreateFormField(IParserField def)
    {
        // Text and Field both give a TextFormField, Tab gives an empty FormTab, and any type
        // without a case, such as Group or Undefined, also ends as a TextFormField.
        switch (def.FieldType)
        {
        case FieldType.Checkbox:
            return new CheckBoxFormField(def);
        case FieldType.Combobox:
            return new ComboBoxFormField(def);
        case FieldType.Listbox:
            return new ListBoxFormField(def);
        case FieldType.Radiobutton:
            return new RadioFormField(def);
        case FieldType.Text:
            return new TextFormField(def);
        case FieldType.Tab:
            return new FormTab(def);
        case FieldType.Field:
            return new TextFormField(def);
        case FieldType.Image:
            return new PictureFormField(def);
        case FieldType.Button:
            return new ButtonFormField(def);
	    }

        return new TextFormField(def);
    }
}
