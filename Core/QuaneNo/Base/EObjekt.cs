/*
 * Holds one record: each public property reads and writes a field of a DiObjekt data item that is
 * created on first use. Every setter passes the old and new value through SetPropValue, so the
 * base class decides whether the change is taken and tracked. LoadProperty fills the same fields
 * straight from a data reader by column name. SetValue and InternalGetValue send names starting
 * with "#" to a StringFeldHandler over the Stringfeld text. InternalCheckValue adds range rules
 * for Modus, Jahr and the date fields, and HandleEntityError turns two constraint codes into
 * messages.
 */
using System;
using System.Reflection;
using QuaneNo.Attr;
using MeldaVex.DBConnection;
using LorleVel;
using System.Data;

namespace QuaneNo.Base
{    
    /// <summary>
    /// Record for one serviced property. Every property reads and writes through the DiObjekt data
    /// item. Setters go through SetPropValue so changes are tracked. Values whose names start with
    /// "#" live in key-value fields kept inside Stringfeld.
    /// </summary>
    public class EObjekt : RecordId, IStringFeldRecord, IRecBase, IRecChangeInfo
    {    
        /// <summary>
        /// Another name for Nummer, for code that looks up the object under this name.
        /// </summary>
        public string Objekt => Nummer;        

        /// <summary>
        /// The change log identifies the record by its object number alone.
        /// </summary>
        public string GetChangeInfo()
        {
            // Nummer is null after the constructor, so a record whose number was never set returns
            // null here rather than an empty string.
            return Nummer;
        }

        /// <summary>
        /// This field is null until FieldHandler is first read. SetPropValue also replaces it when
        /// Stringfeld changes through its setter, so callers should read FieldHandler each time
        /// rather than keep a reference. A kept instance can be one that this record no longer
        /// uses.
        /// </summary>
        private StringFeldHandler fieldHandler;
        /// <summary>
        /// The handler is created on first use and bound to this record. The Stringfeld setter
        /// replaces it when the text changes.
        /// </summary>
        public StringFeldHandler FieldHandler => fieldHandler ??= new StringFeldHandler(this);
     
        /// <summary>
        /// This is the write path by name, used next to the typed property setters. The only thing
        /// this override adds is the "#" branch; every other name reaches RecordId.SetValue
        /// unchanged.
        /// </summary>
        public override void SetValue(string paramName, object value)
        {
            // A leading "#" marks a key-value field rather than a column. For example, "#Farbe"
            // stores key "Farbe" through the handler and never reaches the base setter. A null
            // value stays null instead of becoming an empty string.
            if (paramName.StartsWith("#"))
            {
                // Only the part after "#" is used as the key. Values are stored as text, so a
                // number comes back as its string form on read.
                FieldHandler.SetValue(paramName[1..], value?.ToString());
                // The early return means the base setter never sees a "#" name. Any change
                // tracking for such a write has to come from StringFeldHandler.SetValue, not from
                // this method.
                return;
            }
            
            // A null paramName has already thrown at StartsWith above, so only non-null names
            // without a leading "#" get here.
            base.SetValue(paramName, value); 
        }

        /// <summary>
        /// This string override handles only the string properties. The other property types use
        /// base overloads of SetPropValue.
        /// </summary>
        protected override string SetPropValue(string propName, string oldValue, string newValue, bool changeState)
        {
            // An equal value returns early, so the record is not marked changed and Stringfeld is
            // not reparsed.
            if (MhFunctions.IsEqual(oldValue, newValue))
                return oldValue;

            // The new value is taken only when Changed accepts it. Otherwise the old value is
            // returned and the stored value stays as it was.
            if (Changed(propName, newValue, DbType.String, changeState))
            {
                // The handler was built from the old Stringfeld text, so it is thrown away and
                // rebuilt for the new text. Without this, "#" reads would return stale keys and
                // values, and "#" writes could overwrite the new text with old content.
                if (propName == nameof(Stringfeld))
                    fieldHandler = new StringFeldHandler(this); 
                // The returned value is assigned by the caller's setter, so the data item is
                // updated only after the handler reset above.
                return newValue;
            }

            // When Changed rejects the value, returning the old one makes the caller's setter
            // write back what was already stored. The assignment then has no effect, and
            // fieldHandler is kept even when the property is Stringfeld.
            return oldValue;
        }

        /// <summary>
        /// This is the read counterpart of SetValue. For "#" names propertyInfo is not used,
        /// because the key is looked up in the handler alone; every other name passes both
        /// arguments to the base.
        /// </summary>
        protected override object InternalGetValue(string paramName, PropertyInfo propertyInfo)
        {
            // Reads must use the same "#" rule as SetValue so that a value written as "#Key" can
            // be read back under the same name.
            if (paramName.StartsWith("#"))
                return FieldHandler.GetValue(paramName[1..]);
            // As in SetValue, a null paramName throws at StartsWith before this call.
            return base.InternalGetValue(paramName, propertyInfo);
        }

        /// <summary>
        /// This returns Nummer as is, so a record with no number gives null from ToString. String
        /// interpolation and concatenation then show it as empty text.
        /// </summary>
        public override string ToString() { return Nummer; }
        
        /// <summary>
        /// Turns database constraint codes into readable messages that include the object number.
        /// Unknown codes go to the base handler.
        /// </summary>
        public override string HandleEntityError(string constraint, Exception exception)
        {
            // The codes are compared as exact strings, so a code with extra spaces or another
            // spelling does not match and goes to the base handler. The two known codes build
            // their text from the record's own fields and do not use the exception.
            switch (constraint)
            {
                case "148":
                    // The text uses the current Nummer. With no number set, the message ends in a
                    // trailing space with nothing after it.
                    return $"Keine Objektadresse angegeben {Nummer}";
                // Only a null Kunde counts as unset. An empty string is not null, so it takes the
                // first branch and prints "Kundennummer nicht vorhanden: " followed by nothing.
                case "149":
                    // Code 149 covers two cases. A customer number that is set but not found is
                    // quoted in the message; a customer left unset gives the "Keine Kundennummer!"
                    // text.
                    return $"{(Kunde != null ? $"Kundennummer nicht vorhanden: {Kunde}" : "Keine Kundennummer!")} bei Objekt {Nummer}";
                // Any other code, null included, falls through to here; a switch on a null string
                // reaches default.
                default:
                    // The exception is passed on unchanged, so the base handler sees the same
                    // object the caller gave.
                    return base.HandleEntityError(constraint, exception);
            }
        }
    
