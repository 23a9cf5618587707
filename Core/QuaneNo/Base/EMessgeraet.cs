/*
 * Declares DiMessgeraet, a data item whose properties are marked as database columns, and
 * EMessgeraet, an entity that owns one such item. The entity's properties read from the item and
 * pass writes through SetPropValue, LoadProperty copies matching reader columns into it, and
 * InternalCheckValue vets candidate values by column name. The item is created on first use of
 * Ditem and is the single store behind all of these members, the record Id included.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiMessgeraet : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Zweck{ get; set; }
        [DbProperty] public string Name{ get; set; }
        [DbProperty] public string Pruefstelle{ get; set; }
        [DbProperty] public DateTime? Pruefdatum{ get; set; }
        [DbProperty] public int? Pruefer{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public string Konstanten{ get; set; }
        [DbProperty] public short? Nr{ get; set; }
        /// <summary>
        /// Only the bool column names an explicit database type; the other columns use DbProperty
        /// without arguments.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Aktiv{ get; set; }
        [DbProperty] public string Type{ get; set; }
        [DbProperty] public string Serno{ get; set; }
    }


    public partial class EMessgeraet : RecordId
    {
        /// <summary>
        /// Lazily creates the item through CreateDataItem and caches it, so the constructor's first
        /// line is what builds it.
        /// </summary>
        public DiMessgeraet Ditem => ditem ?? (ditem = CreateDataItem() as DiMessgeraet);
        private DiMessgeraet ditem;
        protected override DiBase CreateDataItem() { return new DiMessgeraet(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EMessgeraet()
        {
            // Defaults go straight onto the item without passing through SetPropValue. Pruefer and
            // Nr start at 0 and Pruefdatum starts as null, while Konstanten is not set here and
            // keeps the new item's value.
            Ditem.Zweck = null;
            Ditem.Name = null;
            Ditem.Pruefstelle = null;
            Ditem.Pruefdatum = null;
            Ditem.Pruefer = 0;
            Ditem.Lastchangeid = 0;
            Ditem.Nr = 0;
            Ditem.Aktiv = false;
            Ditem.Type = null;
            Ditem.Serno = null;
        }


        public string Zweck
        {
            get => Ditem.Zweck;
            // The stored value is whatever SetPropValue returns for the column name, old value,
            // new value and true.
            set => Ditem.Zweck = SetPropValue("Zweck", Ditem.Zweck, value, true);
        }

        public string Name
        {
            get => Ditem.Name;
            set => Ditem.Name = SetPropValue("Name", Ditem.Name, value, true);
        }

        public string Pruefstelle
        {
            get => Ditem.Pruefstelle;
            set => Ditem.Pruefstelle = SetPropValue("Pruefstelle", Ditem.Pruefstelle, value, true);
        }

        public DateTime? Pruefdatum
        {
            get => Ditem.Pruefdatum;
            set => Ditem.Pruefdatum = SetPropValue("Pruefdatum", Ditem.Pruefdatum, value, true);
        }

        public int? Pruefer
        {
            get => Ditem.Pruefer;
            set => Ditem.Pruefer = SetPropValue("Pruefer", Ditem.Pruefer, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Konstanten
        {
            get => Ditem.Konstanten;
            set => Ditem.Konstanten = SetPropValue("Konstanten", Ditem.Konstanten, value, true);
        }

        public short? Nr
        {
            get => Ditem.Nr;
            set => Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value, true);
        }

        public bool Aktiv
        {
            get => Ditem.Aktiv;
            set => Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value, true);
        }

        public string Type
        {
            get => Ditem.Type;
            set => Ditem.Type = SetPropValue("Type", Ditem.Type, value, true);
        }

        public string Serno
        {
            get => Ditem.Serno;
            set => Ditem.Serno = SetPropValue("Serno", Ditem.Serno, value, true);
        }


        /// <summary>
        /// Assigns the value at index to the item field whose upper-case name matches
        /// CheckPrefix(propName) and returns true. Unmatched names fall through to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "ZWECK":
                    Ditem.Zweck = reader.ReadStringValue(index);
                    return true;
                case "NAME":
                    Ditem.Name = reader.ReadStringValue(index);
                    return true;
                case "PRUEFSTELLE":
                    Ditem.Pruefstelle = reader.ReadStringValue(index);
                    return true;
                case "PRUEFDATUM":
                    // The date column is the only one read with TryGetDateTime; its result goes
                    // straight into the nullable Pruefdatum.
                    Ditem.Pruefdatum = reader.TryGetDateTime(index);
                    return true;
                case "PRUEFER":
                    Ditem.Pruefer = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "KONSTANTEN":
                    Ditem.Konstanten = reader.ReadStringValue(index);
                    return true;
                case "NR":
                    Ditem.Nr = reader.ReadShortValue(index);
                    return true;
                case "AKTIV":
                    Ditem.Aktiv = reader.ReadBoolValue(index);
                    return true;
                case "TYPE":
                    Ditem.Type = reader.ReadStringValue(index);
                    return true;
                case "SERNO":
                    Ditem.Serno = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Judges whether value is acceptable for the named column. Null is accepted, PRUEFDATUM
        /// needs a date in 1940 or later, and every other column is left to the base check. Any
        /// exception, whether from a failed conversion or from the base check, is caught and turned
        /// into false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null is accepted before paramName is touched, so a null value passes for every
                // column.
                if (value == null) return true;
                // Upper-casing the name lets "Pruefdatum" and "PRUEFDATUM" reach the same case.
                switch (paramName.ToUpper())
                {
                    case "PRUEFDATUM":  {
                        // Convert.ToDateTime takes a DateTime or parses a string using the current
                        // culture. A date of 31 December 1939 gives year 1939 and is rejected, 1
                        // January 1940 passes, and a string that cannot be parsed throws and ends
                        // as false in the catch.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
