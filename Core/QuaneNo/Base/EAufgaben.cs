/*
 * Maps a row of scheduled tasks to a plain data object and wraps it in a record with typed access,
 * loading and date checks. DiAufgaben holds one auto-property per column, each marked with
 * DbProperty. EAufgaben creates one DiAufgaben on first use and routes every accessor through it.
 * LoadProperty fills it from a reader by upper-case column name. InternalCheckValue rejects the
 * five date columns before 1940.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiAufgaben : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Objekt{ get; set; }
        [DbProperty] public string Mitarbeiter{ get; set; }
        [DbProperty] public DateTime? Datum{ get; set; }
        [DbProperty] public string Bezeichnung{ get; set; }
        [DbProperty] public string Text{ get; set; }
        [DbProperty] public short? Periode{ get; set; }
        [DbProperty] public short? Termintyp{ get; set; }
        [DbProperty] public int? Parteiid{ get; set; }
        [DbProperty] public int? Referenzid{ get; set; }
        [DbProperty] public string Referenz{ get; set; }
        [DbProperty] public DateTime? Letztedurchfuehrung{ get; set; }
        [DbProperty] public DateTime? Naechstertermin{ get; set; }
        [DbProperty] public DateTime? Faelligbis{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public DateTime? Basisdatum{ get; set; }
        /// <summary>
        /// Only this column is marked ReadOnly, and its record property has no setter.
        /// </summary>
        [DbProperty(ReadOnly = true)] public string Abgeschlossen{ get; set; }
        [DbProperty] public string Stringfeld{ get; set; }
    }


    public partial class EAufgaben : RecordId
    {
        /// <summary>
        /// Lazily creates and caches the one data item shared by all accessors, the constructor and
        /// LoadProperty.
        /// </summary>
        public DiAufgaben Ditem => ditem ?? (ditem = CreateDataItem() as DiAufgaben);
        private DiAufgaben ditem;
        protected override DiBase CreateDataItem() { return new DiAufgaben(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EAufgaben()
        {
            // Only Periode and Termintyp get 0, written straight to the data item. All other
            // columns, including every date, start as null.
            Ditem.Periode = 0;
            Ditem.Termintyp = 0;
        }


        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        /// <summary>
        /// Under the name DATUM, InternalCheckValue rejects a non-null date before the year 1940.
        /// </summary>
        public DateTime? Datum
        {
            get => Ditem.Datum;
            set => Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true);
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

        public short? Periode
        {
            get => Ditem.Periode;
            set => Ditem.Periode = SetPropValue("Periode", Ditem.Periode, value, true);
        }

        public short? Termintyp
        {
            get => Ditem.Termintyp;
            set => Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public int? Referenzid
        {
            get => Ditem.Referenzid;
            set => Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true);
        }

        public string Referenz
        {
            get => Ditem.Referenz;
            set => Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value, true);
        }

        public DateTime? Letztedurchfuehrung
        {
            get => Ditem.Letztedurchfuehrung;
            set => Ditem.Letztedurchfuehrung = SetPropValue("Letztedurchfuehrung", Ditem.Letztedurchfuehrung, value, true);
        }

        public DateTime? Naechstertermin
        {
            get => Ditem.Naechstertermin;
            set => Ditem.Naechstertermin = SetPropValue("Naechstertermin", Ditem.Naechstertermin, value, true);
        }

        public DateTime? Faelligbis
        {
            get => Ditem.Faelligbis;
            set => Ditem.Faelligbis = SetPropValue("Faelligbis", Ditem.Faelligbis, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public DateTime? Basisdatum
        {
            get => Ditem.Basisdatum;
            set => Ditem.Basisdatum = SetPropValue("Basisdatum", Ditem.Basisdatum, value, true);
        }

        /// <summary>
        /// With no setter, code using the record cannot change this value. It is filled only when
        /// LoadProperty copies the ABGESCHLOSSEN column into the data item.
        /// </summary>
        public string Abgeschlossen
        {
            get => Ditem.Abgeschlossen;
        }

        public string Stringfeld
        {
            get => Ditem.Stringfeld;
            set => Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
        }


        /// <summary>
        /// Copies one column of the current reader row into the data item, matched on the label
        /// CheckPrefix(propName) yields. It returns true when handled here, or else the result of
        /// base.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "DATUM":
                    // The five date columns use TryGetDateTime, unlike the other columns' Read
                    // methods.
                    Ditem.Datum = reader.TryGetDateTime(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "PERIODE":
                    Ditem.Periode = reader.ReadShortValue(index);
                    return true;
                case "TERMINTYP":
                    Ditem.Termintyp = reader.ReadShortValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "REFERENZID":
                    Ditem.Referenzid = reader.ReadIntValue(index);
                    return true;
                case "REFERENZ":
                    Ditem.Referenz = reader.ReadStringValue(index);
                    return true;
                case "LETZTEDURCHFUEHRUNG":
                    Ditem.Letztedurchfuehrung = reader.TryGetDateTime(index);
                    return true;
                case "NAECHSTERTERMIN":
                    Ditem.Naechstertermin = reader.TryGetDateTime(index);
                    return true;
                case "FAELLIGBIS":
                    Ditem.Faelligbis = reader.TryGetDateTime(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "BASISDATUM":
                    Ditem.Basisdatum = reader.TryGetDateTime(index);
                    return true;
                case "ABGESCHLOSSEN":
                    // The one way this record sets Abgeschlossen, since its property is get-only.
                    Ditem.Abgeschlossen = reader.ReadStringValue(index);
                    return true;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Checks a proposed value by column name and returns false instead of throwing when
        /// conversion fails. Null is accepted for every name, and names without a rule here go to
        /// the base class.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    // For example, a Datum in 1939 is rejected and 1940-01-01 is accepted. A
                    // string that Convert.ToDateTime cannot parse throws and so ends as false. The
                    // four date cases below apply the same rule to their own columns.
                    case "DATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "LETZTEDURCHFUEHRUNG":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "NAECHSTERTERMIN":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "FAELLIGBIS":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "BASISDATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // Text, id and number columns have no rule here and are decided by the base class.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
