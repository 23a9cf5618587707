/*
 * Describes one record as a flat set of auto-properties on a class derived from DiId, each tagged
 * with the DbProperty attribute from MeldaVex.DBConnection, with no behaviour beyond plain get and
 * set. Values are stored exactly as assigned. No property checks ranges, trims text or keeps two
 * fields consistent, so those rules belong to whoever fills or reads the object. The Boolean
 * properties differ from the rest: they are non-nullable and pass DataBaseTypes.Access to the
 * attribute.
 */
using System;            // für DateTime
using MeldaVex.DBConnection;  // für DiId, DbProperty, DataBaseTypes

namespace QuaneNo.Base
{
    /// <summary>
    /// There is no constructor, so a new instance starts with every string and nullable property at
    /// null and every Boolean at false; code that needs other starting values must set them after
    /// creating the object.
    /// </summary>
    public class DiJahresobjekte : DiId
    {
        /// <summary>
        /// Nummer, Objekt and Kunde are plain strings, so an empty string and null stay distinct
        /// values here.
        /// </summary>
        [DbProperty] public string Nummer { get; set; }
        [DbProperty] public string Objekt { get; set; }
        [DbProperty] public string Kunde { get; set; }
        /// <summary>
        /// Oj_id, Aid and Bewohner are Int32? and may be null, so readers need HasValue or ??
        /// before using the number.
        /// </summary>
        [DbProperty] public Int32? Oj_id { get; set; }
        [DbProperty] public Int32? Aid { get; set; }
        [DbProperty] public Int32? Bewohner { get; set; }
        /// <summary>
        /// Int16? holds only -32768 to 32767; assigning an int needs an explicit cast, and an
        /// unchecked cast such as (short)40000 wraps to -25536.
        /// </summary>
        [DbProperty] public Int16? Preisklasse { get; set; }
        [DbProperty] public DateTime? Bearbeitung { get; set; }
        /// <summary>
        /// Each Boolean in this class, here and below, is non-nullable and tagged with
        /// DataBaseTypes.Access, so unlike the other columns it cannot carry a missing value and
        /// reads false until set.
        /// </summary>
        [DbProperty(DataBaseTypes.Access)] public Boolean Aliquot { get; set; }
        [DbProperty] public Int16? Firma { get; set; }
        [DbProperty] public Int16? Modus { get; set; }
        [DbProperty] public string Kehrbuch { get; set; }
        [DbProperty] public string Mitarbeiter { get; set; }
        [DbProperty] public string Mitarbeiter2 { get; set; }
        [DbProperty] public string Mitarbeiter3 { get; set; }
        /// <summary>
        /// Wegzeit uses Single, about seven significant digits, while Pauschalbetrag below uses
        /// Double with about fifteen; a value such as 1234.5678 fits in Double but is rounded in
        /// Single.
        /// </summary>
        [DbProperty] public Single? Wegzeit { get; set; }
        [DbProperty] public Double? Pauschalbetrag { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Abrechnen { get; set; }
        [DbProperty] public string Suchcode { get; set; }
        [DbProperty] public string Freitext { get; set; }
        [DbProperty] public string Jahrestext { get; set; }
        [DbProperty] public Int32? Baujahr { get; set; }
        [DbProperty] public Int16? Geohoehe { get; set; }
        [DbProperty] public string Objekttyp { get; set; }
        [DbProperty] public Int32? Besitzer { get; set; }
        /// <summary>
        /// Objgeb is Single? like Wegzeit, and Single is the same type as the float used by the Z
        /// and Anz series further down.
        /// </summary>
        [DbProperty] public Single? Objgeb { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Kehrkarte { get; set; }
        [DbProperty] public string Text { get; set; }
        [DbProperty] public DateTime? Aufnahme { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Jahresabschluss { get; set; }
        [DbProperty] public Int32? Route { get; set; }
        [DbProperty] public Int32? Route2 { get; set; }
        [DbProperty] public Int32? Route3 { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Quittierung { get; set; }
        /// <summary>
        /// Gemeindenr is separate from Ortgemeindenr further down; both are Int32? and nothing here
        /// keeps them equal.
        /// </summary>
        [DbProperty] public Int32? Gemeindenr { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Drucktermine { get; set; }
        [DbProperty] public DateTime? Feuerbeschau { get; set; }
        [DbProperty] public DateTime? Messung { get; set; }
        [DbProperty] public string Vereinbarung { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Druckkehrtermine { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Ktmail { get; set; }
        [DbProperty] public Int16? Hk { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Aktiviert { get; set; }
        [DbProperty] public Int16? Jahr { get; set; }
        [DbProperty] public string Sammelnr { get; set; }
        [DbProperty] public string Objektart { get; set; }
        [DbProperty] public string Internebezeichnung { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Peradresse { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Kehrkunde { get; set; }
        /// <summary>
        /// Vonzeit and Biszeit are independent Int16? values, and the class does not check that one
        /// is not after the other.
        /// </summary>
        [DbProperty] public Int16? Vonzeit { get; set; }
        [DbProperty] public Int16? Biszeit { get; set; }
        [DbProperty] public Int32? Gwz1 { get; set; }
        [DbProperty] public Int32? Gwz2 { get; set; }
        [DbProperty] public Int32? Gwz3 { get; set; }
        [DbProperty] public string Stringfeld { get; set; }
        [DbProperty] public string Kehrbuchtext { get; set; }
        /// <summary>
        /// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat accept any short; no bound, and no
        /// ordering between Abrmonat and Abrmonatmax, is enforced here.
        /// </summary>
        [DbProperty] public Int16? Vonmonat { get; set; }
        [DbProperty] public Int16? Abrmonat { get; set; }
        [DbProperty] public Int16? Abrmonatmax { get; set; }
        [DbProperty] public Int16? Objgebmonat { get; set; }
        [DbProperty] public string Titelname { get; set; }
        [DbProperty] public string Name1 { get; set; }
        [DbProperty] public string Name2 { get; set; }
        [DbProperty] public string Name3 { get; set; }
        [DbProperty] public string Vorname { get; set; }
        [DbProperty] public string Titel { get; set; }
        [DbProperty] public string Anrede { get; set; }
        [DbProperty] public Int32? Adresseid { get; set; }
        [DbProperty] public string Vorwahl { get; set; }
        [DbProperty] public string Tel1 { get; set; }
        [DbProperty] public string Tel2 { get; set; }
        [DbProperty] public string Tel3 { get; set; }
        [DbProperty] public string Www { get; set; }
        [DbProperty] public Int16? Smsindex { get; set; }
        [DbProperty] public string Email { get; set; }
        [DbProperty] public string Email2 { get; set; }
        [DbProperty] public Int16? Emailpermission { get; set; }
        /// <summary>
        /// Blz is an Int32?, so leading zeros are lost: text such as "01234" parsed into it becomes
        /// 1234, whereas Ktonr and Iban next to it are strings and keep their exact characters.
        /// </summary>
        [DbProperty] public Int32? Blz { get; set; }
        [DbProperty] public string Ktonr { get; set; }
        [DbProperty] public string Iban { get; set; }
        [DbProperty] public string Fax { get; set; }
        [DbProperty] public string Strasse { get; set; }
        /// <summary>
        /// Hnr holds only a whole number up to 32767 as Int16?; anything beyond that cannot be held
        /// in Hnr, and Hnrtxt is a separate string column.
        /// </summary>
        [DbProperty] public Int16? Hnr { get; set; }
        [DbProperty] public string Hnrtxt { get; set; }
        [DbProperty] public string Adresse { get; set; }
        [DbProperty] public string Gebiet { get; set; }
        [DbProperty] public Int32? Ortid { get; set; }
        /// <summary>
        /// Plz is a string, so unlike Blz it keeps leading zeros and any non-digit characters.
        /// </summary>
        [DbProperty] public string Plz { get; set; }
        [DbProperty] public string Ort { get; set; }
        [DbProperty] public string Staat { get; set; }
        [DbProperty] public Int32? Ortgemeindenr { get; set; }
        [DbProperty] public string Bezirk { get; set; }
        [DbProperty] public Int16? Fbjahr { get; set; }
        [DbProperty] public string Fbart { get; set; }
        [DbProperty] public Int16? Fbintervall { get; set; }
        [DbProperty] public Int32? Kennfarbe { get; set; }
        [DbProperty] public DateTime? Letztekehrung { get; set; }
        [DbProperty] public string Arbeitsstatus { get; set; }
        [DbProperty] public string Terminstatus { get; set; }
        [DbProperty] public Int16? Terminfixierung { get; set; }
        [DbProperty] public Int16? Kontrollekehrung { get; set; }
        [DbProperty] public string Selektion { get; set; }
        /// <summary>
        /// Letztertermin1 to Letztertermin7 are seven independent nullable dates; nothing here
        /// orders them or shifts values between slots.
        /// </summary>
        [DbProperty] public DateTime? Letztertermin1 { get; set; }
        [DbProperty] public DateTime? Letztertermin2 { get; set; }
        [DbProperty] public DateTime? Letztertermin3 { get; set; }
        [DbProperty] public DateTime? Letztertermin4 { get; set; }
        [DbProperty] public DateTime? Letztertermin5 { get; set; }
        [DbProperty] public DateTime? Letztertermin6 { get; set; }
        [DbProperty] public DateTime? Letztertermin7 { get; set; }
        /// <summary>
        /// Lastchanged is a plain settable date; no code in this class updates it when another
        /// property changes.
        /// </summary>
        [DbProperty] public DateTime? Lastchanged { get; set; }
        [DbProperty] public Int32? Statusid { get; set; }
        /// <summary>
        /// Frei1 to Frei15 form a numbered series of fifteen strings, matching in count the Z01 to
        /// Z15 floats and B01 to B15 strings that follow; any link between same-numbered entries
        /// lives outside this class.
        /// </summary>
        [DbProperty] public string Frei1 { get; set; }
        [DbProperty] public string Frei2 { get; set; }
        [DbProperty] public string Frei3 { get; set; }
        [DbProperty] public string Frei4 { get; set; }
        [DbProperty] public string Frei5 { get; set; }
        [DbProperty] public string Frei6 { get; set; }
        [DbProperty] public string Frei7 { get; set; }
        [DbProperty] public string Frei8 { get; set; }
        [DbProperty] public string Frei9 { get; set; }
        [DbProperty] public string Frei10 { get; set; }
        [DbProperty] public string Frei11 { get; set; }
        [DbProperty] public string Frei12 { get; set; }
        [DbProperty] public string Frei13 { get; set; }
        [DbProperty] public string Frei14 { get; set; }
        [DbProperty] public string Frei15 { get; set; }
        [DbProperty] public float? Z01 { get; set; }
        [DbProperty] public float? Z02 { get; set; }
        [DbProperty] public float? Z03 { get; set; }
        [DbProperty] public float? Z04 { get; set; }
        [DbProperty] public float? Z05 { get; set; }
        [DbProperty] public float? Z06 { get; set; }
        [DbProperty] public float? Z07 { get; set; }
        [DbProperty] public float? Z08 { get; set; }
        [DbProperty] public float? Z09 { get; set; }
        [DbProperty] public float? Z10 { get; set; }
        [DbProperty] public float? Z11 { get; set; }
        [DbProperty] public float? Z12 { get; set; }
        [DbProperty] public float? Z13 { get; set; }
        [DbProperty] public float? Z14 { get; set; }
        [DbProperty] public float? Z15 { get; set; }
        [DbProperty] public string B01 { get; set; }
        [DbProperty] public string B02 { get; set; }
        [DbProperty] public string B03 { get; set; }
        [DbProperty] public string B04 { get; set; }
        [DbProperty] public string B05 { get; set; }
        [DbProperty] public string B06 { get; set; }
        [DbProperty] public string B07 { get; set; }
        [DbProperty] public string B08 { get; set; }
        [DbProperty] public string B09 { get; set; }
        [DbProperty] public string B10 { get; set; }
        [DbProperty] public string B11 { get; set; }
        [DbProperty] public string B12 { get; set; }
        [DbProperty] public string B13 { get; set; }
        [DbProperty] public string B14 { get; set; }
        [DbProperty] public string B15 { get; set; }
        [DbProperty] public DateTime? Bestelldatum { get; set; }
        [DbProperty] public string Bestellung1 { get; set; }
        [DbProperty] public string Bestellung2 { get; set; }
        [DbProperty] public string Bestellung3 { get; set; }
        [DbProperty] public string Bestellung4 { get; set; }
        /// <summary>
        /// Betrag0 to Betrag5 and Anz0 to Anz5 are numbered from 0, giving six entries each, while
        /// the Frei, Z, B and Tour series start at 1.
        /// </summary>
        [DbProperty] public Double? Betrag0 { get; set; }
        [DbProperty] public Double? Betrag1 { get; set; }
        [DbProperty] public Double? Betrag2 { get; set; }
        [DbProperty] public Double? Betrag3 { get; set; }
        [DbProperty] public Double? Betrag4 { get; set; }
        [DbProperty] public Double? Betrag5 { get; set; }
        [DbProperty] public float? Anz0 { get; set; }
        [DbProperty] public float? Anz1 { get; set; }
        [DbProperty] public float? Anz2 { get; set; }
        [DbProperty] public float? Anz3 { get; set; }
        [DbProperty] public float? Anz4 { get; set; }
        [DbProperty] public float? Anz5 { get; set; }
        [DbProperty] public string Subdir { get; set; }
        /// <summary>
        /// Subdircreated is a string, not a DateTime? or Boolean, so whatever it records is kept as
        /// text.
        /// </summary>
        [DbProperty] public string Subdircreated { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Kehrplanankunde { get; set; }
        [DbProperty] public string Terminanmerkung { get; set; }
        [DbProperty] public string Kehrplantext { get; set; }
        [DbProperty] public Int16? Wunschtag { get; set; }
        [DbProperty] public string Mitarbeiternotiz { get; set; }
        /// <summary>
        /// Tour1 to Tour6 are Int16? and Sort1 to Sort6 below are Double?, six of each.
        /// </summary>
        [DbProperty] public Int16? Tour1 { get; set; }
        [DbProperty] public Int16? Tour2 { get; set; }
        [DbProperty] public Int16? Tour3 { get; set; }
        [DbProperty] public Int16? Tour4 { get; set; }
        [DbProperty] public Int16? Tour5 { get; set; }
        [DbProperty] public Int16? Tour6 { get; set; }
        [DbProperty] public string Kehrgang { get; set; }
        [DbProperty] public string Tourfolge { get; set; }
        [DbProperty] public Double? Sort1 { get; set; }
        [DbProperty] public Double? Sort2 { get; set; }
        [DbProperty] public Double? Sort3 { get; set; }
        [DbProperty] public Double? Sort4 { get; set; }
        [DbProperty] public Double? Sort5 { get; set; }
        [DbProperty] public Double? Sort6 { get; set; }
        [DbProperty(DataBaseTypes.Access)] public Boolean Insketchchim { get; set; }
        /// <summary>
        /// Bearbeitungdatum is a second DateTime? beside Bearbeitung near the top; the two are
        /// separate columns and neither is derived from the other.
        /// </summary>
        [DbProperty] public DateTime? Bearbeitungdatum { get; set; }
        [DbProperty] public string Bearbeitungkz { get; set; }
    }
}
