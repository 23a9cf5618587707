/*
 * Button form field that takes the shared field data from its base and the icon file from a button
 * control source.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using PDF.Parser.Interfaces;

[Serializable]
public class ButtonFormField : FormField
{
    public string IconFile { get; set; }

    public ButtonFormField(IParserField copy) : base(copy)
    {
        // Any other source leaves IconFile null.
        if (copy is not IParserButtonControl control)
        {
            return;
        }

        IconFile = control.IconFile;
    }

    public ButtonFormField() : base()
    {
    }

    public override FieldType FieldType => FieldType.Button;
}
