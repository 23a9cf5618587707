/*
 * Checkbox form field that copies the checked and unchecked values from a checkbox control source.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using PDF.Parser.Interfaces;

[Serializable]
public class CheckBoxFormField : FormField
{
    public string ValueChecked { get; set; }
    public string ValueUnchecked { get; set; }
    public bool ValueNullAllowed { get; set; }
    public object ValueNull { get; set; }
    public CheckBoxFormField(IParserField copy) : base(copy)
    {
        // For any other source the as-cast yields null, so both values stay null; neither
        // constructor sets ValueNullAllowed or ValueNull.
        var ch = copy as IParserCheckBoxControl;
        ValueChecked = ch?.ValueChecked;
        ValueUnchecked = ch?.ValueUnChecked;
    }
    public CheckBoxFormField() : base()
    {
    }
    public override FieldType FieldType => FieldType.Checkbox;
}
