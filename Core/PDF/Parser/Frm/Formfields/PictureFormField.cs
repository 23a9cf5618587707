/*
 * Image form field; the copy constructor takes only the base field data, so Editable and Signature
 * stay false.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using PDF.Parser.Interfaces;

[Serializable]
public class PictureFormField : FormField
{
    public bool Editable { get; set; }
    public override FieldType FieldType => FieldType.Image;

    public bool Signature { get; set; }

    public PictureFormField(IParserField copy) : base(copy)
    {
    }
    public PictureFormField() : base()
    {

    }
}
