/*
 * Wraps a DiAdressbuch data item in a RecordId entity. The item is created lazily, the constructor
 * seeds start values, and each typed property reads from the item and writes through SetPropValue.
 * LoadProperty fills the item straight from an IDataReader, one column per call. Id and GetData<T>
 * also go through the same item, so every value of the entity lives in one DiAdressbuch object.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EAdressbuch : RecordId
    {
        /// <summary>
        /// The first access creates the item through CreateDataItem and caches it in ditem. Because
        /// the constructor touches Ditem, the item is in place once construction ends.
        /// </summary>
        public DiAdressbuch Ditem => ditem ?? (ditem = CreateDataItem() as DiAdressbuch);
        private DiAdressbuch ditem;
        protected override DiBase CreateDataItem() { return new DiAdressbuch(); }
        /// <summary>
        /// Casts the item with as, so asking for a T that the item cannot be converted to gives
        /// null instead of an exception.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EAdressbuch()
        {
            // Bezeichnung is set to null and Person, Personhistoryid and Verwendung start at 0
            // rather than null. Aktiviert starts at false, while Eintragstyp and Lastchangeid are
            // not set here and keep their defaults.
            Ditem.Bezeichnung = null;
            Ditem.Person = 0;
            Ditem.Personhistoryid = 0;
            Ditem.Verwendung = 0;
            Ditem.Aktiviert = false;
        }


        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            // Each setter stores whatever SetPropValue returns. It passes SetPropValue the
            // property's own name as a literal, the current item value and the new one, so a
            // renamed property needs its literal changed too.
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public string Eintragstyp
        {
            get => Ditem.Eintragstyp;
            set => Ditem.Eintragstyp = SetPropValue("Eintragstyp", Ditem.Eintragstyp, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public int? Personhistoryid
        {
            get => Ditem.Personhistoryid;
            set => Ditem.Personhistoryid = SetPropValue("Personhistoryid", Ditem.Personhistoryid, value, true);
        }

        public int? Verwendung
        {
            get => Ditem.Verwendung;
            set => Ditem.Verwendung = SetPropValue("Verwendung", Ditem.Verwendung, value, true);
        }

        public bool Aktiviert
        {
            get => Ditem.Aktiviert;
            set => Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Compares the name that CheckPrefix returns against upper-case column names in a
            // case-sensitive string switch. A match writes the reader value straight into the
            // item, bypassing SetPropValue, and returns true.
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "PERSON":
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "EINTRAGSTYP":
                    Ditem.Eintragstyp = reader.ReadStringValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "PERSONHISTORYID":
                    Ditem.Personhistoryid = reader.ReadIntValue(index);
                    return true;
                case "VERWENDUNG":
                    Ditem.Verwendung = reader.ReadIntValue(index);
                    return true;
                case "AKTIVIERT":
                    Ditem.Aktiviert = reader.ReadBoolValue(index);
                    return true;
                // Any other name goes to RecordId's LoadProperty, and its result is returned
                // unchanged.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
