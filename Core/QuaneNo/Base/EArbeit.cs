/*
 * Maps a row of work-item data to a plain data object and wraps it in a record with typed access,
 * loading and a range check. DiArbeit holds one auto-property per column, each marked with
 * DbProperty. EArbeit creates a single DiArbeit on first use and reads and writes that one
 * instance everywhere. LoadProperty copies reader columns into it by their upper-case names.
 * InternalCheckValue limits Kehrmonat to 0..12, and every other name goes to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiArbeit : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public int? Auftragid{ get; set; }
        [DbProperty] public short? Lfdnr{ get; set; }
        [DbProperty] public short? Tariftyp{ get; set; }
        [DbProperty] public string Tarif{ get; set; }
        [DbProperty] public int? Kbid{ get; set; }
        [DbProperty] public short? Kehrmonat{ get; set; }
        /// <summary>
        /// It is the only non-nullable column here and the only one carrying the dbtBoolean type
        /// argument.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Extra{ get; set; }
        [DbProperty] public string Einheithl{ get; set; }
        [DbProperty] public string Bezeichnung{ get; set; }
        [DbProperty] public string Detailtext{ get; set; }
        [DbProperty] public string Rechnungstext{ get; set; }
        /// <summary>
        /// Stk, Gm, Anzahl and Zuschlag are single-precision float?, while the price columns below
        /// are double?. LoadProperty reads each with the matching reader method, so a changed type
        /// must be changed in both places.
        /// </summary>
        [DbProperty] public float? Stk{ get; set; }
        [DbProperty] public float? Gm{ get; set; }
        [DbProperty] public float? Anzahl{ get; set; }
        [DbProperty] public double? Hlpreis{ get; set; }
        [DbProperty] public double? Nlpreis{ get; set; }
        [DbProperty] public double? Ekpreis{ get; set; }
        [DbProperty] public double? Eknebenpreis{ get; set; }
        [DbProperty] public float? Zuschlag{ get; set; }
        [DbProperty] public string Kehrtag{ get; set; }
        [DbProperty] public string Mitarbeiter{ get; set; }
        [DbProperty] public int? Kontoname{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public short? Zeit{ get; set; }
    }


    public partial class EArbeit : RecordId
    {
        /// <summary>
        /// The data item is created on first access and cached, so the constructor, properties,
        /// LoadProperty and the id accessors share one DiArbeit. A null result from the as-cast
        /// would make the next access create another one.
        /// </summary>
        public DiArbeit Ditem => ditem ?? (ditem = CreateDataItem() as DiArbeit);
        private DiArbeit ditem;
        protected override DiBase CreateDataItem() { return new DiArbeit(); }
        /// <summary>
        /// Returns the shared data item, or null when T does not fit DiArbeit.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EArbeit()
        {
            // The defaults go straight into the data item, so SetPropValue is not called for them.
            // The numeric and price columns start at 0 and Extra at false. Tarif, Kbid, the text
            // columns, Kehrtag, Mitarbeiter, Lastchangeid and Zeit stay null.
            Ditem.Auftragid = 0;
            Ditem.Lfdnr = 0;
            Ditem.Tariftyp = 0;
            Ditem.Kehrmonat = 0;
            Ditem.Extra = false;
            Ditem.Stk = 0;
            Ditem.Gm = 0;
            Ditem.Anzahl = 0;
            Ditem.Hlpreis = 0;
            Ditem.Nlpreis = 0;
            Ditem.Ekpreis = 0;
            Ditem.Eknebenpreis = 0;
            Ditem.Zuschlag = 0;
            Ditem.Kontoname = 0;
        }


        /// <summary>
        /// Each setter stores the value SetPropValue returns for the name, the old value and the
        /// new value. The name upper-cased must equal the labels in LoadProperty and
        /// InternalCheckValue, e.g. "Kehrmonat" → "KEHRMONAT".
        /// </summary>
        public int? Auftragid
        {
            get => Ditem.Auftragid;
            set => Ditem.Auftragid = SetPropValue("Auftragid", Ditem.Auftragid, value, true);
        }

        public short? Lfdnr
        {
            get => Ditem.Lfdnr;
            set => Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value, true);
        }

        public short? Tariftyp
        {
            get => Ditem.Tariftyp;
            set => Ditem.Tariftyp = SetPropValue("Tariftyp", Ditem.Tariftyp, value, true);
        }

        public string Tarif
        {
            get => Ditem.Tarif;
            set => Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true);
        }

        public int? Kbid
        {
            get => Ditem.Kbid;
            set => Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value, true);
        }

        /// <summary>
        /// InternalCheckValue accepts only 0 to 12 for this name, nulls aside.
        /// </summary>
        public short? Kehrmonat
        {
            get => Ditem.Kehrmonat;
            set => Ditem.Kehrmonat = SetPropValue("Kehrmonat", Ditem.Kehrmonat, value, true);
        }

        public bool Extra
        {
            get => Ditem.Extra;
            set => Ditem.Extra = SetPropValue("Extra", Ditem.Extra, value, true);
        }

        public string Einheithl
        {
            get => Ditem.Einheithl;
            set => Ditem.Einheithl = SetPropValue("Einheithl", Ditem.Einheithl, value, true);
        }

        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        public string Detailtext
        {
            get => Ditem.Detailtext;
            set => Ditem.Detailtext = SetPropValue("Detailtext", Ditem.Detailtext, value, true);
        }

        public string Rechnungstext
        {
            get => Ditem.Rechnungstext;
            set => Ditem.Rechnungstext = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value, true);
        }

        public float? Stk
        {
            get => Ditem.Stk;
            set => Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value, true);
        }

        public float? Gm
        {
            get => Ditem.Gm;
            set => Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value, true);
        }

        public float? Anzahl
        {
            get => Ditem.Anzahl;
            set => Ditem.Anzahl = SetPropValue("Anzahl", Ditem.Anzahl, value, true);
        }

        public double? Hlpreis
        {
            get => Ditem.Hlpreis;
            set => Ditem.Hlpreis = SetPropValue("Hlpreis", Ditem.Hlpreis, value, true);
        }

        public double? Nlpreis
        {
            get => Ditem.Nlpreis;
            set => Ditem.Nlpreis = SetPropValue("Nlpreis", Ditem.Nlpreis, value, true);
        }

        public double? Ekpreis
        {
            get => Ditem.Ekpreis;
            set => Ditem.Ekpreis = SetPropValue("Ekpreis", Ditem.Ekpreis, value, true);
        }

        public double? Eknebenpreis
        {
            get => Ditem.Eknebenpreis;
            set => Ditem.Eknebenpreis = SetPropValue("Eknebenpreis", Ditem.Eknebenpreis, value, true);
        }

        public float? Zuschlag
        {
            get => Ditem.Zuschlag;
            set => Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value, true);
        }

        public string Kehrtag
        {
            get => Ditem.Kehrtag;
            set => Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value, true);
        }

        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        public int? Kontoname
        {
            get => Ditem.Kontoname;
            set => Ditem.Kontoname = SetPropValue("Kontoname", Ditem.Kontoname, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public short? Zeit
        {
            get => Ditem.Zeit;
            set => Ditem.Zeit = SetPropValue("Zeit", Ditem.Zeit, value, true);
        }


        /// <summary>
        /// Fills one column of the data item from the current reader row, matched on the label
        /// CheckPrefix(propName) yields. The value is written straight to the data item, bypassing
        /// SetPropValue. The method returns true when it handled the column, or the base class's
        /// answer otherwise.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "AUFTRAGID":
                    Ditem.Auftragid = reader.ReadIntValue(index);
                    return true;
                case "LFDNR":
                    Ditem.Lfdnr = reader.ReadShortValue(index);
                    return true;
                case "TARIFTYP":
                    Ditem.Tariftyp = reader.ReadShortValue(index);
                    return true;
                case "TARIF":
                    Ditem.Tarif = reader.ReadStringValue(index);
                    return true;
                case "KBID":
                    Ditem.Kbid = reader.ReadIntValue(index);
                    return true;
                case "KEHRMONAT":
                    Ditem.Kehrmonat = reader.ReadShortValue(index);
                    return true;
                case "EXTRA":
                    Ditem.Extra = reader.ReadBoolValue(index);
                    return true;
                case "EINHEITHL":
                    Ditem.Einheithl = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "DETAILTEXT":
                    Ditem.Detailtext = reader.ReadStringValue(index);
                    return true;
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.ReadStringValue(index);
                    return true;
                case "STK":
                    // Float columns use the float reader so the value fits the float? field.
                    Ditem.Stk = reader.ReadFloatValue(index);
                    return true;
                case "GM":
                    Ditem.Gm = reader.ReadFloatValue(index);
                    return true;
                case "ANZAHL":
                    Ditem.Anzahl = reader.ReadFloatValue(index);
                    return true;
                case "HLPREIS":
                    // Price columns use the double reader to keep double precision.
                    Ditem.Hlpreis = reader.ReadDoubleValue(index);
                    return true;
                case "NLPREIS":
                    Ditem.Nlpreis = reader.ReadDoubleValue(index);
                    return true;
                case "EKPREIS":
                    Ditem.Ekpreis = reader.ReadDoubleValue(index);
                    return true;
                case "EKNEBENPREIS":
                    Ditem.Eknebenpreis = reader.ReadDoubleValue(index);
                    return true;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.ReadFloatValue(index);
                    return true;
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.ReadStringValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "KONTONAME":
                    Ditem.Kontoname = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "ZEIT":
                    Ditem.Zeit = reader.ReadShortValue(index);
                    return true;
                // Names not listed, such as the id column, go to the base class.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Returns whether a value may be used for the named column. Any exception inside becomes
        /// false, so a caller gets a yes or no and never an error.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null is accepted for every name before any conversion.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "KEHRMONAT":  {
                        // Convert.ToInt16 rounds a fractional number to the nearest value, ties to
                        // even, so 12.4 → 12 is accepted and 12.6 → 13 is rejected. Input that
                        // cannot convert, such as "abc", throws and yields false.
                        int x = Convert.ToInt16(value);
                        // Both ends are inclusive, so 0 and 12 pass while -1 and 13 fail.
                        if ((x>=0) && (x<=12)) return true;
                        return false;
                    }
                }
                // Only Kehrmonat has a rule here; every other name is left to the base class.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
