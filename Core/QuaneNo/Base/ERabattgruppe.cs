/*
 * Wraps a DiRabattgruppe data item as a RecordId record: each public property reads from and
 * writes to that item, and each write passes through SetPropValue with the property name, the old
 * value and the new one. Rows are loaded column by column through LoadProperty, which matches the
 * CheckPrefix result against upper-case column names. The id is kept on the data item via IdGetter
 * and IdSetter.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class ERabattgruppe : RecordId
    {
        private DiRabattgruppe ditem;

        /// <summary>
        /// Uses an as cast, so a CreateDataItem returning another type would leave Ditem null and
        /// make the accessors throw NullReferenceException; the override below returns
        /// DiRabattgruppe.
        /// </summary>
        public DiRabattgruppe Ditem { get => ditem ?? (ditem = CreateDataItem() as DiRabattgruppe); }

        protected override MeldaVex.DBConnection.DiBase CreateDataItem()
        {
            return new DiRabattgruppe();
        }

        /// <summary>
        /// Returns null rather than throwing when T is neither DiRabattgruppe nor one of its bases.
        /// </summary>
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
        /// Defaults are written straight to Ditem, so SetPropValue is not called for them; Rabatt
        /// starts at 0, not null.
        /// </summary>
        public ERabattgruppe()
        {
            Ditem.Kurzbezeichnung = null;
            Ditem.Rabatt = 0;
        }

        public string Kurzbezeichnung
        {
            get
            {
                return Ditem.Kurzbezeichnung;
            }
            set
            {
                Ditem.Kurzbezeichnung = SetPropValue(nameof(Kurzbezeichnung), Ditem.Kurzbezeichnung, value);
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

        public int? Lieferid
        {
            get
            {
                return Ditem.Lieferid;
            }
            set
            {
                Ditem.Lieferid = SetPropValue(nameof(Lieferid), Ditem.Lieferid, value);
            }
        }

        public float? Rabatt
        {
            get
            {
                return Ditem.Rabatt;
            }
            set
            {
                Ditem.Rabatt = SetPropValue(nameof(Rabatt), Ditem.Rabatt, value);
            }
        }

        public int? Lastchangeid
        {
            get
            {
                return Ditem.Lastchangeid;
            }
            set
            {
                Ditem.Lastchangeid = SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value);
            }
        }

        /// <summary>
        /// Returns true once a column is taken; for example a CheckPrefix result of "RABATT" is
        /// read with ReadFloatValue into Ditem.Rabatt, and names not listed go to
        /// base.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KURZBEZEICHNUNG":
                    Ditem.Kurzbezeichnung = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "LIEFERID":
                    Ditem.Lieferid = reader.ReadIntValue(index);
                    return true;
                case "RABATT":
                    Ditem.Rabatt = reader.ReadFloatValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
