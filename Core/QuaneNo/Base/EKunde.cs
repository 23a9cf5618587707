/*
 * Maps a wide row of texts, integer references, float and double amounts, short codes, flags and
 * one date onto EKunde through a DiKunde item created on first use of Ditem. Data comes in through
 * LoadProperty, which matches each upper-cased column name to a field and calls the reader method
 * for that field's type, and is changed through properties that read the item and write it via
 * SetPropValue. InternalCheckValue restricts two text fields to small sets of digit strings and
 * the date to years from 1940 on. ERKunde derives from EKunde without adding members, so it shares
 * all of this.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiKunde : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Nummer{ get; set; }
        [DbProperty] public int? Person{ get; set; }
        [DbProperty] public string Zahlungsart{ get; set; }
        [DbProperty] public double? Akonto{ get; set; }
        [DbProperty] public string Rechtext{ get; set; }
        /// <summary>
        /// Formularart and Verrechnungsart are short and load through ReadShortValue.
        /// </summary>
        [DbProperty] public short? Formularart{ get; set; }
        /// <summary>
        /// Only the bool fields pass a database type, dbtBoolean, to DbProperty; they are
        /// non-nullable, so a new record holds false even without the constructor's assignments.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Detailliert{ get; set; }
        [DbProperty] public int? Bank{ get; set; }
        [DbProperty] public string Mahntyp{ get; set; }
        /// <summary>
        /// Rabatt, Verzugszinsen and Skonto are float while Akonto, Mahnspesen and Saldo are
        /// double; LoadProperty reads each through the matching ReadFloatValue or ReadDoubleValue,
        /// so a type change here needs the reader call changed too.
        /// </summary>
        [DbProperty] public float? Rabatt{ get; set; }
        [DbProperty] public float? Verzugszinsen{ get; set; }
        [DbProperty] public double? Mahnspesen{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Druckrechnung{ get; set; }
        [DbProperty] public string Uidnr{ get; set; }
        [DbProperty] public DateTime? Mahnung{ get; set; }
        [DbProperty] public float? Skonto{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Ktmail{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Remail{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public string Suchcode{ get; set; }
        [DbProperty] public short? Verrechnungsart{ get; set; }
        [DbProperty] public int? Mandatid{ get; set; }
        [DbProperty] public double? Saldo{ get; set; }
        [DbProperty] public string Auftragsreferenz{ get; set; }
        [DbProperty] public string Emailsyntax{ get; set; }
        [DbProperty] public string Steuernr{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Erechnung{ get; set; }
    }


    public partial class EKunde : RecordId
    {
        /// <summary>
        /// Created on first read of Ditem; ERKunde inherits CreateDataItem, so its item is a
        /// DiKunde as well.
        /// </summary>
        public DiKunde Ditem => ditem ?? (ditem = CreateDataItem() as DiKunde);
        private DiKunde ditem;
        protected override DiBase CreateDataItem() { return new DiKunde(); }
        /// <summary>
        /// Hands out the item itself: GetData&lt;DiKunde&gt;() or GetData&lt;DiId&gt;() return it,
        /// while a T the item is not gives null through the as cast.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EKunde()
        {
            // Defaults go straight into the item without SetPropValue; Person and Saldo start at
            // 0, the listed text fields at null, and every DiKunde field declared above and not
            // named here keeps its null or false starting value.
            Ditem.Nummer = null;
            Ditem.Person = 0;
            // A null Zahlungsart passes InternalCheckValue, which accepts null before looking at
            // the name.
            Ditem.Zahlungsart = null;
            Ditem.Detailliert = false;
            Ditem.Mahntyp = null;
            Ditem.Druckrechnung = false;
            Ditem.Ktmail = false;
            Ditem.Remail = false;
            Ditem.Saldo = 0;
            Ditem.Erechnung = false;
        }


        /// <summary>
        /// Nummer starts null and has no rule of its own in InternalCheckValue, so any non-null
        /// text is left to the base check.
        /// </summary>
        public string Nummer
        {
            get => Ditem.Nummer;
            // Every setter in this class has this shape: it passes SetPropValue the property name,
            // the item's current value, the new value and true, and writes back whatever
            // SetPropValue returns.
            set => Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value, true);
        }

        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public string Zahlungsart
        {
            get => Ditem.Zahlungsart;
            // InternalCheckValue allows only the strings "0" to "5" under the ZAHLUNGSART name.
            set => Ditem.Zahlungsart = SetPropValue("Zahlungsart", Ditem.Zahlungsart, value, true);
        }

        public double? Akonto
        {
            get => Ditem.Akonto;
            set => Ditem.Akonto = SetPropValue("Akonto", Ditem.Akonto, value, true);
        }

        public string Rechtext
        {
            get => Ditem.Rechtext;
            set => Ditem.Rechtext = SetPropValue("Rechtext", Ditem.Rechtext, value, true);
        }

        public short? Formularart
        {
            get => Ditem.Formularart;
            set => Ditem.Formularart = SetPropValue("Formularart", Ditem.Formularart, value, true);
        }

        public bool Detailliert
        {
            get => Ditem.Detailliert;
            set => Ditem.Detailliert = SetPropValue("Detailliert", Ditem.Detailliert, value, true);
        }

        public int? Bank
        {
            get => Ditem.Bank;
            set => Ditem.Bank = SetPropValue("Bank", Ditem.Bank, value, true);
        }

        public string Mahntyp
        {
            get => Ditem.Mahntyp;
            // InternalCheckValue allows only the strings "0" to "3" under the MAHNTYP name.
            set => Ditem.Mahntyp = SetPropValue("Mahntyp", Ditem.Mahntyp, value, true);
        }

        public float? Rabatt
        {
            get => Ditem.Rabatt;
            set => Ditem.Rabatt = SetPropValue("Rabatt", Ditem.Rabatt, value, true);
        }

        public float? Verzugszinsen
        {
            get => Ditem.Verzugszinsen;
            set => Ditem.Verzugszinsen = SetPropValue("Verzugszinsen", Ditem.Verzugszinsen, value, true);
        }

        public double? Mahnspesen
        {
            get => Ditem.Mahnspesen;
            set => Ditem.Mahnspesen = SetPropValue("Mahnspesen", Ditem.Mahnspesen, value, true);
        }

        public bool Druckrechnung
        {
            get => Ditem.Druckrechnung;
            set => Ditem.Druckrechnung = SetPropValue("Druckrechnung", Ditem.Druckrechnung, value, true);
        }

        public string Uidnr
        {
            get => Ditem.Uidnr;
            set => Ditem.Uidnr = SetPropValue("Uidnr", Ditem.Uidnr, value, true);
        }

        public DateTime? Mahnung
        {
            get => Ditem.Mahnung;
            // Under the MAHNUNG name InternalCheckValue rejects dates before 1940.
            set => Ditem.Mahnung = SetPropValue("Mahnung", Ditem.Mahnung, value, true);
        }

        public float? Skonto
        {
            get => Ditem.Skonto;
            set => Ditem.Skonto = SetPropValue("Skonto", Ditem.Skonto, value, true);
        }

        public bool Ktmail
        {
            get => Ditem.Ktmail;
            set => Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value, true);
        }

        public bool Remail
        {
            get => Ditem.Remail;
            set => Ditem.Remail = SetPropValue("Remail", Ditem.Remail, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Suchcode
        {
            get => Ditem.Suchcode;
            set => Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value, true);
        }

        public short? Verrechnungsart
        {
            get => Ditem.Verrechnungsart;
            set => Ditem.Verrechnungsart = SetPropValue("Verrechnungsart", Ditem.Verrechnungsart, value, true);
        }

        public int? Mandatid
        {
            get => Ditem.Mandatid;
            set => Ditem.Mandatid = SetPropValue("Mandatid", Ditem.Mandatid, value, true);
        }

        public double? Saldo
        {
            get => Ditem.Saldo;
            // Saldo starts at 0 on a new record, unlike Akonto and Mahnspesen, which start null.
            set => Ditem.Saldo = SetPropValue("Saldo", Ditem.Saldo, value, true);
        }

        public string Auftragsreferenz
        {
            get => Ditem.Auftragsreferenz;
            set => Ditem.Auftragsreferenz = SetPropValue("Auftragsreferenz", Ditem.Auftragsreferenz, value, true);
        }

        public string Emailsyntax
        {
            get => Ditem.Emailsyntax;
            set => Ditem.Emailsyntax = SetPropValue("Emailsyntax", Ditem.Emailsyntax, value, true);
        }

        public string Steuernr
        {
            get => Ditem.Steuernr;
            set => Ditem.Steuernr = SetPropValue("Steuernr", Ditem.Steuernr, value, true);
        }

        public bool Erechnung
        {
            get => Ditem.Erechnung;
            set => Ditem.Erechnung = SetPropValue("Erechnung", Ditem.Erechnung, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Column names are matched after CheckPrefix against upper-case labels, and every
            // handled column returns true.
            switch (CheckPrefix(propName))
            {
                case "NUMMER":
                    Ditem.Nummer = reader.ReadStringValue(index);
                    return true;
                case "PERSON":
                    // Integer reference columns (PERSON, BANK, LASTCHANGEID, MANDATID) read
                    // through ReadIntValue into int? fields.
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "ZAHLUNGSART":
                    Ditem.Zahlungsart = reader.ReadStringValue(index);
                    return true;
                case "AKONTO":
                    Ditem.Akonto = reader.ReadDoubleValue(index);
                    return true;
                case "RECHTEXT":
                    Ditem.Rechtext = reader.ReadStringValue(index);
                    return true;
                case "FORMULARART":
                    Ditem.Formularart = reader.ReadShortValue(index);
                    return true;
                case "DETAILLIERT":
                    // Flag columns read through ReadBoolValue into non-nullable bools.
                    Ditem.Detailliert = reader.ReadBoolValue(index);
                    return true;
                case "BANK":
                    Ditem.Bank = reader.ReadIntValue(index);
                    return true;
                case "MAHNTYP":
                    Ditem.Mahntyp = reader.ReadStringValue(index);
                    return true;
                case "RABATT":
                    Ditem.Rabatt = reader.ReadFloatValue(index);
                    return true;
                case "VERZUGSZINSEN":
                    Ditem.Verzugszinsen = reader.ReadFloatValue(index);
                    return true;
                case "MAHNSPESEN":
                    Ditem.Mahnspesen = reader.ReadDoubleValue(index);
                    return true;
                case "DRUCKRECHNUNG":
                    Ditem.Druckrechnung = reader.ReadBoolValue(index);
                    return true;
                case "UIDNR":
                    Ditem.Uidnr = reader.ReadStringValue(index);
                    return true;
                case "MAHNUNG":
                    // The only date column, read with TryGetDateTime into a DateTime? field.
                    Ditem.Mahnung = reader.TryGetDateTime(index);
                    return true;
                case "SKONTO":
                    Ditem.Skonto = reader.ReadFloatValue(index);
                    return true;
                case "KTMAIL":
                    Ditem.Ktmail = reader.ReadBoolValue(index);
                    return true;
                case "REMAIL":
                    Ditem.Remail = reader.ReadBoolValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "SUCHCODE":
                    Ditem.Suchcode = reader.ReadStringValue(index);
                    return true;
                case "VERRECHNUNGSART":
                    Ditem.Verrechnungsart = reader.ReadShortValue(index);
                    return true;
                case "MANDATID":
                    Ditem.Mandatid = reader.ReadIntValue(index);
                    return true;
                case "SALDO":
                    Ditem.Saldo = reader.ReadDoubleValue(index);
                    return true;
                case "AUFTRAGSREFERENZ":
                    Ditem.Auftragsreferenz = reader.ReadStringValue(index);
                    return true;
                case "EMAILSYNTAX":
                    Ditem.Emailsyntax = reader.ReadStringValue(index);
                    return true;
                case "STEUERNR":
                    Ditem.Steuernr = reader.ReadStringValue(index);
                    return true;
                case "ERECHNUNG":
                    Ditem.Erechnung = reader.ReadBoolValue(index);
                    return true;
                // Any name not listed here, Id included, is left to the base class.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Checks a candidate value for one field by name and returns false rather than throwing;
        /// exceptions from the conversions or from the base check all land in the catch.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null is accepted for every name before the name is examined, so a null paramName
                // only throws, and yields false, when value is non-null.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "ZAHLUNGSART":  {
                        // value is typed object, so this resolves to object.Equals(object,
                        // object): only a string equal to "0" matches, while an int 0, " 0" or
                        // "00" does not.
                        if (string.Equals(value, "0")) return true;
                        if (string.Equals(value, "1")) return true;
                        if (string.Equals(value, "2")) return true;
                        if (string.Equals(value, "3")) return true;
                        if (string.Equals(value, "4")) return true;
                        if (string.Equals(value, "5")) return true;
                        // Any other string, such as "6" or an empty string, is rejected.
                        return false;
                    }
                    case "MAHNTYP":  {
                        // Same rule with a narrower set: "0" to "3" pass, "4" fails.
                        if (string.Equals(value, "0")) return true;
                        if (string.Equals(value, "1")) return true;
                        if (string.Equals(value, "2")) return true;
                        if (string.Equals(value, "3")) return true;
                        return false;
                    }
                    case "MAHNUNG":  {
                        // A DateTime passes through and a string is parsed; 1939-12-31 fails,
                        // 1940-01-01 passes, and unparseable text throws into the catch.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // Names outside these three cases go to the base check, still inside the try.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}

namespace QuaneNo.Base
{
    /// <summary>
    /// The customer columns read with an invoice: the same record as EKunde under the name the invoice tables use.
    /// </summary>
    public class ERKunde : EKunde
    {
    }
}
