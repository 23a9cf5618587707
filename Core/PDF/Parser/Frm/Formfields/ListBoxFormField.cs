/*
 * List box form field with per-item property definitions, plus icon and color settings taken from
 * a list box control source.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using System.Collections.Generic;
using PDF.Parser.Interfaces;

[Serializable]
public class ListBoxFormField : FormField
{
    public List<ListItemProperty> ListFields;
    public bool AlwaysSelected { get; set; }
    public string ColorField { get; set; }
    public string IconAdd { get; set; }
    public string IconEdit { get; set; }
    public string IconDelete { get; set; }

    public ListBoxFormField(IParserField copy) : base(copy)
    {
        // ListFields starts empty in both constructors and is not filled from the source;
        // AlwaysSelected is not set here.
        ListFields = new List<ListItemProperty>();
        if (copy is not IParserListBoxControl lb)
        {
            return;
        }
        IconAdd = lb.IconAdd;
        IconEdit = lb.IconEdit;
        IconDelete = lb.IconDelete;
        ColorField = lb.ColorField;
    }

    public ListBoxFormField()
    {
        ListFields = new List<ListItemProperty>();
    }

    public override FieldType FieldType => FieldType.Listbox;
}
