/*
 * Tab of a form that holds an ordered list of form fields and works as a page: fields can be
 * added, removed, located, searched by name and listed recursively. The XmlInclude attributes let
 * XmlSerializer write and read the listed derived field types inside Fields.
 */
namespace PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

[Serializable]
[XmlInclude(typeof(TextFormField))]
[XmlInclude(typeof(CheckBoxFormField))]
[XmlInclude(typeof(ComboBoxFormField))]
[XmlInclude(typeof(ListBoxFormField))]
[XmlInclude(typeof(RadioFormField))]
[XmlInclude(typeof(RadioTemplateField))]
[XmlInclude(typeof(ContainerFormField))]
[XmlInclude(typeof(PictureFormField))]
[XmlInclude(typeof(ButtonFormField))]
public class FormTab : FormField, IParserPage
{
    public override FieldType FieldType => FieldType.Tab;
    /// <summary>
    /// The copy constructor starts this list empty rather than copying the source's children.
    /// </summary>
    public List<FormField> Fields;
    public string IconFile { get; set; }

    public FormTab() : base()
    {
        this.Fields = new List<FormField>();
    }

    public FormTab(IParserField copy) : base(copy)
    {
        this.Fields = new List<FormField>();
    }

    /// <summary>
    /// Direct children are tried first, then each child page in order; the first successful delete
    /// stops the search.
    /// </summary>
    public bool DeleteItem(IParserField item)
    {
        if (item is not FormField f)
        {
            return false;
        }
        if (Fields.Remove(f))
        {
            return true;
        }
        return Fields.OfType<IParserPage>().Any(cont => cont.DeleteItem(item));
    }

    public void AddItem(IParserField item, int pos = -1)
    {
        if (item is not FormField f)
        {
            return;
        }
        if (pos == -1)
        {
            Fields.Add(f);
            return;
        }

        Fields.Insert(pos, f);
    }

    public int IndexOf(IParserField item)
    {
        // Looks only at direct children and throws if item is not a FormField.
        return Fields.IndexOf((FormField)item);
    }

    public IParserField FindField(string name)
    {
        // This walks the flattened list from GetAllFields, so each descendant is compared
        // directly; matching ignores case and surrounding spaces.
        var search = name.ToUpper().Trim();
        foreach (var parserField in this.GetAllFields())
        {
            if (parserField.Name.ToUpper().Trim().Equals(search))
            {
                return parserField;
            }

            var fd = (parserField as IParserPage)?.FindField(search);
            if (fd != null)
            {
                return fd;
            }
        }

        return null;
    }

    /// <summary>
    /// Depth-first listing where each child is followed by all its descendants, e.g. field A and
    /// group G holding B give A, G, B.
    /// </summary>
    public List<IParserField> GetAllFields()
    {
        var ret = new List<IParserField>();

        foreach (var parserField in GetNextLevelFields())
        {
            ret.Add(parserField);
            if (parserField is IParserFieldCollection)
            {
                ret.AddRange((parserField as IParserFieldCollection).GetAllFields());
            }
        }

        return ret;
    }

    public List<IParserField> GetNextLevelFields()
    {
        return Fields.Cast<IParserField>().ToList();
    }
}
