/*
 * Holds a record whose reader columns are kept as name/value pairs in Fields instead of typed
 * properties. LoadProperty appends one DataField per column, and GetValue and GetValueIC look a
 * name up case-insensitively and return the first match's value or null. GetKey and GetName both
 * return the first field's value, or null when no fields were loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LorleVel;

namespace MeldaVex.DBConnection;

[Serializable]
public class RecordFields : RecordBase, ISelectable, IDataBoundItem
{
    public RecordFields()
    {
        Fields = new List<DataField>();
    }

    public List<DataField> Fields { get; }

    public override object GetValue(string paramName)
    {
        return GetValueIC(paramName);
    }

    public object GetKey()
    {
        return Fields.Count == 0 ? null : Fields[0].Value;
    }

    public object GetName()
    {
        return Fields.Count == 0 ? null : Fields[0].Value;
    }
    public override object GetValueIC(string paramName)
    {
        var dataFields = (from data in Fields
            where data.Name.Equals(paramName, StringComparison.InvariantCultureIgnoreCase)
            select data);
        if (dataFields is not IList<DataField> list)
            list = dataFields.ToList();
        if (list.Any())
        {
            return list.First().Value;
        }
        return null;
    }

    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        var f = new DataField { Name = propName, Value = reader.IsDBNull(index) ? null : reader.GetValue(index) };
        // Example: ORDERS.ID is stored as ID; only the second segment is kept, so A.B.C gives B.
        if (f.Name.Contains("."))
            f.Name = f.Name.Split('.')[1];
        Fields.Add(f);
        return base.LoadProperty(reader, propName, index);
    }
}

[Serializable]
public class DataField
{
    public string Name { get; set; }
    public object Value { get; set; }
}
