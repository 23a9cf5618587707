/*
 * Declares DiAdresse, the [DbProperty] data item with a Strasse string, an Ort int? and four
 * further columns. It also declares EAdresse, a RecordId entity that owns one DiAdresse. The
 * entity creates its item lazily, exposes each column as a property that writes through
 * SetPropValue, and fills the item from an IDataReader in LoadProperty. Id and GetData<T> go
 * through the same item.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiAdresse : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Strasse{ get; set; }
        [DbProperty] public int? Ort{ get; set; }
        [DbProperty] public string Gebiet{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public int? Gemeindenr{ get; set; }
        [DbProperty] public int? Strassenkennziffer{ get; set; }
    }


    public partial class EAdresse : RecordId
    {
        /// <summary>
        /// Created by CreateDataItem on first read and then cached. The constructor reads it, so it
        /// is in place once construction is done.
        /// </summary>
        public DiAdresse Ditem => ditem ?? (ditem = CreateDataItem() as DiAdresse);
        private DiAdresse ditem;
        protected override DiBase CreateDataItem() { return new DiAdresse(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        /// <summary>
        /// The entity's Id is stored in the item's Id, so setting one changes the other.
        /// </summary>
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EAdresse()
        {
            // Only Strasse and Ort get explicit start values, and Ort starts at 0 rather than
            // null. Gebiet, Lastchangeid, Gemeindenr and Strassenkennziffer keep the default null.
            Ditem.Strasse = null;
            Ditem.Ort = 0;
        }


        public string Strasse
        {
            get => Ditem.Strasse;
            // Like every setter here, stores the value that SetPropValue returns for this
            // property's name literal, old value and new value.
            set => Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value, true);
        }

        public int? Ort
        {
            get => Ditem.Ort;
            // The ORT column that LoadProperty reads into this property has the same name as the
            // column that the query in TableFactoryAdressen joins to ORT.ID.
            set => Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value, true);
        }

        public string Gebiet
        {
            get => Ditem.Gebiet;
            set => Ditem.Gebiet = SetPropValue("Gebiet", Ditem.Gebiet, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public int? Gemeindenr
        {
            get => Ditem.Gemeindenr;
            set => Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value, true);
        }

        public int? Strassenkennziffer
        {
            get => Ditem.Strassenkennziffer;
            set => Ditem.Strassenkennziffer = SetPropValue("Strassenkennziffer", Ditem.Strassenkennziffer, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Matches the name from CheckPrefix case-sensitively against the upper-case column
            // names. A hit writes the reader value directly into the item, bypassing SetPropValue,
            // and returns true.
            switch (CheckPrefix(propName))
            {
                case "STRASSE":
                    Ditem.Strasse = reader.ReadStringValue(index);
                    return true;
                case "ORT":
                    Ditem.Ort = reader.ReadIntValue(index);
                    return true;
                case "GEBIET":
                    Ditem.Gebiet = reader.ReadStringValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "GEMEINDENR":
                    Ditem.Gemeindenr = reader.ReadIntValue(index);
                    return true;
                case "STRASSENKENNZIFFER":
                    Ditem.Strassenkennziffer = reader.ReadIntValue(index);
                    return true;
                // Names not listed fall back to RecordId's LoadProperty, whose result is returned
                // as is.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
