/*
 * Holds a record keyed by a nullable integer Id. The Id setter stores a value only when it differs
 * and Changed accepts it, which also records the change. LoadProperty strips the table's field
 * prefix and fills the ID column directly through IdSetter without tracking. GetKeyId maps a null
 * Id to -1.
 */
using System;
using LorleVel;

namespace MeldaVex.DBConnection;

[Serializable]
public class RecordId : RecordBase, ISelectable, IRecId
{
    private int? id;

    public int? Id {
        get => IdGetter();
        set { if (!MhFunctions.IsEqual(Id, value) && Changed("Id", value, System.Data.DbType.Int32, true)) IdSetter(value);
        } }

    protected virtual int? IdGetter()
    {
        return id;
    }

    protected virtual void IdSetter(int? value)
    {
        id = value;
    }


    public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
    {
        var newPropName = CheckPrefix(propName);
        if (!newPropName.Equals("ID")) return base.LoadProperty(reader, newPropName, index);
        IdSetter(reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index));
        return true;
    }

    public override int GetKeyId()
    {
        return Id ?? -1;
    }

    public virtual object GetKey()
    {
        return Id;
    }

    public virtual object GetName()
    {
        return Id;
    }
}
