/*
 * Declares DiMitarbeiter, a data item of database-mapped columns, and EMitarbeiter, an entity
 * holding one such item in the lazily created Ditem. Reads come straight from the item, writes go
 * through SetPropValue, and LoadProperty copies reader columns into it by upper-case column name.
 * InternalCheckValue accepts null and applies range rules to three columns: both dates must fall
 * in 1940 or later, and Wochenstunden must lie between 0 and 80. Every other column goes to the
 * base check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiMitarbeiter : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Bezeichnung{ get; set; }
        [DbProperty] public int? Person{ get; set; }
        [DbProperty] public DateTime? Gebdatum{ get; set; }
        [DbProperty] public short? Soznr{ get; set; }
        [DbProperty] public DateTime? Einstelldatum{ get; set; }
        [DbProperty] public int? Anstellungstyp{ get; set; }
        [DbProperty] public short? Wochenstunden{ get; set; }
        /// <summary>
        /// Gehalt is the only floating-point column and is loaded with ReadDoubleValue.
        /// </summary>
        [DbProperty] public double? Gehalt{ get; set; }
        [DbProperty] public int? Pruefer{ get; set; }
        [DbProperty] public int? Erloeskonto{ get; set; }
        [DbProperty] public int? Kassakonto{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public int? Farbe{ get; set; }
        /// <summary>
        /// Only the bool column passes an explicit database type to DbProperty.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Aktiv{ get; set; }
        [DbProperty] public int? Personhistoryid{ get; set; }
    }


    public partial class EMitarbeiter : RecordId
    {
        /// <summary>
        /// Built on first access through CreateDataItem and then reused, so every member works on
        /// the same DiMitarbeiter.
        /// </summary>
        public DiMitarbeiter Ditem => ditem ?? (ditem = CreateDataItem() as DiMitarbeiter);
        private DiMitarbeiter ditem;
        protected override DiBase CreateDataItem() { return new DiMitarbeiter(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EMitarbeiter()
        {
            // Only these five fields get defaults, assigned directly without SetPropValue. Both
            // dates, Soznr, Gehalt and the remaining int columns keep whatever a new DiMitarbeiter
            // holds.
            Ditem.Bezeichnung = null;
            Ditem.Person = 0;
            // A default of 0 for Wochenstunden sits inside the 0 to 80 range that
            // InternalCheckValue enforces.
            Ditem.Wochenstunden = 0;
            Ditem.Aktiv = false;
            Ditem.Personhistoryid = 0;
        }


        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            // SetPropValue receives the column name, the current item value, the new value and
            // true, and its return value is what gets stored.
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public DateTime? Gebdatum
        {
            get => Ditem.Gebdatum;
            set => Ditem.Gebdatum = SetPropValue("Gebdatum", Ditem.Gebdatum, value, true);
        }

        public short? Soznr
        {
            get => Ditem.Soznr;
            set => Ditem.Soznr = SetPropValue("Soznr", Ditem.Soznr, value, true);
        }

        public DateTime? Einstelldatum
        {
            get => Ditem.Einstelldatum;
            set => Ditem.Einstelldatum = SetPropValue("Einstelldatum", Ditem.Einstelldatum, value, true);
        }

        public int? Anstellungstyp
        {
            get => Ditem.Anstellungstyp;
            set => Ditem.Anstellungstyp = SetPropValue("Anstellungstyp", Ditem.Anstellungstyp, value, true);
        }

        public short? Wochenstunden
        {
            get => Ditem.Wochenstunden;
            set => Ditem.Wochenstunden = SetPropValue("Wochenstunden", Ditem.Wochenstunden, value, true);
        }

        public double? Gehalt
        {
            get => Ditem.Gehalt;
            set => Ditem.Gehalt = SetPropValue("Gehalt", Ditem.Gehalt, value, true);
        }

        public int? Pruefer
        {
            get => Ditem.Pruefer;
            set => Ditem.Pruefer = SetPropValue("Pruefer", Ditem.Pruefer, value, true);
        }

        public int? Erloeskonto
        {
            get => Ditem.Erloeskonto;
            set => Ditem.Erloeskonto = SetPropValue("Erloeskonto", Ditem.Erloeskonto, value, true);
        }

        public int? Kassakonto
        {
            get => Ditem.Kassakonto;
            set => Ditem.Kassakonto = SetPropValue("Kassakonto", Ditem.Kassakonto, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public int? Farbe
        {
            get => Ditem.Farbe;
            set => Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value, true);
        }

        public bool Aktiv
        {
            get => Ditem.Aktiv;
            set => Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value, true);
        }

        public int? Personhistoryid
        {
            get => Ditem.Personhistoryid;
            set => Ditem.Personhistoryid = SetPropValue("Personhistoryid", Ditem.Personhistoryid, value, true);
        }


        /// <summary>
        /// Matches CheckPrefix(propName) against the upper-case column names and reads the value at
        /// index with the method for the field's type. It returns true when the column belongs to
        /// this item; otherwise the base class decides.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "PERSON":
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "GEBDATUM":
                    // Both date columns are read with TryGetDateTime, unlike the Read…Value calls
                    // used for the other columns.
                    Ditem.Gebdatum = reader.TryGetDateTime(index);
                    return true;
                case "SOZNR":
                    Ditem.Soznr = reader.ReadShortValue(index);
                    return true;
                case "EINSTELLDATUM":
                    Ditem.Einstelldatum = reader.TryGetDateTime(index);
                    return true;
                case "ANSTELLUNGSTYP":
                    Ditem.Anstellungstyp = reader.ReadIntValue(index);
                    return true;
                case "WOCHENSTUNDEN":
                    Ditem.Wochenstunden = reader.ReadShortValue(index);
                    return true;
                case "GEHALT":
                    Ditem.Gehalt = reader.ReadDoubleValue(index);
                    return true;
                case "PRUEFER":
                    Ditem.Pruefer = reader.ReadIntValue(index);
                    return true;
                case "ERLOESKONTO":
                    Ditem.Erloeskonto = reader.ReadIntValue(index);
                    return true;
                case "KASSAKONTO":
                    Ditem.Kassakonto = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "FARBE":
                    Ditem.Farbe = reader.ReadIntValue(index);
                    return true;
                case "AKTIV":
                    Ditem.Aktiv = reader.ReadBoolValue(index);
                    return true;
                case "PERSONHISTORYID":
                    Ditem.Personhistoryid = reader.ReadIntValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Checks a candidate value by column name. Null passes, GEBDATUM and EINSTELLDATUM need a
        /// year of 1940 or later, WOCHENSTUNDEN must convert to a short between 0 and 80, and
        /// anything else goes to the base check. All exceptions are caught and yield false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Returning here means a null value is accepted for every column, including the
                // range-checked ones.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "GEBDATUM":  {
                        var x = Convert.ToDateTime(value);
                        // A value in 1939 is rejected and any date from 1 January 1940 on is
                        // accepted; a string that does not parse throws and becomes false.
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "EINSTELLDATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "WOCHENSTUNDEN":  {
                        // Convert.ToInt16 also converts strings and other numbers, so "40" passes.
                        // The value 40000 does not fit in a short, throws OverflowException, and
                        // ends as false in the catch.
                        var x = Convert.ToInt16(value);
                        // The bounds are inclusive: 0 and 80 pass, while -1 and 81 are rejected.
                        if (x>=0 && x<=80) return true;
                        return false;
                    }
                }
                // Names outside the three cases above, for example BEZEICHNUNG, are judged by
                // RecordId's InternalCheckValue.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
