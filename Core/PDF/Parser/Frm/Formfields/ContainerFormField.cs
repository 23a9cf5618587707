/*
 * Group field that holds a nested list of form fields and acts as a page, so fields can be added,
 * removed, looked up by name and listed at any depth. Deletion and lookup recurse into child pages
 * through IParserPage, while listing recurses through IParserFieldCollection. Both constructors
 * start with an empty list, vertical orientation, a frame, collapsed and not mini.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using System.Collections.Generic;
using System.Linq;
using PDF.Parser.Interfaces;

[Serializable]
public class ContainerFormField : FormField, IParserPage
{
    public List<FormField> Controls;
    public bool Collapsed { get; set; }
    
    public bool Mini { get; set; }
    public Orientation Orientation { get; set; }
    public bool HasFrame { get; set; }

    public override FieldType FieldType => FieldType.Group;

    public ContainerFormField() : base()
    {
        this.Controls = new List<FormField>();
        this.Orientation = Orientation.Vertical;
        this.HasFrame = true;
        this.Collapsed = true;
        this.Mini = false;
    }

    /// <summary>
    /// Only the base field data is copied; children of the source are not taken over.
    /// </summary>
    public ContainerFormField(FormField copy) : base(copy)
    {
        this.Controls = new List<FormField>();
        this.Orientation = Orientation.Vertical;
        this.HasFrame = true;
        this.Collapsed = true;
        this.Mini = false;
    }

    /// <summary>
    /// Removes the item at this level first, otherwise asks each child page in turn and stops at
    /// the first that succeeds; items that are not FormField return false.
    /// </summary>
    public bool DeleteItem(IParserField item)
    {
        if (item is not FormField f)
        {
            return false;
        }
        if (Controls.Remove(f))
        {
            return true;
        }
        return Controls.OfType<IParserPage>().Any(cont => cont.DeleteItem(item));
    }

    public void AddItem(IParserField item, int pos = -1)
    {
        if (item is not FormField f)
        {
            return;
        }
        // pos -1 appends; any other value goes to Insert, which throws for positions outside 0 to
        // Count.
        if (pos == -1)
        {
            Controls.Add(f);
            return;
        }

        Controls.Insert(pos, f);
    }

    public int IndexOf(IParserField item)
    {
        // Searches only direct children; an item that is not a FormField makes the cast throw.
        return Controls.IndexOf((FormField)item);
    }

    public IParserField FindField(string name)
    {
        // Names are compared upper-cased and trimmed, so "street " matches "STREET"; the first hit
        // in depth-first order wins.
        var search = name.ToUpper().Trim();
        foreach (var parserField in GetNextLevelFields())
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
        return Controls.Cast<IParserField>().ToList();
    }
}
