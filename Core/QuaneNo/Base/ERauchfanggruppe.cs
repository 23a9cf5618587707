/*
 * Wraps a DiRauchfanggruppe data item as a RecordId record, sending each property write through
 * SetPropValue and each loaded column, matched by its CheckPrefix name, into the item through
 * LoadProperty.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class ERauchfanggruppe : RecordId
    {
        private DiRauchfanggruppe ditem;

        /// <summary>
        /// Unlike the as cast in ERabattgruppe, this direct cast would throw InvalidCastException
        /// if CreateDataItem returned another type.
        /// </summary>
        public DiRauchfanggruppe Ditem { get => ditem ?? (ditem = (DiRauchfanggruppe)CreateDataItem()); }

        protected override DiBase CreateDataItem()
        {
            return new DiRauchfanggruppe();
        }

        public override T GetData<T>()
        {
            return Ditem as T;
        }

        protected override int? IdGetter()
        {
            return Ditem.Id;

        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// Only Bezeichnung is set, directly on Ditem without SetPropValue; Gebaeudeid keeps its
        /// default null.
        /// </summary>
        public ERauchfanggruppe()
        {
            Ditem.Bezeichnung = null;
        }

        public int? Gebaeudeid
        {
            get
            {
                return Ditem.Gebaeudeid;
            }
            set
            {
                Ditem.Gebaeudeid = SetPropValue(nameof(Gebaeudeid), Ditem.Gebaeudeid, value);
            }
        }

        public string Bezeichnung
        {
            get
            {
                return Ditem.Bezeichnung;
            }
            set
            {
                Ditem.Bezeichnung = SetPropValue(nameof(Bezeichnung), Ditem.Bezeichnung, value);
            }
        }

        /// <summary>
        /// Returns true for the two columns handled here and otherwise whatever base.LoadProperty
        /// returns.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "GEBAEUDEID":
                    Ditem.Gebaeudeid = reader.ReadIntValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
