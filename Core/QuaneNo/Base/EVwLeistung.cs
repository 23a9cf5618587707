/*
 * Holds one record's column values in a lazily created DiVwLeistung data item, with typed
 * properties acting as thin accessors over it. LoadProperty fills the item straight from a data
 * reader and picks a reader method per column type. Most setters send each change through the base
 * class's SetPropValue and store its result, but Sortfang and Sortfeuer have no setter and are
 * filled only by loading. InternalCheckValue adds value rules for a few named parameters, such as
 * year ranges and allowed flag letters, and hands every other name to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EVwLeistung : RecordId
    {
        /// <summary>
        /// The item is created on first use by CreateDataItem and cached, and the constructor's
        /// first statement triggers that creation. Overrides of CreateDataItem must keep returning
        /// a DiVwLeistung, or the as cast leaves Ditem null and every accessor fails on it.
        /// </summary>
        public DiVwLeistung Ditem => ditem ?? (ditem = CreateDataItem() as DiVwLeistung);
        private DiVwLeistung ditem;
        protected override DiBase CreateDataItem() { return new DiVwLeistung(); }
        /// <summary>
        /// Callers get null rather than an exception when T does not match the data item's type.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The id is read from and written to the data item itself, alongside the loaded columns.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EVwLeistung()
        {
            // Starting values are written straight into the data item and skip SetPropValue, along
            // with whatever that call does for a change. Sixteen fields are set here; the rest,
            // such as Mitarbeiter, Route or Letztekehrung, keep the data item's own defaults.
            Ditem.Kbid = 0;
            // Jahr and Jahrnext start at 0, which is outside the 1800 to 2200 range that
            // InternalCheckValue accepts for those names. These direct writes are not passed to
            // that check here.
            Ditem.Jahr = 0;
            Ditem.Tarif = null;
            Ditem.Kehrung = null;
            // Aktiviert and Geloescht are plain bool, so unlike the nullable fields they have no
            // null state and start at false.
            Ditem.Aktiviert = false;
            Ditem.Objekt = null;
            Ditem.Kunde = null;
            Ditem.Jahresmodus = 0;
            Ditem.Jahrnext = 0;
            Ditem.Jahresplankehrung = null;
            Ditem.Kehrungplan = null;
            Ditem.Lfdnr = 0;
            Ditem.Stk = 0;
            Ditem.Gm = 0;
            Ditem.Geloescht = false;
            Ditem.Abrkehrung = 0;
        }


        /// <summary>
        /// As with every settable property here, the name passed to SetPropValue is a string
        /// literal and has to follow any rename of the property.
        /// </summary>
        public int? Kbid
        {
            get => Ditem.Kbid;
            set => Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value, true);
        }

        /// <summary>
        /// Jahr is a short, and InternalCheckValue accepts it only between 1800 and 2200 inclusive.
        /// </summary>
        public short? Jahr
        {
            get => Ditem.Jahr;
            set => Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
        }

        public string Tarif
        {
            get => Ditem.Tarif;
            set => Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true);
        }

        public string Kehrung
        {
            get => Ditem.Kehrung;
            set => Ditem.Kehrung = SetPropValue("Kehrung", Ditem.Kehrung, value, true);
        }

        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        public string Plantag
        {
            get => Ditem.Plantag;
            set => Ditem.Plantag = SetPropValue("Plantag", Ditem.Plantag, value, true);
        }

        public string Kehrtag
        {
            get => Ditem.Kehrtag;
            set => Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value, true);
        }

        public string Versuche
        {
            get => Ditem.Versuche;
            set => Ditem.Versuche = SetPropValue("Versuche", Ditem.Versuche, value, true);
        }

        public bool Aktiviert
        {
            get => Ditem.Aktiviert;
            set => Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value, true);
        }

        public string Kehrinfo
        {
            get => Ditem.Kehrinfo;
            set => Ditem.Kehrinfo = SetPropValue("Kehrinfo", Ditem.Kehrinfo, value, true);
        }

        public int? Route
        {
            get => Ditem.Route;
            set => Ditem.Route = SetPropValue("Route", Ditem.Route, value, true);
        }

        public string Planmitarbeiter
        {
            get => Ditem.Planmitarbeiter;
            set => Ditem.Planmitarbeiter = SetPropValue("Planmitarbeiter", Ditem.Planmitarbeiter, value, true);
        }

        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public string Rauchfang
        {
            get => Ditem.Rauchfang;
            set => Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value, true);
        }

        public string Feuerstaette
        {
            get => Ditem.Feuerstaette;
            set => Ditem.Feuerstaette = SetPropValue("Feuerstaette", Ditem.Feuerstaette, value, true);
        }

        public string Tarifplan
        {
            get => Ditem.Tarifplan;
            set => Ditem.Tarifplan = SetPropValue("Tarifplan", Ditem.Tarifplan, value, true);
        }

        public string Kunde
        {
            get => Ditem.Kunde;
            set => Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true);
        }

        /// <summary>
        /// InternalCheckValue accepts Jahresmodus only from 0 to 30 inclusive.
        /// </summary>
        public short? Jahresmodus
        {
            get => Ditem.Jahresmodus;
            set => Ditem.Jahresmodus = SetPropValue("Jahresmodus", Ditem.Jahresmodus, value, true);
        }

        public short? Jahrnext
        {
            get => Ditem.Jahrnext;
            set => Ditem.Jahrnext = SetPropValue("Jahrnext", Ditem.Jahrnext, value, true);
        }

        public string Jahresplankehrung
        {
            get => Ditem.Jahresplankehrung;
            set => Ditem.Jahresplankehrung = SetPropValue("Jahresplankehrung", Ditem.Jahresplankehrung, value, true);
        }

        public string Kehrungplan
        {
            get => Ditem.Kehrungplan;
            set => Ditem.Kehrungplan = SetPropValue("Kehrungplan", Ditem.Kehrungplan, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public short? Lfdnr
        {
            get => Ditem.Lfdnr;
            set => Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value, true);
        }

        public string Erschwernis
        {
            get => Ditem.Erschwernis;
            set => Ditem.Erschwernis = SetPropValue("Erschwernis", Ditem.Erschwernis, value, true);
        }

        public string Brennstoff
        {
            get => Ditem.Brennstoff;
            set => Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value, true);
        }

        public string Text
        {
            get => Ditem.Text;
            set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
        }

        /// <summary>
        /// Stk, Gm, Zuschlag and Gebzuschlag are float and load with ReadFloatValue, while
        /// Pauschale alone is double and loads with ReadDoubleValue.
        /// </summary>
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

        public double? Pauschale
        {
            get => Ditem.Pauschale;
            set => Ditem.Pauschale = SetPropValue("Pauschale", Ditem.Pauschale, value, true);
        }

        public float? Zuschlag
        {
            get => Ditem.Zuschlag;
            set => Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value, true);
        }

        public float? Gebzuschlag
        {
            get => Ditem.Gebzuschlag;
            set => Ditem.Gebzuschlag = SetPropValue("Gebzuschlag", Ditem.Gebzuschlag, value, true);
        }

        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        /// <summary>
        /// This property has only a getter, so Sortfang and Sortfeuer can be filled only by
        /// LoadProperty writing the data item.
        /// </summary>
        public string Sortfang
        {
            get => Ditem.Sortfang;
        }

        public string Sortfeuer
        {
            get => Ditem.Sortfeuer;
        }

        public bool Geloescht
        {
            get => Ditem.Geloescht;
            set => Ditem.Geloescht = SetPropValue("Geloescht", Ditem.Geloescht, value, true);
        }

        public string Rechnungstext
        {
            get => Ditem.Rechnungstext;
            set => Ditem.Rechnungstext = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value, true);
        }

        /// <summary>
        /// Extra is a string property, but InternalCheckValue also accepts any bool for it, besides
        /// the exact letters J, N and X.
        /// </summary>
        public string Extra
        {
            get => Ditem.Extra;
            set => Ditem.Extra = SetPropValue("Extra", Ditem.Extra, value, true);
        }

        /// <summary>
        /// This value loads with TryGetDateTime instead of one of the Read methods, and
        /// InternalCheckValue rejects any date before the year 1940.
        /// </summary>
        public DateTime? Letztekehrung
        {
            get => Ditem.Letztekehrung;
            set => Ditem.Letztekehrung = SetPropValue("Letztekehrung", Ditem.Letztekehrung, value, true);
        }

        public short? Abrkehrung
        {
            get => Ditem.Abrkehrung;
            set => Ditem.Abrkehrung = SetPropValue("Abrkehrung", Ditem.Abrkehrung, value, true);
        }

        public short? Abrextra
        {
            get => Ditem.Abrextra;
            set => Ditem.Abrextra = SetPropValue("Abrextra", Ditem.Abrextra, value, true);
        }

        public int? Abrstatus
        {
            get => Ditem.Abrstatus;
            set => Ditem.Abrstatus = SetPropValue("Abrstatus", Ditem.Abrstatus, value, true);
        }

        public string Gruppe
        {
            get => Ditem.Gruppe;
            set => Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value, true);
        }

        public string Kurztext
        {
            get => Ditem.Kurztext;
            set => Ditem.Kurztext = SetPropValue("Kurztext", Ditem.Kurztext, value, true);
        }

        public string Textfeld1
        {
            get => Ditem.Textfeld1;
            set => Ditem.Textfeld1 = SetPropValue("Textfeld1", Ditem.Textfeld1, value, true);
        }

        public string Textfeld2
        {
            get => Ditem.Textfeld2;
            set => Ditem.Textfeld2 = SetPropValue("Textfeld2", Ditem.Textfeld2, value, true);
        }

        public string Textfeld3
        {
            get => Ditem.Textfeld3;
            set => Ditem.Textfeld3 = SetPropValue("Textfeld3", Ditem.Textfeld3, value, true);
        }

        public string Zusatzinfo
        {
            get => Ditem.Zusatzinfo;
            set => Ditem.Zusatzinfo = SetPropValue("Zusatzinfo", Ditem.Zusatzinfo, value, true);
        }

        public string Anmerkung
        {
            get => Ditem.Anmerkung;
            set => Ditem.Anmerkung = SetPropValue("Anmerkung", Ditem.Anmerkung, value, true);
        }

        /// <summary>
        /// Verbergen follows the same J, N, X or bool rule as Extra in InternalCheckValue.
        /// </summary>
        public string Verbergen
        {
            get => Ditem.Verbergen;
            set => Ditem.Verbergen = SetPropValue("Verbergen", Ditem.Verbergen, value, true);
        }


        /// <summary>
        /// Maps one reader column onto the data item. The CheckPrefix result is matched against
        /// upper-case column names, and the value at index is read with the reader method for the
        /// property's type. It is then stored without SetPropValue, and true is returned.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KBID":
                    Ditem.Kbid = reader.ReadIntValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "TARIF":
                    Ditem.Tarif = reader.ReadStringValue(index);
                    return true;
                case "KEHRUNG":
                    Ditem.Kehrung = reader.ReadStringValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "PLANTAG":
                    Ditem.Plantag = reader.ReadStringValue(index);
                    return true;
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.ReadStringValue(index);
                    return true;
                case "VERSUCHE":
                    Ditem.Versuche = reader.ReadStringValue(index);
                    return true;
                case "AKTIVIERT":
                    Ditem.Aktiviert = reader.ReadBoolValue(index);
                    return true;
                case "KEHRINFO":
                    Ditem.Kehrinfo = reader.ReadStringValue(index);
                    return true;
                case "ROUTE":
                    Ditem.Route = reader.ReadIntValue(index);
                    return true;
                case "PLANMITARBEITER":
                    Ditem.Planmitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "RAUCHFANG":
                    Ditem.Rauchfang = reader.ReadStringValue(index);
                    return true;
                case "FEUERSTAETTE":
                    Ditem.Feuerstaette = reader.ReadStringValue(index);
                    return true;
                case "TARIFPLAN":
                    Ditem.Tarifplan = reader.ReadStringValue(index);
                    return true;
                case "KUNDE":
                    Ditem.Kunde = reader.ReadStringValue(index);
                    return true;
                case "JAHRESMODUS":
                    Ditem.Jahresmodus = reader.ReadShortValue(index);
                    return true;
                case "JAHRNEXT":
                    Ditem.Jahrnext = reader.ReadShortValue(index);
                    return true;
                case "JAHRESPLANKEHRUNG":
                    Ditem.Jahresplankehrung = reader.ReadStringValue(index);
                    return true;
                case "KEHRUNGPLAN":
                    Ditem.Kehrungplan = reader.ReadStringValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "LFDNR":
                    Ditem.Lfdnr = reader.ReadShortValue(index);
                    return true;
                case "ERSCHWERNIS":
                    Ditem.Erschwernis = reader.ReadStringValue(index);
                    return true;
                case "BRENNSTOFF":
                    Ditem.Brennstoff = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "STK":
                    Ditem.Stk = reader.ReadFloatValue(index);
                    return true;
                case "GM":
                    Ditem.Gm = reader.ReadFloatValue(index);
                    return true;
                case "PAUSCHALE":
                    Ditem.Pauschale = reader.ReadDoubleValue(index);
                    return true;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.ReadFloatValue(index);
                    return true;
                case "GEBZUSCHLAG":
                    Ditem.Gebzuschlag = reader.ReadFloatValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                // This is the only path that sets Sortfang and Sortfeuer, since their properties
                // have no setter.
                case "SORTFANG":
                    Ditem.Sortfang = reader.ReadStringValue(index);
                    return true;
                case "SORTFEUER":
                    Ditem.Sortfeuer = reader.ReadStringValue(index);
                    return true;
                case "GELOESCHT":
                    Ditem.Geloescht = reader.ReadBoolValue(index);
                    return true;
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.ReadStringValue(index);
                    return true;
                case "EXTRA":
                    Ditem.Extra = reader.ReadStringValue(index);
                    return true;
                case "LETZTEKEHRUNG":
                    Ditem.Letztekehrung = reader.TryGetDateTime(index);
                    return true;
                case "ABRKEHRUNG":
                    Ditem.Abrkehrung = reader.ReadShortValue(index);
                    return true;
                case "ABREXTRA":
                    Ditem.Abrextra = reader.ReadShortValue(index);
                    return true;
                case "ABRSTATUS":
                    Ditem.Abrstatus = reader.ReadIntValue(index);
                    return true;
                case "GRUPPE":
                    Ditem.Gruppe = reader.ReadStringValue(index);
                    return true;
                case "KURZTEXT":
                    Ditem.Kurztext = reader.ReadStringValue(index);
                    return true;
                case "TEXTFELD1":
                    Ditem.Textfeld1 = reader.ReadStringValue(index);
                    return true;
                case "TEXTFELD2":
                    Ditem.Textfeld2 = reader.ReadStringValue(index);
                    return true;
                case "TEXTFELD3":
                    Ditem.Textfeld3 = reader.ReadStringValue(index);
                    return true;
                case "ZUSATZINFO":
                    Ditem.Zusatzinfo = reader.ReadStringValue(index);
                    return true;
                case "ANMERKUNG":
                    Ditem.Anmerkung = reader.ReadStringValue(index);
                    return true;
                case "VERBERGEN":
                    Ditem.Verbergen = reader.ReadStringValue(index);
                    return true;
                // Unmatched names go to the base with the original propName, and its result tells
                // the caller whether the column was handled.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Answers whether a value is acceptable for the named parameter by returning true or false
        /// instead of throwing. Null always passes, a few names get their own rule, and all other
        /// names go to the base class. Any exception from converting or parsing is turned into
        /// false by the catch.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                // Unlike LoadProperty, which uses CheckPrefix, this method normalizes names only
                // with ToUpper, so "jahr" and "Jahr" both reach the JAHR case. A null paramName
                // with a non-null value throws here, and the catch turns that into false.
                switch (paramName.ToUpper())
                {
                    case "JAHR":  {
                        // Convert.ToInt16 throws for values beyond the short range, and the catch
                        // turns that into false. For example, 2024 passes, 1799 fails the range
                        // test, and 40000 overflows and also gives false. A fractional value is
                        // rounded first, so 2199.6 becomes 2200 and passes.
                        int x = Convert.ToInt16(value);
                        if ((x>=1800) && (x<=2200)) return true;
                        return false;
                    }
                    case "JAHRESMODUS":  {
                        // This uses the same short conversion with an allowed range of 0 to 30, so
                        // 30 passes while 31 and -1 fail.
                        int x = Convert.ToInt16(value);
                        if ((x>=0) && (x<=30)) return true;
                        return false;
                    }
                    case "JAHRNEXT":  {
                        // This is the same 1800 to 2200 check as for JAHR.
                        int x = Convert.ToInt16(value);
                        if ((x>=1800) && (x<=2200)) return true;
                        return false;
                    }
                    case "EXTRA":  {
                        // Any bool passes. Otherwise the value must equal J, N or X exactly, and
                        // this object-based Equals comparison is case-sensitive, so "j" or "Ja"
                        // gives false.
                        if (value is bool) return true;
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                    case "LETZTEKEHRUNG":  {
                        // Convert.ToDateTime parses strings with the current culture, and an
                        // unparsable one throws into the catch. For example, 1940-01-01 passes and
                        // 1939-12-31 fails.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "VERBERGEN":  {
                        // This is the same J, N, X or bool rule as for EXTRA.
                        if (value is bool) return true;
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                }
                // Only names without a case above reach this line, because every listed case
                // returns on its own.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
