/*
 * Declares DiNotiz, a data item of database-mapped columns including a byte-array column, and
 * ENotiz, an entity that owns one such item in the lazily created Ditem. The properties read from
 * the item and route writes through SetPropValue, and LoadProperty copies reader columns into the
 * item by upper-case name. InternalCheckValue accepts null, requires both dates to fall in 1940 or
 * later, and limits MOBILE to a bool or one of three exact strings. Other columns go to the base
 * check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiNotiz : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public int? Datensatz{ get; set; }
        [DbProperty] public string Inhalt{ get; set; }
        /// <summary>
        /// The byte-array column is the only one loaded with ReadBlobValue.
        /// </summary>
        [DbProperty] public byte[] Bild{ get; set; }
        [DbProperty] public int? Tabelle{ get; set; }
        [DbProperty] public string Objekt{ get; set; }
        [DbProperty] public DateTime? Erstelldatum{ get; set; }
        [DbProperty] public DateTime? Warndatum{ get; set; }
        [DbProperty] public int? Typ{ get; set; }
        /// <summary>
        /// Only the bool column names an explicit database type; Mobile, though flag-like, is
        /// declared as a string.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Quittiert{ get; set; }
        [DbProperty] public string Zustaendig{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public string Mobile{ get; set; }
    }


    public partial class ENotiz : RecordId
    {
        /// <summary>
        /// First access creates the item through CreateDataItem; later accesses return the cached
        /// instance.
        /// </summary>
        public DiNotiz Ditem => ditem ?? (ditem = CreateDataItem() as DiNotiz);
        private DiNotiz ditem;
        protected override DiBase CreateDataItem() { return new DiNotiz(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public ENotiz()
        {
            // Only Datensatz, Tabelle, Typ and Quittiert get defaults, assigned directly without
            // SetPropValue. The strings, dates, Bild, Lastchangeid and Mobile keep whatever a new
            // DiNotiz holds.
            Ditem.Datensatz = 0;
            Ditem.Tabelle = 0;
            Ditem.Typ = 0;
            Ditem.Quittiert = false;
        }


        public int? Datensatz
        {
            get => Ditem.Datensatz;
            set => Ditem.Datensatz = SetPropValue("Datensatz", Ditem.Datensatz, value, true);
        }

        public string Inhalt
        {
            get => Ditem.Inhalt;
            set => Ditem.Inhalt = SetPropValue("Inhalt", Ditem.Inhalt, value, true);
        }

        public byte[] Bild
        {
            get => Ditem.Bild;
            // SetPropValue receives the current and new array references, and the reference it
            // returns is stored on the item.
            set => Ditem.Bild = SetPropValue("Bild", Ditem.Bild, value, true);
        }

        public int? Tabelle
        {
            get => Ditem.Tabelle;
            set => Ditem.Tabelle = SetPropValue("Tabelle", Ditem.Tabelle, value, true);
        }

        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public DateTime? Erstelldatum
        {
            get => Ditem.Erstelldatum;
            set => Ditem.Erstelldatum = SetPropValue("Erstelldatum", Ditem.Erstelldatum, value, true);
        }

        public DateTime? Warndatum
        {
            get => Ditem.Warndatum;
            set => Ditem.Warndatum = SetPropValue("Warndatum", Ditem.Warndatum, value, true);
        }

        public int? Typ
        {
            get => Ditem.Typ;
            set => Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true);
        }

        public bool Quittiert
        {
            get => Ditem.Quittiert;
            set => Ditem.Quittiert = SetPropValue("Quittiert", Ditem.Quittiert, value, true);
        }

        public string Zustaendig
        {
            get => Ditem.Zustaendig;
            set => Ditem.Zustaendig = SetPropValue("Zustaendig", Ditem.Zustaendig, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Mobile
        {
            get => Ditem.Mobile;
            set => Ditem.Mobile = SetPropValue("Mobile", Ditem.Mobile, value, true);
        }


        /// <summary>
        /// Looks up CheckPrefix(propName) among the upper-case column names, reads the value at
        /// index with the method for the field's type, and returns true. Unknown names are handed
        /// to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "DATENSATZ":
                    Ditem.Datensatz = reader.ReadIntValue(index);
                    return true;
                case "INHALT":
                    Ditem.Inhalt = reader.ReadStringValue(index);
                    return true;
                case "BILD":
                    Ditem.Bild = reader.ReadBlobValue(index);
                    return true;
                case "TABELLE":
                    Ditem.Tabelle = reader.ReadIntValue(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "ERSTELLDATUM":
                    // Both date columns use TryGetDateTime and assign its result directly to the
                    // nullable fields.
                    Ditem.Erstelldatum = reader.TryGetDateTime(index);
                    return true;
                case "WARNDATUM":
                    Ditem.Warndatum = reader.TryGetDateTime(index);
                    return true;
                case "TYP":
                    Ditem.Typ = reader.ReadIntValue(index);
                    return true;
                case "QUITTIERT":
                    Ditem.Quittiert = reader.ReadBoolValue(index);
                    return true;
                case "ZUSTAENDIG":
                    Ditem.Zustaendig = reader.ReadStringValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "MOBILE":
                    Ditem.Mobile = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Validates a candidate value by column name. Null passes, ERSTELLDATUM and WARNDATUM need
        /// a year of 1940 or later, MOBILE needs a bool or one of three exact strings, and other
        /// names go to the base check. Any exception is caught and returns false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Because null returns here, a null Mobile or date is accepted without reaching
                // the checks below.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "ERSTELLDATUM":  {
                        var x = Convert.ToDateTime(value);
                        // A date in 1939 is rejected and one from 1 January 1940 on passes; a
                        // string that cannot be parsed throws and becomes false.
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "WARNDATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "MOBILE":  {
                        // A bool is accepted as is, even though the Mobile property itself holds a
                        // string.
                        if (value is bool) return true;
                        // With an object argument, string.Equals resolves to object.Equals, which
                        // compares string values case-sensitively. "J" passes, while "j", "JA" and
                        // the char 'J' fall through to false.
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                }
                // Names not handled above, for example INHALT or BILD, are judged by RecordId's
                // InternalCheckValue.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