        /// <summary>
        /// The constructor body writes through Ditem, so this field is filled during construction.
        /// It stays non-null afterwards as long as CreateDataItem returns a DiObjekt.
        /// </summary>
        private DiObjekt ditem;
        /// <summary>
        /// The data item is created on first access. CreateDataItem must return a DiObjekt, because
        /// any other type makes the cast null and every property then fails.
        /// </summary>
        public DiObjekt Ditem => ditem ??= CreateDataItem() as DiObjekt;
        /// <summary>
        /// Each call makes a new DiObjekt. Only the first one, taken by the Ditem getter and kept
        /// in ditem, is used by the properties, so calling this again does not reset the record.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiObjekt(); }       
        /// <summary>
        /// The cast uses as, so asking for a type that Ditem is not an instance of returns null
        /// instead of throwing. T must be a reference type, as the as operator requires.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The record Id is stored on the data item, so GetData and the Id always refer to the same
        /// object.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        /// <summary>
        /// Writing the Id goes straight to the data item field and not through SetPropValue, so
        /// this class does not run a change check when the Id is set.
        /// </summary>
        protected override void IdSetter(int? value) { Ditem.Id = value; }

        /// <summary>
        /// Sets defaults for a new record: flags false, counters and codes 0, keys null. Properties
        /// not listed keep whatever default the data item has. These writes go straight to the data
        /// item, so a new record starts with no tracked changes.
        /// </summary>
        public EObjekt()
        {
            // Nummer and Kunde both start null. HandleEntityError therefore gives the "Keine
            // Kundennummer!" text for code 149 on a record whose Kunde was never assigned.
            Ditem.Nummer = null;
            // Bewohner starts at 0, not null, even though its property type allows null.
            Ditem.Bewohner = 0;
            Ditem.Kunde = null;
            Ditem.Preisklasse = 0;
            // new DateTime?() is the null value, so Bearbeitung starts unset. InternalCheckValue
            // lets null pass, so its 1940 rule does not touch this default.
            Ditem.Bearbeitung = new DateTime?();
            Ditem.Aliquot = false;
            Ditem.Firma = 0;
            // Modus starts at 0, the low end of the 0 to 12 range that InternalCheckValue allows
            // for it.
            Ditem.Modus = 0;
            Ditem.Mitarbeiter = null;
            Ditem.Abrechnen = false;
            Ditem.Kehrkarte = false;
            Ditem.Jahresabschluss = false;
            Ditem.Quittierung = false;
            Ditem.Drucktermine = false;
            Ditem.Druckkehrtermine = false;
            Ditem.Aktiviert = false;
            // Jahr starts at 0, outside the 1800 to 2200 range that InternalCheckValue tests for
            // Jahr. The constructor writes the field directly and does not call that check.
            Ditem.Jahr = 0;
            Ditem.Sammelnr = null;
            Ditem.Kehrkunde = false;
            Ditem.Peradresse = false;
            Ditem.Ktmail = false;
            Ditem.Fbintervall = 0;
            Ditem.Kehrplanankunde = false;
            // Fields not written here keep whatever DiObjekt gives them. These include Wegzeit,
            // Pauschalbetrag, every date except Bearbeitung, and every string except Nummer,
            // Kunde, Mitarbeiter and Sammelnr.
            Ditem.Insketchchim = false;
        }

