/*
 * Maps a row with a number, a text and two integer columns onto EGemeinde through a DiGemeinde
 * item created on first use of Ditem. LoadProperty fills the item from a data reader, the
 * properties read it directly and write it through SetPropValue, and IdGetter and IdSetter keep
 * the record's Id in the item.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiGemeinde : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public int? Nr{ get; set; }
        [DbProperty] public string Gemeinde{ get; set; }
        [DbProperty] public int? Person{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
    }


    public partial class EGemeinde : RecordId
    {
        public DiGemeinde Ditem => ditem ?? (ditem = CreateDataItem() as DiGemeinde);
        private DiGemeinde ditem;
        protected override DiBase CreateDataItem() { return new DiGemeinde(); }
        /// <summary>
        /// Returns the item when T is DiGemeinde or a type it derives from, such as DiId; for an
        /// unrelated T the as cast yields null.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EGemeinde()
        {
            // Only Nr is defaulted, to 0; Gemeinde, Person and Lastchangeid stay null on a new
            // record.
            Ditem.Nr = 0;
        }


        public int? Nr
        {
            get => Ditem.Nr;
            // Stores whatever SetPropValue returns for the name, the old value and the new value.
            set => Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value, true);
        }

        public string Gemeinde
        {
            get => Ditem.Gemeinde;
            set => Ditem.Gemeinde = SetPropValue("Gemeinde", Ditem.Gemeinde, value, true);
        }

        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "NR":
                    Ditem.Nr = reader.ReadIntValue(index);
                    return true;
                case "GEMEINDE":
                    Ditem.Gemeinde = reader.ReadStringValue(index);
                    return true;
                case "PERSON":
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                default:
                    // Unmatched names go to the base class, whose result is returned as is.
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
