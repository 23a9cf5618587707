/*
 * Base form field holding the label, names and common flags of all field kinds; the copy
 * constructor takes them from a parser field.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using PDF.Parser.Interfaces;
using LorleVel;

[Serializable]
public class FormField : IParserField
{
    public string Label { get; set; }

    public string Name { get; set; }

    public string FieldName { get; set; }

    public object FieldTag { get; set; }

    public bool Mandatory { get; set; }

    public int RowConfig { get; set; }
    public virtual FieldType FieldType => FieldType.Undefined;

    public bool Visible { get; set; }
    public bool ReadOnly { get; set; }
    public int FieldWidth { get; set; }

    public FormField(IParserField copy)
    {
        Name = copy.Name;
        FieldName = copy.FieldName;
        // Label uses Name and falls back to FieldName when Name is null or empty; Visible,
        // FieldWidth and FieldTag are not copied and keep their defaults.
        Label = copy.Name;
        if (string.IsNullOrEmpty(Label))
        {
            Label = copy.FieldName;
        }
        Mandatory = copy.Mandatory;
        RowConfig = copy.RowConfig;

        ReadOnly = copy.ReadOnly;
    }
    public FormField()
    {
    }
}