        /// <summary>
        /// Nummer is the key column, limited to 15 characters.
        /// </summary>
        [KeySize(15)]
        public string Nummer { get => Ditem.Nummer; set { Ditem.Nummer = SetPropValue(nameof(Nummer), Ditem.Nummer, value, true); } }
        /// <summary>
        /// Every setter below follows one pattern: pass the property name, the value now in the
        /// data item and the new value to the SetPropValue overload for that type, then store what
        /// it returns. A new column copied from one of these lines needs all three names changed
        /// together, or the change is tracked under another property's name.
        /// </summary>
        public int? Bewohner { get => Ditem.Bewohner; set { Ditem.Bewohner = SetPropValue(nameof(Bewohner), Ditem.Bewohner, value, true); } }
        /// <summary>
        /// Kunde has the same length of 15 as the key Nummer. It is also the value that
        /// HandleEntityError quotes for constraint 149.
        /// </summary>
        [StringSize(15)]
        public string Kunde { get => Ditem.Kunde; set { Ditem.Kunde = SetPropValue(nameof(Kunde), Ditem.Kunde, value, true); } }
        /// <summary>
        /// Preisklasse is a short? and starts at 0. InternalCheckValue has no case for it, so only
        /// the base rules apply.
        /// </summary>
        public short? Preisklasse { get => Ditem.Preisklasse; set { Ditem.Preisklasse = SetPropValue(nameof(Preisklasse), Ditem.Preisklasse, value, true); } }
        /// <summary>
        /// Bearbeitung is one of the date properties held to years from 1940 on in
        /// InternalCheckValue. Unlike Bearbeitungdatum, it carries no smalldatetime attribute.
        /// </summary>
        public DateTime? Bearbeitung { get => Ditem.Bearbeitung; set { Ditem.Bearbeitung = SetPropValue(nameof(Bearbeitung), Ditem.Bearbeitung, value, true); } }
        /// <summary>
        /// Every bool property in this class is non-nullable and set to false in the constructor,
        /// so a new record never has an unset flag.
        /// </summary>
        public bool Aliquot { get => Ditem.Aliquot; set { Ditem.Aliquot = SetPropValue(nameof(Aliquot), Ditem.Aliquot, value, true); } }
        /// <summary>
        /// Firma carries the ModusCheck attribute, even though Modus has its own range check in
        /// InternalCheckValue.
        /// </summary>
        [ModusCheck]
        public short? Firma { get => Ditem.Firma; set { Ditem.Firma = SetPropValue(nameof(Firma), Ditem.Firma, value, true); } }
        /// <summary>
        /// Modus carries no attribute. Its 0 to 12 range lives only in the MODUS case of
        /// InternalCheckValue.
        /// </summary>
        public short? Modus { get => Ditem.Modus; set { Ditem.Modus = SetPropValue(nameof(Modus), Ditem.Modus, value, true); } }
        [StringSize(10)]
        public string Kehrbuch { get => Ditem.Kehrbuch; set { Ditem.Kehrbuch = SetPropValue(nameof(Kehrbuch), Ditem.Kehrbuch, value, true); } }
        [StringSize(20)]
        public string Mitarbeiter { get => Ditem.Mitarbeiter; set { Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value, true); } }
        /// <summary>
        /// Wegzeit is a float and Pauschalbetrag a double. LoadProperty reads them with
        /// ReadFloatValue and ReadDoubleValue, and the reader method must stay in step with the
        /// property type.
        /// </summary>
        public float? Wegzeit { get => Ditem.Wegzeit; set { Ditem.Wegzeit = SetPropValue(nameof(Wegzeit), Ditem.Wegzeit, value, true); } }
        public double? Pauschalbetrag { get => Ditem.Pauschalbetrag; set { Ditem.Pauschalbetrag = SetPropValue(nameof(Pauschalbetrag), Ditem.Pauschalbetrag, value, true); } }
        public bool Abrechnen { get => Ditem.Abrechnen; set { Ditem.Abrechnen = SetPropValue(nameof(Abrechnen), Ditem.Abrechnen, value, true); } }
        [StringSize(10)]
        public string Suchcode { get => Ditem.Suchcode; set { Ditem.Suchcode = SetPropValue(nameof(Suchcode), Ditem.Suchcode, value, true); } }
        [StringSize(40)]
        public string Freitext { get => Ditem.Freitext; set { Ditem.Freitext = SetPropValue(nameof(Freitext), Ditem.Freitext, value, true); } }
        /// <summary>
        /// Baujahr has no case in InternalCheckValue, so any int, or null, passes unless the base
        /// rules reject it.
        /// </summary>
        public int? Baujahr { get => Ditem.Baujahr; set { Ditem.Baujahr = SetPropValue(nameof(Baujahr), Ditem.Baujahr, value, true); } }
        public short? Geohoehe { get => Ditem.Geohoehe; set { Ditem.Geohoehe = SetPropValue(nameof(Geohoehe), Ditem.Geohoehe, value, true); } }
        [StringSize(40)]
        public string Objekttyp { get => Ditem.Objekttyp; set { Ditem.Objekttyp = SetPropValue(nameof(Objekttyp), Ditem.Objekttyp, value, true); } }
        public int? Besitzer { get => Ditem.Besitzer; set { Ditem.Besitzer = SetPropValue(nameof(Besitzer), Ditem.Besitzer, value, true); } }
        public float? Objgeb { get => Ditem.Objgeb; set { Ditem.Objgeb = SetPropValue(nameof(Objgeb), Ditem.Objgeb, value, true); } }
        public bool Kehrkarte { get => Ditem.Kehrkarte; set { Ditem.Kehrkarte = SetPropValue(nameof(Kehrkarte), Ditem.Kehrkarte, value, true); } }
        /// <summary>
        /// Text, Stringfeld and Mitarbeiternotiz are the only string properties here with no
        /// StringSize or KeySize attribute.
        /// </summary>
        public string Text { get => Ditem.Text; set { Ditem.Text = SetPropValue(nameof(Text), Ditem.Text, value, true); } }
        public DateTime? Aufnahme { get => Ditem.Aufnahme; set { Ditem.Aufnahme = SetPropValue(nameof(Aufnahme), Ditem.Aufnahme, value, true); } }
        public bool Jahresabschluss { get => Ditem.Jahresabschluss; set { Ditem.Jahresabschluss = SetPropValue(nameof(Jahresabschluss), Ditem.Jahresabschluss, value, true); } }
        public int? Route { get => Ditem.Route; set { Ditem.Route = SetPropValue(nameof(Route), Ditem.Route, value, true); } }
        public bool Quittierung { get => Ditem.Quittierung; set { Ditem.Quittierung = SetPropValue(nameof(Quittierung), Ditem.Quittierung, value, true); } }
        public int? Gemeindenr { get => Ditem.Gemeindenr; set { Ditem.Gemeindenr = SetPropValue(nameof(Gemeindenr), Ditem.Gemeindenr, value, true); } }
        public bool Drucktermine { get => Ditem.Drucktermine; set { Ditem.Drucktermine = SetPropValue(nameof(Drucktermine), Ditem.Drucktermine, value, true); } }
        /// <summary>
        /// Stored as smalldatetime, so this value has the narrower range and coarser precision of
        /// that type. The 1940 lower bound in InternalCheckValue falls inside that range.
        /// </summary>
        [SqlServer("smalldatetime")]
        public DateTime? Feuerbeschau { get => Ditem.Feuerbeschau; set { Ditem.Feuerbeschau = SetPropValue(nameof(Feuerbeschau), Ditem.Feuerbeschau, value, true); } }
        /// <summary>
        /// Messung shares Feuerbeschau's smalldatetime attribute and its 1940 lower bound in
        /// InternalCheckValue.
        /// </summary>
        [SqlServer("smalldatetime")]
        public DateTime? Messung { get => Ditem.Messung; set { Ditem.Messung = SetPropValue(nameof(Messung), Ditem.Messung, value, true); } }
        [StringSize(40)]
        public string Vereinbarung { get => Ditem.Vereinbarung; set { Ditem.Vereinbarung = SetPropValue(nameof(Vereinbarung), Ditem.Vereinbarung, value, true); } }
        public bool Druckkehrtermine { get => Ditem.Druckkehrtermine; set { Ditem.Druckkehrtermine = SetPropValue(nameof(Druckkehrtermine), Ditem.Druckkehrtermine, value, true); } }
        public short? Hk { get => Ditem.Hk; set { Ditem.Hk = SetPropValue(nameof(Hk), Ditem.Hk, value, true); } }
        public bool Aktiviert { get => Ditem.Aktiviert; set { Ditem.Aktiviert = SetPropValue(nameof(Aktiviert), Ditem.Aktiviert, value, true); } }
        /// <summary>
        /// The Jahr check converts with Convert.ToInt16, which matches this short? type. Any short
        /// outside 1800 to 2200 fails that check.
        /// </summary>
        public short? Jahr { get => Ditem.Jahr; set { Ditem.Jahr = SetPropValue(nameof(Jahr), Ditem.Jahr, value, true); } }
        [StringSize(15)]
        public string Sammelnr { get => Ditem.Sammelnr; set { Ditem.Sammelnr = SetPropValue(nameof(Sammelnr), Ditem.Sammelnr, value, true); } }
        public bool Kehrkunde { get => Ditem.Kehrkunde; set { Ditem.Kehrkunde = SetPropValue(nameof(Kehrkunde), Ditem.Kehrkunde, value, true); } }
        /// <summary>
        /// Vonzeit and Biszeit are stored independently. No rule in this class compares one with
        /// the other.
        /// </summary>
        public short? Vonzeit { get => Ditem.Vonzeit; set { Ditem.Vonzeit = SetPropValue(nameof(Vonzeit), Ditem.Vonzeit, value, true); } }
        public short? Biszeit { get => Ditem.Biszeit; set { Ditem.Biszeit = SetPropValue(nameof(Biszeit), Ditem.Biszeit, value, true); } }
        [StringSize(250)]
        public string Outlookid { get => Ditem.Outlookid; set { Ditem.Outlookid = SetPropValue(nameof(Outlookid), Ditem.Outlookid, value, true); } }
        [StringSize(15)]
        public string Objektart { get => Ditem.Objektart; set { Ditem.Objektart = SetPropValue(nameof(Objektart), Ditem.Objektart, value, true); } }
        public bool Peradresse { get => Ditem.Peradresse; set { Ditem.Peradresse = SetPropValue(nameof(Peradresse), Ditem.Peradresse, value, true); } }
        [StringSize(40)]
        public string Internebezeichnung { get => Ditem.Internebezeichnung; set { Ditem.Internebezeichnung = SetPropValue(nameof(Internebezeichnung), Ditem.Internebezeichnung, value, true); } }
        public bool Ktmail { get => Ditem.Ktmail; set { Ditem.Ktmail = SetPropValue(nameof(Ktmail), Ditem.Ktmail, value, true); } }
        public int? Lastchangeid { get => Ditem.Lastchangeid; set { Ditem.Lastchangeid = SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value, true); } }
        /// <summary>
        /// Stringfeld holds the serialized key-value fields that are read and written through "#"
        /// names.
        /// </summary>
        public string Stringfeld { get => Ditem.Stringfeld; set { Ditem.Stringfeld = SetPropValue(nameof(Stringfeld), Ditem.Stringfeld, value, true); } }
        /// <summary>
        /// Letztekehrung has no smalldatetime attribute but is held to the same 1940 lower year as
        /// the other checked dates.
        /// </summary>
        public DateTime? Letztekehrung { get => Ditem.Letztekehrung; set { Ditem.Letztekehrung = SetPropValue(nameof(Letztekehrung), Ditem.Letztekehrung, value, true); } }
        public int? Statusid { get => Ditem.Statusid; set { Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value, true); } }
        public int? Route2 { get => Ditem.Route2; set { Ditem.Route2 = SetPropValue(nameof(Route2), Ditem.Route2, value, true); } }
        public int? Route3 { get => Ditem.Route3; set { Ditem.Route3 = SetPropValue(nameof(Route3), Ditem.Route3, value, true); } }
        [StringSize(20)]
        public string Mitarbeiter2 { get => Ditem.Mitarbeiter2; set { Ditem.Mitarbeiter2 = SetPropValue(nameof(Mitarbeiter2), Ditem.Mitarbeiter2, value, true); } }
        [StringSize(20)]
        public string Mitarbeiter3 { get => Ditem.Mitarbeiter3; set { Ditem.Mitarbeiter3 = SetPropValue(nameof(Mitarbeiter3), Ditem.Mitarbeiter3, value, true); } }
        public int? Kennfarbe { get => Ditem.Kennfarbe; set { Ditem.Kennfarbe = SetPropValue(nameof(Kennfarbe), Ditem.Kennfarbe, value, true); } }
        public short? Fbjahr { get => Ditem.Fbjahr; set { Ditem.Fbjahr = SetPropValue(nameof(Fbjahr), Ditem.Fbjahr, value, true); } }
        [StringSize(4)]
        public string Fbart { get => Ditem.Fbart; set { Ditem.Fbart = SetPropValue(nameof(Fbart), Ditem.Fbart, value, true); } }
        public short? Fbintervall { get => Ditem.Fbintervall; set { Ditem.Fbintervall = SetPropValue(nameof(Fbintervall), Ditem.Fbintervall, value, true); } }
        public int? Gwz1 { get => Ditem.Gwz1; set { Ditem.Gwz1 = SetPropValue(nameof(Gwz1), Ditem.Gwz1, value, true); } }
        public int? Gwz2 { get => Ditem.Gwz2; set { Ditem.Gwz2 = SetPropValue(nameof(Gwz2), Ditem.Gwz2, value, true); } }
        public int? Gwz3 { get => Ditem.Gwz3; set { Ditem.Gwz3 = SetPropValue(nameof(Gwz3), Ditem.Gwz3, value, true); } }
        /// <summary>
        /// The seven Letztertermin properties share a type, a reader method and the 1940 rule. Each
        /// has its own case in LoadProperty and in InternalCheckValue, so another one of them would
        /// need both cases added.
        /// </summary>
        public DateTime? Letztertermin1 { get => Ditem.Letztertermin1; set { Ditem.Letztertermin1 = SetPropValue(nameof(Letztertermin1), Ditem.Letztertermin1, value, true); } }
        public DateTime? Letztertermin2 { get => Ditem.Letztertermin2; set { Ditem.Letztertermin2 = SetPropValue(nameof(Letztertermin2), Ditem.Letztertermin2, value, true); } }
        public DateTime? Letztertermin3 { get => Ditem.Letztertermin3; set { Ditem.Letztertermin3 = SetPropValue(nameof(Letztertermin3), Ditem.Letztertermin3, value, true); } }
        public DateTime? Letztertermin4 { get => Ditem.Letztertermin4; set { Ditem.Letztertermin4 = SetPropValue(nameof(Letztertermin4), Ditem.Letztertermin4, value, true); } }
        public DateTime? Letztertermin5 { get => Ditem.Letztertermin5; set { Ditem.Letztertermin5 = SetPropValue(nameof(Letztertermin5), Ditem.Letztertermin5, value, true); } }
        public DateTime? Letztertermin6 { get => Ditem.Letztertermin6; set { Ditem.Letztertermin6 = SetPropValue(nameof(Letztertermin6), Ditem.Letztertermin6, value, true); } }
        public DateTime? Letztertermin7 { get => Ditem.Letztertermin7; set { Ditem.Letztertermin7 = SetPropValue(nameof(Letztertermin7), Ditem.Letztertermin7, value, true); } }
        [StringSize(10)]
        public string Selektion { get => Ditem.Selektion; set { Ditem.Selektion = SetPropValue(nameof(Selektion), Ditem.Selektion, value, true); } }
        /// <summary>
        /// B01 to B15 are strings with their own length attributes: 30 for most, 40 for B08, B11
        /// and B14, 10 for B09 and B10, 70 for B12 and 60 for B15.
        /// </summary>
        [StringSize(30)]
        public string B01 { get => Ditem.B01; set { Ditem.B01 = SetPropValue(nameof(B01), Ditem.B01, value, true); } }
        [StringSize(30)]
        public string B02 { get => Ditem.B02; set { Ditem.B02 = SetPropValue(nameof(B02), Ditem.B02, value, true); } }
        [StringSize(30)]
        public string B03 { get => Ditem.B03; set { Ditem.B03 = SetPropValue(nameof(B03), Ditem.B03, value, true); } }
        [StringSize(30)]
        public string B04 { get => Ditem.B04; set { Ditem.B04 = SetPropValue(nameof(B04), Ditem.B04, value, true); } }
        [StringSize(30)]
        public string B05 { get => Ditem.B05; set { Ditem.B05 = SetPropValue(nameof(B05), Ditem.B05, value, true); } }
        [StringSize(30)]
        public string B06 { get => Ditem.B06; set { Ditem.B06 = SetPropValue(nameof(B06), Ditem.B06, value, true); } }
        [StringSize(30)]
        public string B07 { get => Ditem.B07; set { Ditem.B07 = SetPropValue(nameof(B07), Ditem.B07, value, true); } }
        [StringSize(40)]
        public string B08 { get => Ditem.B08; set { Ditem.B08 = SetPropValue(nameof(B08), Ditem.B08, value, true); } }
        [StringSize(10)]
        public string B09 { get => Ditem.B09; set { Ditem.B09 = SetPropValue(nameof(B09), Ditem.B09, value, true); } }
        [StringSize(10)]
        public string B10 { get => Ditem.B10; set { Ditem.B10 = SetPropValue(nameof(B10), Ditem.B10, value, true); } }
        [StringSize(40)]
        public string B11 { get => Ditem.B11; set { Ditem.B11 = SetPropValue(nameof(B11), Ditem.B11, value, true); } }
        [StringSize(70)]
        public string B12 { get => Ditem.B12; set { Ditem.B12 = SetPropValue(nameof(B12), Ditem.B12, value, true); } }
        [StringSize(30)]
        public string B13 { get => Ditem.B13; set { Ditem.B13 = SetPropValue(nameof(B13), Ditem.B13, value, true); } }
        [StringSize(40)]
        public string B14 { get => Ditem.B14; set { Ditem.B14 = SetPropValue(nameof(B14), Ditem.B14, value, true); } }
        [StringSize(60)]
        public string B15 { get => Ditem.B15; set { Ditem.B15 = SetPropValue(nameof(B15), Ditem.B15, value, true); } }
        /// <summary>
        /// Z01 to Z15 are all float?, are read with ReadFloatValue and have no case in
        /// InternalCheckValue.
        /// </summary>
        public float? Z01 { get => Ditem.Z01; set { Ditem.Z01 = SetPropValue(nameof(Z01), Ditem.Z01, value, true); } }
        public float? Z02 { get => Ditem.Z02; set { Ditem.Z02 = SetPropValue(nameof(Z02), Ditem.Z02, value, true); } }
        public float? Z03 { get => Ditem.Z03; set { Ditem.Z03 = SetPropValue(nameof(Z03), Ditem.Z03, value, true); } }
        public float? Z04 { get => Ditem.Z04; set { Ditem.Z04 = SetPropValue(nameof(Z04), Ditem.Z04, value, true); } }
        public float? Z05 { get => Ditem.Z05; set { Ditem.Z05 = SetPropValue(nameof(Z05), Ditem.Z05, value, true); } }
        public float? Z06 { get => Ditem.Z06; set { Ditem.Z06 = SetPropValue(nameof(Z06), Ditem.Z06, value, true); } }
        public float? Z07 { get => Ditem.Z07; set { Ditem.Z07 = SetPropValue(nameof(Z07), Ditem.Z07, value, true); } }
        public float? Z08 { get => Ditem.Z08; set { Ditem.Z08 = SetPropValue(nameof(Z08), Ditem.Z08, value, true); } }
        public float? Z09 { get => Ditem.Z09; set { Ditem.Z09 = SetPropValue(nameof(Z09), Ditem.Z09, value, true); } }
        public float? Z10 { get => Ditem.Z10; set { Ditem.Z10 = SetPropValue(nameof(Z10), Ditem.Z10, value, true); } }
        public float? Z11 { get => Ditem.Z11; set { Ditem.Z11 = SetPropValue(nameof(Z11), Ditem.Z11, value, true); } }
        public float? Z12 { get => Ditem.Z12; set { Ditem.Z12 = SetPropValue(nameof(Z12), Ditem.Z12, value, true); } }
        public float? Z13 { get => Ditem.Z13; set { Ditem.Z13 = SetPropValue(nameof(Z13), Ditem.Z13, value, true); } }
        public float? Z14 { get => Ditem.Z14; set { Ditem.Z14 = SetPropValue(nameof(Z14), Ditem.Z14, value, true); } }
        public float? Z15 { get => Ditem.Z15; set { Ditem.Z15 = SetPropValue(nameof(Z15), Ditem.Z15, value, true); } }
        /// <summary>
        /// Frei1 to Frei15 all carry StringSize(255).
        /// </summary>
        [StringSize(255)]
        public string Frei1 { get => Ditem.Frei1; set { Ditem.Frei1 = SetPropValue(nameof(Frei1), Ditem.Frei1, value, true); } }
        [StringSize(255)]
        public string Frei2 { get => Ditem.Frei2; set { Ditem.Frei2 = SetPropValue(nameof(Frei2), Ditem.Frei2, value, true); } }
        [StringSize(255)]
        public string Frei3 { get => Ditem.Frei3; set { Ditem.Frei3 = SetPropValue(nameof(Frei3), Ditem.Frei3, value, true); } }
        [StringSize(255)]
        public string Frei4 { get => Ditem.Frei4; set { Ditem.Frei4 = SetPropValue(nameof(Frei4), Ditem.Frei4, value, true); } }
        [StringSize(255)]
        public string Frei5 { get => Ditem.Frei5; set { Ditem.Frei5 = SetPropValue(nameof(Frei5), Ditem.Frei5, value, true); } }
        [StringSize(255)]
        public string Frei6 { get => Ditem.Frei6; set { Ditem.Frei6 = SetPropValue(nameof(Frei6), Ditem.Frei6, value, true); } }
        [StringSize(255)]
        public string Frei7 { get => Ditem.Frei7; set { Ditem.Frei7 = SetPropValue(nameof(Frei7), Ditem.Frei7, value, true); } }
        [StringSize(255)]
        public string Frei8 { get => Ditem.Frei8; set { Ditem.Frei8 = SetPropValue(nameof(Frei8), Ditem.Frei8, value, true); } }
        [StringSize(255)]
        public string Frei9 { get => Ditem.Frei9; set { Ditem.Frei9 = SetPropValue(nameof(Frei9), Ditem.Frei9, value, true); } }
        [StringSize(255)]
        public string Frei10 { get => Ditem.Frei10; set { Ditem.Frei10 = SetPropValue(nameof(Frei10), Ditem.Frei10, value, true); } }
        [StringSize(255)]
        public string Frei11 { get => Ditem.Frei11; set { Ditem.Frei11 = SetPropValue(nameof(Frei11), Ditem.Frei11, value, true); } }
        [StringSize(255)]
        public string Frei12 { get => Ditem.Frei12; set { Ditem.Frei12 = SetPropValue(nameof(Frei12), Ditem.Frei12, value, true); } }
        [StringSize(255)]
        public string Frei13 { get => Ditem.Frei13; set { Ditem.Frei13 = SetPropValue(nameof(Frei13), Ditem.Frei13, value, true); } }
        [StringSize(255)]
        public string Frei14 { get => Ditem.Frei14; set { Ditem.Frei14 = SetPropValue(nameof(Frei14), Ditem.Frei14, value, true); } }
        [StringSize(255)]
        public string Frei15 { get => Ditem.Frei15; set { Ditem.Frei15 = SetPropValue(nameof(Frei15), Ditem.Frei15, value, true); } }
        /// <summary>
        /// Subdir and Subdircreated are both strings of length 255. Subdircreated is text, not a
        /// flag or a date.
        /// </summary>
        [StringSize(255)]
        public string Subdir { get => Ditem.Subdir; set { Ditem.Subdir = SetPropValue(nameof(Subdir), Ditem.Subdir, value, true); } }
        [StringSize(255)]
        public string Subdircreated { get => Ditem.Subdircreated; set { Ditem.Subdircreated = SetPropValue(nameof(Subdircreated), Ditem.Subdircreated, value, true); } }
        public bool Kehrplanankunde { get => Ditem.Kehrplanankunde; set { Ditem.Kehrplanankunde = SetPropValue(nameof(Kehrplanankunde), Ditem.Kehrplanankunde, value, true); } }
        [StringSize(250)]
        public string Terminanmerkung { get => Ditem.Terminanmerkung; set { Ditem.Terminanmerkung = SetPropValue(nameof(Terminanmerkung), Ditem.Terminanmerkung, value, true); } }
        [StringSize(250)]
        public string Kehrplantext { get => Ditem.Kehrplantext; set { Ditem.Kehrplantext = SetPropValue(nameof(Kehrplantext), Ditem.Kehrplantext, value, true); } }
        /// <summary>
        /// Wunschtag is a short? with no range rule in this class.
        /// </summary>
        public short? Wunschtag { get => Ditem.Wunschtag; set { Ditem.Wunschtag = SetPropValue(nameof(Wunschtag), Ditem.Wunschtag, value, true); } }
        public int? Bezirkskennziffer { get => Ditem.Bezirkskennziffer; set { Ditem.Bezirkskennziffer = SetPropValue(nameof(Bezirkskennziffer), Ditem.Bezirkskennziffer, value, true); } }
        [StringSize(20)]
        public string Gwrcode { get => Ditem.Gwrcode; set { Ditem.Gwrcode = SetPropValue(nameof(Gwrcode), Ditem.Gwrcode, value, true); } }
        public string Mitarbeiternotiz { get => Ditem.Mitarbeiternotiz; set { Ditem.Mitarbeiternotiz = SetPropValue(nameof(Mitarbeiternotiz), Ditem.Mitarbeiternotiz, value, true); } }
        public DateTime? Bestelldatum { get => Ditem.Bestelldatum; set { Ditem.Bestelldatum = SetPropValue(nameof(Bestelldatum), Ditem.Bestelldatum, value, true); } }
        /// <summary>
        /// The four Bestellung strings have lengths of 30, 100, 100 and 30 in that order.
        /// </summary>
        [StringSize(30)]
        public string Bestellung1 { get => Ditem.Bestellung1; set { Ditem.Bestellung1 = SetPropValue(nameof(Bestellung1), Ditem.Bestellung1, value, true); } }
        [StringSize(100)]
        public string Bestellung2 { get => Ditem.Bestellung2; set { Ditem.Bestellung2 = SetPropValue(nameof(Bestellung2), Ditem.Bestellung2, value, true); } }
        [StringSize(100)]
        public string Bestellung3 { get => Ditem.Bestellung3; set { Ditem.Bestellung3 = SetPropValue(nameof(Bestellung3), Ditem.Bestellung3, value, true); } }
        [StringSize(30)]
        public string Bestellung4 { get => Ditem.Bestellung4; set { Ditem.Bestellung4 = SetPropValue(nameof(Bestellung4), Ditem.Bestellung4, value, true); } }
        [StringSize(15)]
        public string Agwrobjnr { get => Ditem.Agwrobjnr; set { Ditem.Agwrobjnr = SetPropValue(nameof(Agwrobjnr), Ditem.Agwrobjnr, value, true); } }
        [StringSize(15)]
        public string Agwrsubcode { get => Ditem.Agwrsubcode; set { Ditem.Agwrsubcode = SetPropValue(nameof(Agwrsubcode), Ditem.Agwrsubcode, value, true); } }
        public bool Insketchchim { get => Ditem.Insketchchim; set { Ditem.Insketchchim = SetPropValue(nameof(Insketchchim), Ditem.Insketchchim, value, true); } }
        /// <summary>
        /// Latitude and Longitude are double? and have no range check in InternalCheckValue.
        /// </summary>
        public double? Latitude { get => Ditem.Latitude; set { Ditem.Latitude = SetPropValue(nameof(Latitude), Ditem.Latitude, value, true); } }
        public double? Longitude { get => Ditem.Longitude; set { Ditem.Longitude = SetPropValue(nameof(Longitude), Ditem.Longitude, value, true); } }
        /// <summary>
        /// Bearbeitungdatum is a separate property from Bearbeitung. Both get the 1940 rule, but
        /// only this one is marked smalldatetime.
        /// </summary>
        [SqlServer("smalldatetime")]
        public DateTime? Bearbeitungdatum { get => Ditem.Bearbeitungdatum; set { Ditem.Bearbeitungdatum = SetPropValue(nameof(Bearbeitungdatum), Ditem.Bearbeitungdatum, value, true); } }
        [StringSize(15)]
        public string Bearbeitungkz { get => Ditem.Bearbeitungkz; set { Ditem.Bearbeitungkz = SetPropValue(nameof(Bearbeitungkz), Ditem.Bearbeitungkz, value, true); } }

        /// <summary>
        /// Maps one reader column to its data item field by name. Fields are written directly,
        /// without SetPropValue, so loading a row never marks the record as changed. Returns false
        /// only when the base also does not know the column.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The case labels are upper case, so CheckPrefix must give names in that form. Any
            // name not matched here is passed on to the base class.
            switch (CheckPrefix(propName))
            {
                // Each case writes its field and returns true at once, so no case falls through to
                // the next.
                case "NUMMER": Ditem.Nummer = reader.ReadStringValue(index); return true;
                case "BEWOHNER": Ditem.Bewohner = reader.ReadIntValue(index); return true;
                case "KUNDE": Ditem.Kunde = reader.ReadStringValue(index); return true;
                // Short columns use ReadShortValue to match their short? fields. An int? result
                // could not be assigned to a short? field without a cast.
                case "PREISKLASSE": Ditem.Preisklasse = reader.ReadShortValue(index); return true;
                // Date columns use TryGetDateTime and the other columns use the typed Read
                // helpers. A new column must use the reader method that matches its property type.
                case "BEARBEITUNG": Ditem.Bearbeitung = reader.TryGetDateTime(index); return true;
                // The bool properties are not nullable, so ReadBoolValue must give a plain bool.
                // Its result for a database null depends on that helper.
                case "ALIQUOT": Ditem.Aliquot = reader.ReadBoolValue(index); return true; 
                case "FIRMA": Ditem.Firma = reader.ReadShortValue(index); return true; 
                case "MODUS": Ditem.Modus = reader.ReadShortValue(index); return true;
                case "KEHRBUCH": Ditem.Kehrbuch = reader.ReadStringValue(index); return true;
                case "MITARBEITER": Ditem.Mitarbeiter = reader.ReadStringValue(index); return true;
                case "WEGZEIT": Ditem.Wegzeit = reader.ReadFloatValue(index); return true;
                case "PAUSCHALBETRAG": Ditem.Pauschalbetrag = reader.ReadDoubleValue(index); return true;
                case "ABRECHNEN": Ditem.Abrechnen = reader.ReadBoolValue(index); return true;
                case "SUCHCODE": Ditem.Suchcode = reader.ReadStringValue(index); return true;
                case "FREITEXT": Ditem.Freitext = reader.ReadStringValue(index); return true;
                case "BAUJAHR": Ditem.Baujahr = reader.ReadIntValue(index); return true;
                case "GEOHOEHE": Ditem.Geohoehe = reader.ReadShortValue(index); return true;
                case "OBJEKTTYP": Ditem.Objekttyp = reader.ReadStringValue(index); return true;
                case "BESITZER": Ditem.Besitzer = reader.ReadIntValue(index); return true;
                case "OBJGEB": Ditem.Objgeb = reader.ReadFloatValue(index); return true;
                case "KEHRKARTE": Ditem.Kehrkarte = reader.ReadBoolValue(index); return true; 
                // Text has no length attribute on its property, but it is loaded the same way as
                // the limited strings.
                case "TEXT": Ditem.Text = reader.ReadStringValue(index); return true;
                case "AUFNAHME": Ditem.Aufnahme = reader.TryGetDateTime(index); return true; 
                case "JAHRESABSCHLUSS": Ditem.Jahresabschluss = reader.ReadBoolValue(index); return true; 
                case "ROUTE": Ditem.Route = reader.ReadIntValue(index); return true;
                case "QUITTIERUNG": Ditem.Quittierung = reader.ReadBoolValue(index); return true;
                case "GEMEINDENR": Ditem.Gemeindenr = reader.ReadIntValue(index); return true;
                case "DRUCKTERMINE": Ditem.Drucktermine = reader.ReadBoolValue(index); return true;
                // Columns marked smalldatetime on the property are read with the same
                // TryGetDateTime as the other date columns.
                case "FEUERBESCHAU": Ditem.Feuerbeschau = reader.TryGetDateTime(index); return true; 
                case "MESSUNG": Ditem.Messung = reader.TryGetDateTime(index); return true; 
                case "VEREINBARUNG": Ditem.Vereinbarung = reader.ReadStringValue(index); return true;
                case "DRUCKKEHRTERMINE": Ditem.Druckkehrtermine = reader.ReadBoolValue(index); return true;
                case "HK": Ditem.Hk = reader.ReadShortValue(index); return true;
                case "AKTIVIERT": Ditem.Aktiviert = reader.ReadBoolValue(index); return true; 
                // Loaded values skip InternalCheckValue, so a stored Jahr outside 1800 to 2200, or
                // a date before 1940, is kept as read.
                case "JAHR": Ditem.Jahr = reader.ReadShortValue(index); return true;
                case "SAMMELNR": Ditem.Sammelnr = reader.ReadStringValue(index); return true;
                case "KEHRKUNDE": Ditem.Kehrkunde = reader.ReadBoolValue(index); return true; 
                case "VONZEIT": Ditem.Vonzeit = reader.ReadShortValue(index); return true;
                case "BISZEIT": Ditem.Biszeit = reader.ReadShortValue(index); return true;
                case "OUTLOOKID": Ditem.Outlookid = reader.ReadStringValue(index); return true;
                case "OBJEKTART": Ditem.Objektart = reader.ReadStringValue(index); return true;
                case "PERADRESSE": Ditem.Peradresse = reader.ReadBoolValue(index); return true; 
                case "INTERNEBEZEICHNUNG": Ditem.Internebezeichnung = reader.ReadStringValue(index); return true;
                case "KTMAIL": Ditem.Ktmail = reader.ReadBoolValue(index); return true; 
                case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
                // Loading Stringfeld here does not rebuild the field handler. A handler created
                // before the load keeps its earlier key-value content.
                case "STRINGFELD": Ditem.Stringfeld = reader.ReadStringValue(index); return true;
                case "LETZTEKEHRUNG": Ditem.Letztekehrung = reader.TryGetDateTime(index); return true; 
                case "STATUSID": Ditem.Statusid = reader.ReadIntValue(index); return true;
                case "ROUTE2": Ditem.Route2 = reader.ReadIntValue(index); return true;
                case "ROUTE3": Ditem.Route3 = reader.ReadIntValue(index); return true;
                case "MITARBEITER2": Ditem.Mitarbeiter2 = reader.ReadStringValue(index); return true;
                case "MITARBEITER3": Ditem.Mitarbeiter3 = reader.ReadStringValue(index); return true;
                case "KENNFARBE": Ditem.Kennfarbe = reader.ReadIntValue(index); return true;
                case "FBJAHR": Ditem.Fbjahr = reader.ReadShortValue(index); return true;
                case "FBART": Ditem.Fbart = reader.ReadStringValue(index); return true;
                case "FBINTERVALL": Ditem.Fbintervall = reader.ReadShortValue(index); return true;
                case "GWZ1": Ditem.Gwz1 = reader.ReadIntValue(index); return true;
                case "GWZ2": Ditem.Gwz2 = reader.ReadIntValue(index); return true;
                case "GWZ3": Ditem.Gwz3 = reader.ReadIntValue(index); return true;
                // Each Letztertermin column has its own label. A string switch matches whole names
                // only, so LETZTERTERMIN1 cannot catch the others.
                case "LETZTERTERMIN1": Ditem.Letztertermin1 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN2": Ditem.Letztertermin2 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN3": Ditem.Letztertermin3 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN4": Ditem.Letztertermin4 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN5": Ditem.Letztertermin5 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN6": Ditem.Letztertermin6 = reader.TryGetDateTime(index); return true; 
                case "LETZTERTERMIN7": Ditem.Letztertermin7 = reader.TryGetDateTime(index); return true; 
                case "SELEKTION": Ditem.Selektion = reader.ReadStringValue(index); return true;
                case "B01": Ditem.B01 = reader.ReadStringValue(index); return true;
                case "B02": Ditem.B02 = reader.ReadStringValue(index); return true;
                case "B03": Ditem.B03 = reader.ReadStringValue(index); return true;
                case "B04": Ditem.B04 = reader.ReadStringValue(index); return true;
                case "B05": Ditem.B05 = reader.ReadStringValue(index); return true;
                case "B06": Ditem.B06 = reader.ReadStringValue(index); return true;
                case "B07": Ditem.B07 = reader.ReadStringValue(index); return true;
                case "B08": Ditem.B08 = reader.ReadStringValue(index); return true;
                case "B09": Ditem.B09 = reader.ReadStringValue(index); return true;
                case "B10": Ditem.B10 = reader.ReadStringValue(index); return true;
                case "B11": Ditem.B11 = reader.ReadStringValue(index); return true;
                case "B12": Ditem.B12 = reader.ReadStringValue(index); return true;
                case "B13": Ditem.B13 = reader.ReadStringValue(index); return true;
                case "B14": Ditem.B14 = reader.ReadStringValue(index); return true;
                case "B15": Ditem.B15 = reader.ReadStringValue(index); return true;
                // Z columns are read as floats to match the float? properties.
                case "Z01": Ditem.Z01 = reader.ReadFloatValue(index); return true;
                case "Z02": Ditem.Z02 = reader.ReadFloatValue(index); return true;
                case "Z03": Ditem.Z03 = reader.ReadFloatValue(index); return true;
                case "Z04": Ditem.Z04 = reader.ReadFloatValue(index); return true;
                case "Z05": Ditem.Z05 = reader.ReadFloatValue(index); return true;
                case "Z06": Ditem.Z06 = reader.ReadFloatValue(index); return true;
                case "Z07": Ditem.Z07 = reader.ReadFloatValue(index); return true;
                case "Z08": Ditem.Z08 = reader.ReadFloatValue(index); return true;
                case "Z09": Ditem.Z09 = reader.ReadFloatValue(index); return true;
                case "Z10": Ditem.Z10 = reader.ReadFloatValue(index); return true;
                case "Z11": Ditem.Z11 = reader.ReadFloatValue(index); return true;
                case "Z12": Ditem.Z12 = reader.ReadFloatValue(index); return true;
                case "Z13": Ditem.Z13 = reader.ReadFloatValue(index); return true;
                case "Z14": Ditem.Z14 = reader.ReadFloatValue(index); return true;
                case "Z15": Ditem.Z15 = reader.ReadFloatValue(index); return true;
                // FREI1 and FREI10 to FREI15 are distinct labels. A string switch matches whole
                // names, so FREI1 never matches FREI10.
                case "FREI1": Ditem.Frei1 = reader.ReadStringValue(index); return true;
                case "FREI2": Ditem.Frei2 = reader.ReadStringValue(index); return true;
                case "FREI3": Ditem.Frei3 = reader.ReadStringValue(index); return true;
                case "FREI4": Ditem.Frei4 = reader.ReadStringValue(index); return true;
                case "FREI5": Ditem.Frei5 = reader.ReadStringValue(index); return true;
                case "FREI6": Ditem.Frei6 = reader.ReadStringValue(index); return true;
                case "FREI7": Ditem.Frei7 = reader.ReadStringValue(index); return true;
                case "FREI8": Ditem.Frei8 = reader.ReadStringValue(index); return true;
                case "FREI9": Ditem.Frei9 = reader.ReadStringValue(index); return true;
                case "FREI10": Ditem.Frei10 = reader.ReadStringValue(index); return true;
                case "FREI11": Ditem.Frei11 = reader.ReadStringValue(index); return true;
                case "FREI12": Ditem.Frei12 = reader.ReadStringValue(index); return true;
                case "FREI13": Ditem.Frei13 = reader.ReadStringValue(index); return true;
                case "FREI14": Ditem.Frei14 = reader.ReadStringValue(index); return true;
                case "FREI15": Ditem.Frei15 = reader.ReadStringValue(index); return true;
                case "SUBDIR": Ditem.Subdir = reader.ReadStringValue(index); return true;
                case "SUBDIRCREATED": Ditem.Subdircreated = reader.ReadStringValue(index); return true;
                case "KEHRPLANANKUNDE": Ditem.Kehrplanankunde = reader.ReadBoolValue(index); return true; 
                case "TERMINANMERKUNG": Ditem.Terminanmerkung = reader.ReadStringValue(index); return true;
                case "KEHRPLANTEXT": Ditem.Kehrplantext = reader.ReadStringValue(index); return true;
                case "WUNSCHTAG": Ditem.Wunschtag = reader.ReadShortValue(index); return true;
                case "BEZIRKSKENNZIFFER": Ditem.Bezirkskennziffer = reader.ReadIntValue(index); return true;
                case "GWRCODE": Ditem.Gwrcode = reader.ReadStringValue(index); return true;
                case "MITARBEITERNOTIZ": Ditem.Mitarbeiternotiz = reader.ReadStringValue(index); return true;
                case "BESTELLDATUM": Ditem.Bestelldatum = reader.TryGetDateTime(index); return true; 
                case "BESTELLUNG1": Ditem.Bestellung1 = reader.ReadStringValue(index); return true;
                case "BESTELLUNG2": Ditem.Bestellung2 = reader.ReadStringValue(index); return true;
                case "BESTELLUNG3": Ditem.Bestellung3 = reader.ReadStringValue(index); return true;
                case "BESTELLUNG4": Ditem.Bestellung4 = reader.ReadStringValue(index); return true;
                case "AGWROBJNR": Ditem.Agwrobjnr = reader.ReadStringValue(index); return true;
                case "AGWRSUBCODE": Ditem.Agwrsubcode = reader.ReadStringValue(index); return true;
                case "INSKETCHCHIM": Ditem.Insketchchim = reader.ReadBoolValue(index); return true; 
                case "LATITUDE": Ditem.Latitude = reader.ReadDoubleValue(index); return true;
                case "LONGITUDE": Ditem.Longitude = reader.ReadDoubleValue(index); return true;
                case "BEARBEITUNGDATUM": Ditem.Bearbeitungdatum = reader.TryGetDateTime(index); return true; 
                case "BEARBEITUNGKZ": Ditem.Bearbeitungkz = reader.ReadStringValue(index); return true;
                // Unmatched names go to the base with the original propName, not the CheckPrefix
                // result, so the base applies its own name handling.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }


        /// <summary>
        /// This returns whether a value may be stored under paramName. Every conversion, and the
        /// base check too, runs inside the try, so any exception gives false instead of reaching
        /// the caller.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            // A null paramName makes ToUpper throw inside the try, so the result is false, but
            // only for non-null values. A null value returns true before the name is looked at.
            try
            {
                // Null always passes before any range check, so clearing a date or number is
                // allowed. Only values that are present are tested.
                if (value == null)
                    return true;

                // Names are upper-cased here, so "modus" and "Modus" get the same check. Names not
                // listed fall through to the base checks.
                switch (paramName.ToUpper())
                {
                    case "BEARBEITUNG":
                        // Dates must be in 1940 or later. 1940-01-01 passes and 1939-12-31 fails.
                        // The time of day plays no part.
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "MODUS":
                        // Modus must be between 0 and 12 inclusive, so 12 passes and 13 fails. The
                        // non-short-circuit & converts the value twice. A text value like "abc" or
                        // an out-of-range value like 40000 throws, and the catch below turns that
                        // into false.
                        return (Convert.ToInt16(value) >= 0) & (Convert.ToInt16(value) <= 12);
                    // Aufnahme uses the same rule as Bearbeitung. Convert.ToDateTime parses a
                    // string with the current culture, so text that does not parse throws and is
                    // turned into false.
                    case "AUFNAHME":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    // Only a lower year is tested here; the check has no upper limit.
                    case "FEUERBESCHAU":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "MESSUNG":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "JAHR":
                        // Jahr must be between 1800 and 2200 inclusive. A value that cannot become
                        // a short, such as 70000, throws and so fails.
                        return (Convert.ToInt16(value) >= 1800) & (Convert.ToInt16(value) <= 2200);
                    // A bool or a number passed under a date name makes Convert.ToDateTime throw
                    // an InvalidCastException, which the catch returns as false.
                    case "LETZTEKEHRUNG":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    // Each Letztertermin name has its own case with the same test. A name not
                    // listed here reaches the base check instead.
                    case "LETZTERTERMIN1":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN2":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN3":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN4":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN5":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN6":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    case "LETZTERTERMIN7":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    // Bestelldatum follows the same 1940 rule as the other dates.
                    case "BESTELLDATUM":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    // Bearbeitungdatum gets the 1940 rule under its own name, separate from the
                    // BEARBEITUNG case.
                    case "BEARBEITUNGDATUM":
                        return (Convert.ToDateTime(value).Year >= 1940);
                    // Names not listed get only the base rules. These include every string, every
                    // bool and the Z fields.
                    default:
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                // A failed conversion returns the same false as an out-of-range value, so callers
                // cannot tell the two apart from the result.
                return false;
            }
        }
    }
}
