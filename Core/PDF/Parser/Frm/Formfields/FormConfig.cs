/*
 * Root of a form model: holds an ordered list of tabs and implements the page interface, so tabs
 * can be added, removed, searched by name and listed with all their descendants. CloneFields
 * builds the tabs from a parsed document's view, turning each field collection into a FormTab and
 * each other field into a form field through FormFieldCreator.
 */
namespace PDF.Parser.Frm.Formfields;
using System;
using System.Collections.Generic;
using PDF.Parser.Interfaces;
using LorleVel;

[Serializable]
public class FormConfig : IParserPage
{
    public List<FormTab> Tabs { get; } = new List<FormTab>();
    public PropertyList Properties { get; set; }
    public string Name { get; set; }
    public string FieldName => this.Name;
    public bool Mandatory { get; set; }
    public int RowConfig { get; set; }
    public FieldType FieldType => FieldType.Tab;
    public bool ReadOnly { get; set; }
    public int FieldWidth { get; set; }
    public bool Visible { get; set; }
    public object FieldTag { get; set; }

    public bool DeleteItem(IParserField item)
    {
        // For an item that is not a tab the cast gives null and Remove finds nothing, so the
        // search goes on inside each tab until one deletes it.
        var tab = item as FormTab;
        if (Tabs.Remove(tab))
        {
            return true;
        }
        foreach (var formTab in Tabs)
        {
            if (formTab.DeleteItem(item))
            {
                return true;
            }
        }

        return false;
    }

    public void AddItem(IParserField item, int pos = -1)
    {
        // Only FormTab items are accepted and other fields are ignored; pos -1 appends.
        if (item is not FormTab f)
        {
            return;
        }
        if (pos == -1)
        {
            Tabs.Add(f);
            return;
        }

        Tabs.Insert(pos, f);
    }

    public int IndexOf(IParserField item)
    {
        if (item is not FormTab)
        {
            return -1;
        }

        return Tabs.IndexOf((FormTab)item);
    }

    public List<IParserField> GetAllFields()
    {
        var ret = new List<IParserField>();

        foreach (var formTab in Tabs)
        {
            ret.Add(formTab);
            ret.AddRange(formTab.GetAllFields());
        }
        return ret;
    }

    public List<IParserField> GetNextLevelFields()
    {
        return new List<IParserField>(Tabs);
    }

    public IParserField FindField(string name)
    {
        // Matching ignores case and surrounding spaces; each tab is checked before its contents,
        // tab by tab.
        var search = name.ToUpper().Trim();
        foreach (var formTab in Tabs)
        {
            if (formTab.Name.ToUpper().Trim().Equals(search))
            {
                return formTab;
            }

            var res = formTab.FindField(search);
            if (res != null)
            {
                return res;
            }
        }

        return null;
    }

    public void CloneFields(IDocument doc)
    {
        // Tabs are appended, not replaced, so calling this twice adds the document's tabs again.
        foreach (var parserContainerControl in doc.DocView.Tabs)
        {
            AddTabFields(null, parserContainerControl);
        }
    }

    /// <summary>
    /// At the top level tab is null: a collection becomes a new tab, while a plain field has no
    /// parent and is not added. Inside a tab, each field from the collection's GetAllFields is
    /// added, with nested collections becoming nested FormTabs.
    /// </summary>
    private void AddTabFields(IParserPage tab, IParserField newField)
    {
        if (newField is IParserFieldCollection collection)
        {
            var formTab = new FormTab(collection);
            foreach (var fi in collection.GetAllFields())
            {
                AddTabFields(formTab, fi);
            }

            if (tab == null)
            {
                Tabs.Add(formTab);
            }
            else
            {
                tab.AddItem(formTab);
            }

            return;
        }

        tab?.AddItem(FormFieldCreator.CreateFormField(newField));
    }
}
