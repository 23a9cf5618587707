/*
 * Wraps a DiGooglesync item in a RecordBase. The item is made once, through CreateDataItem, on
 * first use of Ditem, and the constructor then sets its three fields to 0. The public properties
 * read straight from the item and write through SetPropValue. LoadProperty copies reader columns
 * into the item by name and hands unknown names to the base class.
 */
using System.Data;              // für IDataReader
using LorleVel;       // für CommonExtensions.ReadXXXValue()
using MeldaVex.DBConnection;    // für RecordBase, DiBase

namespace QuaneNo.Base
{
    public class EGooglesync : RecordBase
    {
        private DiGooglesync ditem;

        public DiGooglesync Ditem
        {
            // ??= caches the first item; if CreateDataItem returned another type, the as cast
            // gives null and creation is retried on the next access.
            get { return ditem ??= (CreateDataItem() as DiGooglesync); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiGooglesync();
        }

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        public EGooglesync()
        {
            Ditem.Terminid = 0;
            Ditem.Googleid = 0;
            Ditem.State = 0;
        }

        public int? Terminid
        {
            get { return Ditem.Terminid; }
            set { Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true)!; }
        }

        public int? Googleid
        {
            get { return Ditem.Googleid; }
            set { Ditem.Googleid = SetPropValue("Googleid", Ditem.Googleid, value, true)!; }
        }

        public short? State
        {
            get { return Ditem.State; }
            set { Ditem.State = SetPropValue("State", Ditem.State, value, true)!; }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Reader values go straight into Ditem without passing through SetPropValue.
            switch (CheckPrefix(propName))
            {
                case "TERMINID":
                    Ditem.Terminid = reader.ReadIntValue(index);
                    return true;
                case "GOOGLEID":
                    Ditem.Googleid = reader.ReadIntValue(index);
                    return true;
                case "STATE":
                    Ditem.State = reader.ReadShortValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
