/*
 * Declares DiTermin, the data item whose DbProperty-marked fields are the stored columns of this
 * record, and ETermin, the record that wraps one such item. ETermin's typed properties read from
 * the item and write through SetPropValue. LoadProperty copies reader columns into the item
 * directly. InternalCheckValue answers whether a candidate value fits a named field. The item is
 * created on first use and also holds the id, so loading, editing and checking all work on the
 * same object.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiTermin : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public DateTime? Datum{ get; set; }
        [DbProperty] public string Objekt{ get; set; }
        /// <summary>
        /// Hk is a plain bool carrying dbtBoolean in its attribute, so unlike the nullable fields
        /// around it, it can never hold null and defaults to false.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Hk{ get; set; }
        [DbProperty] public string Mitarbeiter{ get; set; }
        /// <summary>
        /// Monat and Jahr are separate short columns beside Datum; nothing in this file ties them
        /// to Datum's month or year.
        /// </summary>
        [DbProperty] public short? Monat{ get; set; }
        [DbProperty] public string Stern{ get; set; }
        [DbProperty] public short? Termintyp{ get; set; }
        [DbProperty] public string Pflichttermin{ get; set; }
        [DbProperty] public string Bezeichnung{ get; set; }
        [DbProperty] public string Text{ get; set; }
        [DbProperty] public DateTime? Basisdatum{ get; set; }
        [DbProperty] public short? Periode{ get; set; }
        [DbProperty] public short? Zeit{ get; set; }
        [DbProperty] public int? Referenzid{ get; set; }
        [DbProperty] public short? Vonzeit{ get; set; }
        [DbProperty] public short? Biszeit{ get; set; }
        [DbProperty] public int? Erledigtid{ get; set; }
        [DbProperty] public short? Jahr{ get; set; }
        [DbProperty] public short? Dringlichkeit{ get; set; }
        [DbProperty] public int? Parteiid{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public string Stringfeld{ get; set; }
        [DbProperty] public int? Rechid{ get; set; }
        [DbProperty] public short? Reminder{ get; set; }
        [DbProperty] public string Rechstat{ get; set; }
        [DbProperty] public short? Archivid{ get; set; }
        [DbProperty] public int? Pdfid{ get; set; }
        [DbProperty] public string Referenz{ get; set; }
        [DbProperty] public int? Aufgabenid{ get; set; }
        [DbProperty] public DateTime? Datumalt{ get; set; }
        [DbProperty] public short? Druckzaehler{ get; set; }
    }


    public partial class ETermin : RecordId
    {
        /// <summary>
        /// Created on first access through CreateDataItem and cached, so all properties, the id
        /// accessors and GetData share one DiTermin.
        /// </summary>
        public DiTermin Ditem => ditem ?? (ditem = CreateDataItem() as DiTermin);
        private DiTermin ditem;
        /// <summary>
        /// Ditem casts this with as, so an override must keep returning a DiTermin or Ditem comes
        /// back null.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiTermin(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public ETermin()
        {
            // Datum starts null and Hk false, while Termintyp, Periode and Jahr start at 0 rather
            // than null; all five are written on the item directly, so SetPropValue is not called
            // for them here.
            Ditem.Datum = null;
            Ditem.Hk = false;
            Ditem.Termintyp = 0;
            Ditem.Periode = 0;
            Ditem.Jahr = 0;
        }


        /// <summary>
        /// Each property below reads the item's field and writes through SetPropValue with its own
        /// name as a string, storing what that call returns; renaming a property means changing
        /// that string too.
        /// </summary>
        public DateTime? Datum
        {
            get => Ditem.Datum;
            set => Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true);
        }

        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        /// <summary>
        /// Hk is the only non-nullable property in this record, so setting it can never carry null.
        /// </summary>
        public bool Hk
        {
            get => Ditem.Hk;
            set => Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value, true);
        }

        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        public short? Monat
        {
            get => Ditem.Monat;
            set => Ditem.Monat = SetPropValue("Monat", Ditem.Monat, value, true);
        }

        public string Stern
        {
            get => Ditem.Stern;
            set => Ditem.Stern = SetPropValue("Stern", Ditem.Stern, value, true);
        }

        public short? Termintyp
        {
            get => Ditem.Termintyp;
            set => Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value, true);
        }

        public string Pflichttermin
        {
            get => Ditem.Pflichttermin;
            set => Ditem.Pflichttermin = SetPropValue("Pflichttermin", Ditem.Pflichttermin, value, true);
        }

        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        public string Text
        {
            get => Ditem.Text;
            set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
        }

        public DateTime? Basisdatum
        {
            get => Ditem.Basisdatum;
            set => Ditem.Basisdatum = SetPropValue("Basisdatum", Ditem.Basisdatum, value, true);
        }

        public short? Periode
        {
            get => Ditem.Periode;
            set => Ditem.Periode = SetPropValue("Periode", Ditem.Periode, value, true);
        }

        public short? Zeit
        {
            get => Ditem.Zeit;
            set => Ditem.Zeit = SetPropValue("Zeit", Ditem.Zeit, value, true);
        }

        public int? Referenzid
        {
            get => Ditem.Referenzid;
            set => Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true);
        }

        public short? Vonzeit
        {
            get => Ditem.Vonzeit;
            set => Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value, true);
        }

        public short? Biszeit
        {
            get => Ditem.Biszeit;
            set => Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value, true);
        }

        public int? Erledigtid
        {
            get => Ditem.Erledigtid;
            set => Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value, true);
        }

        /// <summary>
        /// Jahr is a short? here, while InternalCheckValue accepts only 1800 to 2200 for it.
        /// </summary>
        public short? Jahr
        {
            get => Ditem.Jahr;
            set => Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
        }

        public short? Dringlichkeit
        {
            get => Ditem.Dringlichkeit;
            set => Ditem.Dringlichkeit = SetPropValue("Dringlichkeit", Ditem.Dringlichkeit, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Stringfeld
        {
            get => Ditem.Stringfeld;
            set => Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
        }

        public int? Rechid
        {
            get => Ditem.Rechid;
            set => Ditem.Rechid = SetPropValue("Rechid", Ditem.Rechid, value, true);
        }

        public short? Reminder
        {
            get => Ditem.Reminder;
            set => Ditem.Reminder = SetPropValue("Reminder", Ditem.Reminder, value, true);
        }

        public string Rechstat
        {
            get => Ditem.Rechstat;
            set => Ditem.Rechstat = SetPropValue("Rechstat", Ditem.Rechstat, value, true);
        }

        public short? Archivid
        {
            get => Ditem.Archivid;
            set => Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value, true);
        }

        public int? Pdfid
        {
            get => Ditem.Pdfid;
            set => Ditem.Pdfid = SetPropValue("Pdfid", Ditem.Pdfid, value, true);
        }

        public string Referenz
        {
            get => Ditem.Referenz;
            set => Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value, true);
        }

        public int? Aufgabenid
        {
            get => Ditem.Aufgabenid;
            set => Ditem.Aufgabenid = SetPropValue("Aufgabenid", Ditem.Aufgabenid, value, true);
        }

        public DateTime? Datumalt
        {
            get => Ditem.Datumalt;
            set => Ditem.Datumalt = SetPropValue("Datumalt", Ditem.Datumalt, value, true);
        }

        public short? Druckzaehler
        {
            get => Ditem.Druckzaehler;
            set => Ditem.Druckzaehler = SetPropValue("Druckzaehler", Ditem.Druckzaehler, value, true);
        }


        /// <summary>
        /// Copies the reader column at index into the matching item field when the name, after
        /// CheckPrefix, equals one of the upper-case labels, and returns true; values skip
        /// SetPropValue and InternalCheckValue alike.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "DATUM":
                    // Datum, Basisdatum and Datumalt are the only columns here read with
                    // TryGetDateTime instead of a Read...Value method.
                    Ditem.Datum = reader.TryGetDateTime(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "HK":
                    // Hk is read with ReadBoolValue into a non-nullable bool, matching its
                    // dbtBoolean column.
                    Ditem.Hk = reader.ReadBoolValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "MONAT":
                    Ditem.Monat = reader.ReadShortValue(index);
                    return true;
                case "STERN":
                    Ditem.Stern = reader.ReadStringValue(index);
                    return true;
                case "TERMINTYP":
                    Ditem.Termintyp = reader.ReadShortValue(index);
                    return true;
                case "PFLICHTTERMIN":
                    Ditem.Pflichttermin = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "BASISDATUM":
                    Ditem.Basisdatum = reader.TryGetDateTime(index);
                    return true;
                case "PERIODE":
                    Ditem.Periode = reader.ReadShortValue(index);
                    return true;
                case "ZEIT":
                    Ditem.Zeit = reader.ReadShortValue(index);
                    return true;
                case "REFERENZID":
                    Ditem.Referenzid = reader.ReadIntValue(index);
                    return true;
                case "VONZEIT":
                    Ditem.Vonzeit = reader.ReadShortValue(index);
                    return true;
                case "BISZEIT":
                    Ditem.Biszeit = reader.ReadShortValue(index);
                    return true;
                case "ERLEDIGTID":
                    Ditem.Erledigtid = reader.ReadIntValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "DRINGLICHKEIT":
                    Ditem.Dringlichkeit = reader.ReadShortValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.ReadStringValue(index);
                    return true;
                case "RECHID":
                    Ditem.Rechid = reader.ReadIntValue(index);
                    return true;
                case "REMINDER":
                    Ditem.Reminder = reader.ReadShortValue(index);
                    return true;
                case "RECHSTAT":
                    Ditem.Rechstat = reader.ReadStringValue(index);
                    return true;
                case "ARCHIVID":
                    Ditem.Archivid = reader.ReadShortValue(index);
                    return true;
                case "PDFID":
                    Ditem.Pdfid = reader.ReadIntValue(index);
                    return true;
                case "REFERENZ":
                    Ditem.Referenz = reader.ReadStringValue(index);
                    return true;
                case "AUFGABENID":
                    Ditem.Aufgabenid = reader.ReadIntValue(index);
                    return true;
                case "DATUMALT":
                    Ditem.Datumalt = reader.TryGetDateTime(index);
                    return true;
                case "DRUCKZAEHLER":
                    Ditem.Druckzaehler = reader.ReadShortValue(index);
                    return true;
                default:
                    // Columns not listed, the id among them, are handed to the base LoadProperty
                    // and its answer is returned.
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Returns whether value fits the field named paramName: null passes for every name, six
        /// names have their own checks, and the rest go to the base check. Any exception thrown by
        /// a conversion or by the base check is caught and turned into false, so a value that
        /// cannot be converted is rejected rather than thrown.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                // The name is upper-cased before matching, so "datum", "Datum" and "DATUM" all
                // reach the same case; a null paramName with a non-null value throws here and the
                // catch returns false.
                switch (paramName.ToUpper())
                {
                    // A date passes when its year is 1940 or later; Convert.ToDateTime first
                    // parses a string by the current culture, and a value it cannot convert, such
                    // as an int, throws and ends as false.
                    case "DATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    // Accepts any bool, or exactly "J", "N" or "X"; string.Equals with an object
                    // argument uses the value's own Equals, so the match is case-sensitive: "j" or
                    // "Ja" gives false, and so does the char 'J'.
                    case "STERN":  {
                        if (value is bool) return true;
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                    // Same rule as Stern: any bool, or one of "J", "N", "X" in exactly that case.
                    case "PFLICHTTERMIN":  {
                        if (value is bool) return true;
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                    case "BASISDATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    // The value is converted to a short first: 1800 and 2200 pass as inclusive
                    // bounds, 1799 and 2201 fail, 1799.6 rounds to 1800 and passes, and 40000
                    // overflows Convert.ToInt16 and is rejected through the catch.
                    case "JAHR":  {
                        int x = Convert.ToInt16(value);
                        if ((x>=1800) && (x<=2200)) return true;
                        return false;
                    }
                    // Same rule as Datum: the year must be 1940 or later.
                    case "DATUMALT":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // Only names without a case of their own reach the base check, since each of the
                // six cases returns before this line.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
