/*
 * Represents one record as a set of typed properties backed by a single DiVwObjekt data item,
 * which is created on first access and then reused by the instance. The constructor seeds a subset
 * of columns with null, zero or false, and the public setters send every change through the
 * inherited SetPropValue and store whatever it returns. LoadProperty fills the data item straight
 * from an IDataReader, one named column at a time. InternalCheckValue decides whether a candidate
 * value is acceptable for a few date and number columns. The record id also lives in the data
 * item, read and written through IdGetter and IdSetter.
 */
#nullable disable
using System;
using System.Data;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base
{
    /// <summary>
    /// Derives from RecordId and plugs into it through the overridden hooks below: CreateDataItem
    /// supplies the storage object, IdGetter and IdSetter map the id onto it, GetData hands it out,
    /// and LoadProperty and InternalCheckValue handle the columns of this record. Column names this
    /// class does not know are passed back to the base implementations.
    /// </summary>
    public class EVwObjekt : RecordId
    {

#region enitytype EVwObjekt
        /// <summary>
        /// Backing field for Ditem; it stays null until the first access through Ditem, and nothing
        /// in this class resets it afterwards, so every property of one instance reads and writes
        /// the same data item.
        /// </summary>
        private DiVwObjekt ditem = null;

        /// <summary>
        /// Creates the data item lazily with ??=, so the first caller, which is the constructor,
        /// triggers CreateDataItem and later calls reuse the result. The result is cast with as, so
        /// an override of CreateDataItem must return a DiVwObjekt or a type derived from it;
        /// anything else leaves the field null, the ??= runs again on the next access, and property
        /// access throws NullReferenceException.
        /// </summary>
        public DiVwObjekt Ditem { get { return ditem ??= CreateDataItem() as DiVwObjekt; } }

        /// <summary>
        /// Factory hook used by Ditem; it returns a new DiVwObjekt on each call, so calling it
        /// directly does not replace or touch the cached item.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiVwObjekt(); }

        /// <summary>
        /// Returns the cached data item cast to the requested type; if T is not a type the
        /// DiVwObjekt converts to by reference, the as cast gives null instead of throwing. For
        /// example GetData&lt;DiVwObjekt&gt;() returns the same instance as Ditem.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }


        /// <summary>
        /// Reads the id from the data item, so the id and the column values are stored together;
        /// the call also creates the data item if it does not exist yet.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }
        /// <summary>
        /// Writes the id directly into the data item without going through SetPropValue, unlike the
        /// public property setters; a null id is stored as is.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }
		
        /// <summary>
        /// Seeds a subset of columns so a new record starts from known values: strings are null,
        /// numbers 0 and flags false. Columns not listed here, such as Kehrbuch or Wegzeit, keep
        /// whatever a new DiVwObjekt holds. These writes go to Ditem directly rather than through
        /// the property setters, so SetPropValue does not see them.
        /// </summary>
        public EVwObjekt()
        {
            Ditem.Nummer = null;
            Ditem.Objekt = null;
            // Bewohner is nullable but starts at 0, so a new record reports 0 rather than null
            // until a value is set or loaded.
            Ditem.Bewohner = 0;
            Ditem.Kunde = null;
            Ditem.Preisklasse = 0;
            Ditem.Bearbeitung = null;
            Ditem.Aliquot = false;
            Ditem.Firma = 0;
            // The 0 stored for Modus lies inside the 0 to 12 range that InternalCheckValue accepts
            // for MODUS.
            Ditem.Modus = 0;
            Ditem.Abrechnen = false;
            Ditem.Kehrkarte = false;
            Ditem.Jahresabschluss = false;
            Ditem.Quittierung = false;
            Ditem.Drucktermine = false;
            Ditem.Druckkehrtermine = false;
            Ditem.Aktiviert = false;
            // The 0 stored for Jahr is below the 1800 to 2200 range that InternalCheckValue
            // accepts for JAHR; since it is written to Ditem directly, no check is applied to it
            // here.
            Ditem.Jahr = 0;
            Ditem.Sammelnr = null;
            Ditem.Kehrkunde = false;
            Ditem.Peradresse = false;
            Ditem.Ktmail = false;
            Ditem.Fbintervall = 0;
            // Oj_id starts at 0, not null, like the other numeric defaults in this constructor.
            Ditem.Oj_id = 0;
            Ditem.Kehrplanankunde = false;
            Ditem.Insketchchim = false;
        }

        /// <summary>
        /// Each property follows the same pattern: the getter reads the data item field, and the
        /// setter passes the property name, the current value and the new value to SetPropValue and
        /// stores its return value. Whatever SetPropValue returns, not the raw argument, ends up in
        /// the data item. The name is passed as a string literal, so renaming a property means
        /// updating that literal as well.
        /// </summary>
        public string Nummer { get { return Ditem.Nummer; } set { Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value); } }
        public string Objekt { get { return Ditem.Objekt; } set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); } }
        public int? Bewohner { get { return Ditem.Bewohner; } set { Ditem.Bewohner = SetPropValue("Bewohner", Ditem.Bewohner, value); } }
        public string Kunde { get { return Ditem.Kunde; } set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); } }
        public short? Preisklasse { get { return Ditem.Preisklasse; } set { Ditem.Preisklasse = SetPropValue("Preisklasse", Ditem.Preisklasse, value); } }
        /// <summary>
        /// Bearbeitung and the other DateTime? columns listed in InternalCheckValue are accepted
        /// there only for years from 1940 on; null always passes that check.
        /// </summary>
        public DateTime? Bearbeitung { get { return Ditem.Bearbeitung; } set { Ditem.Bearbeitung = SetPropValue("Bearbeitung", Ditem.Bearbeitung, value); } }
        public bool Aliquot { get { return Ditem.Aliquot; } set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value); } }
        public short? Firma { get { return Ditem.Firma; } set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); } }
        /// <summary>
        /// InternalCheckValue accepts Modus values from 0 to 12 inclusive, so 12 passes and 13
        /// fails.
        /// </summary>
        public short? Modus { get { return Ditem.Modus; } set { Ditem.Modus = SetPropValue("Modus", Ditem.Modus, value); } }
        /// <summary>
        /// Kehrbuch is not seeded by the constructor, so a new record keeps the data item's initial
        /// value here.
        /// </summary>
        public string Kehrbuch { get { return Ditem.Kehrbuch; } set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value); } }
        public float? Wegzeit { get { return Ditem.Wegzeit; } set { Ditem.Wegzeit = SetPropValue("Wegzeit", Ditem.Wegzeit, value); } }
        public double? Pauschalbetrag { get { return Ditem.Pauschalbetrag; } set { Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag", Ditem.Pauschalbetrag, value); } }
        public bool Abrechnen { get { return Ditem.Abrechnen; } set { Ditem.Abrechnen = SetPropValue("Abrechnen", Ditem.Abrechnen, value); } }
        public string Suchcode { get { return Ditem.Suchcode; } set { Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value); } }
        public string Freitext { get { return Ditem.Freitext; } set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value); } }
        public int? Baujahr { get { return Ditem.Baujahr; } set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value); } }
        public short? Geohoehe { get { return Ditem.Geohoehe; } set { Ditem.Geohoehe = SetPropValue("Geohoehe", Ditem.Geohoehe, value); } }
        public string Objekttyp { get { return Ditem.Objekttyp; } set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value); } }
        public int? Besitzer { get { return Ditem.Besitzer; } set { Ditem.Besitzer = SetPropValue("Besitzer", Ditem.Besitzer, value); } }
        public float? Objgeb { get { return Ditem.Objgeb; } set { Ditem.Objgeb = SetPropValue("Objgeb", Ditem.Objgeb, value); } }
        public bool Kehrkarte { get { return Ditem.Kehrkarte; } set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value); } }
        public string Text { get { return Ditem.Text; } set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); } }
        public DateTime? Aufnahme { get { return Ditem.Aufnahme; } set { Ditem.Aufnahme = SetPropValue("Aufnahme", Ditem.Aufnahme, value); } }
        public bool Jahresabschluss { get { return Ditem.Jahresabschluss; } set { Ditem.Jahresabschluss = SetPropValue("Jahresabschluss", Ditem.Jahresabschluss, value); } }
        public bool Quittierung { get { return Ditem.Quittierung; } set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value); } }
        public int? Gemeindenr { get { return Ditem.Gemeindenr; } set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); } }
        public bool Drucktermine { get { return Ditem.Drucktermine; } set { Ditem.Drucktermine = SetPropValue("Drucktermine", Ditem.Drucktermine, value); } }
        public DateTime? Feuerbeschau { get { return Ditem.Feuerbeschau; } set { Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value); } }
        public DateTime? Messung { get { return Ditem.Messung; } set { Ditem.Messung = SetPropValue("Messung", Ditem.Messung, value); } }
        public string Vereinbarung { get { return Ditem.Vereinbarung; } set { Ditem.Vereinbarung = SetPropValue("Vereinbarung", Ditem.Vereinbarung, value); } }
        public bool Druckkehrtermine { get { return Ditem.Druckkehrtermine; } set { Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine", Ditem.Druckkehrtermine, value); } }
        public short? Hk { get { return Ditem.Hk; } set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value); } }
        public bool Aktiviert { get { return Ditem.Aktiviert; } set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); } }
        /// <summary>
        /// Jahr passes InternalCheckValue only from 1800 to 2200 inclusive, so 2200 is accepted
        /// while 2201 or the constructor default 0 is not.
        /// </summary>
        public short? Jahr { get { return Ditem.Jahr; } set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); } }
        public string Sammelnr { get { return Ditem.Sammelnr; } set { Ditem.Sammelnr = SetPropValue("Sammelnr", Ditem.Sammelnr, value); } }
        public bool Kehrkunde { get { return Ditem.Kehrkunde; } set { Ditem.Kehrkunde = SetPropValue("Kehrkunde", Ditem.Kehrkunde, value); } }
        public short? Vonzeit { get { return Ditem.Vonzeit; } set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value); } }
        public short? Biszeit { get { return Ditem.Biszeit; } set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value); } }
        public string Outlookid { get { return Ditem.Outlookid; } set { Ditem.Outlookid = SetPropValue("Outlookid", Ditem.Outlookid, value); } }
        public string Objektart { get { return Ditem.Objektart; } set { Ditem.Objektart = SetPropValue("Objektart", Ditem.Objektart, value); } }
        public bool Peradresse { get { return Ditem.Peradresse; } set { Ditem.Peradresse = SetPropValue("Peradresse", Ditem.Peradresse, value); } }
        public string Internebezeichnung { get { return Ditem.Internebezeichnung; } set { Ditem.Internebezeichnung = SetPropValue("Internebezeichnung", Ditem.Internebezeichnung, value); } }
        public bool Ktmail { get { return Ditem.Ktmail; } set { Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value); } }
        /// <summary>
        /// Lastchangeid has a public setter like every other column; nothing in this class updates
        /// it on its own.
        /// </summary>
        public int? Lastchangeid { get { return Ditem.Lastchangeid; } set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); } }
        public string Stringfeld { get { return Ditem.Stringfeld; } set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); } }
        public DateTime? Letztekehrung { get { return Ditem.Letztekehrung; } set { Ditem.Letztekehrung = SetPropValue("Letztekehrung", Ditem.Letztekehrung, value); } }
        public int? Statusid { get { return Ditem.Statusid; } set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value); } }
        public int? Route { get { return Ditem.Route; } set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); } }
        public int? Route2 { get { return Ditem.Route2; } set { Ditem.Route2 = SetPropValue("Route2", Ditem.Route2, value); } }
        public int? Route3 { get { return Ditem.Route3; } set { Ditem.Route3 = SetPropValue("Route3", Ditem.Route3, value); } }
        public string Mitarbeiter { get { return Ditem.Mitarbeiter; } set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); } }
        public string Mitarbeiter2 { get { return Ditem.Mitarbeiter2; } set { Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2", Ditem.Mitarbeiter2, value); } }
        public string Mitarbeiter3 { get { return Ditem.Mitarbeiter3; } set { Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3", Ditem.Mitarbeiter3, value); } }
        public int? Kennfarbe { get { return Ditem.Kennfarbe; } set { Ditem.Kennfarbe = SetPropValue("Kennfarbe", Ditem.Kennfarbe, value); } }
        public short? Fbjahr { get { return Ditem.Fbjahr; } set { Ditem.Fbjahr = SetPropValue("Fbjahr", Ditem.Fbjahr, value); } }
        public string Fbart { get { return Ditem.Fbart; } set { Ditem.Fbart = SetPropValue("Fbart", Ditem.Fbart, value); } }
        public short? Fbintervall { get { return Ditem.Fbintervall; } set { Ditem.Fbintervall = SetPropValue("Fbintervall", Ditem.Fbintervall, value); } }
        public int? Gwz1 { get { return Ditem.Gwz1; } set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value); } }
        public int? Gwz2 { get { return Ditem.Gwz2; } set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value); } }
        public int? Gwz3 { get { return Ditem.Gwz3; } set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value); } }
        public string Kehrbuchtext { get { return Ditem.Kehrbuchtext; } set { Ditem.Kehrbuchtext = SetPropValue("Kehrbuchtext", Ditem.Kehrbuchtext, value); } }
        public string Arbeitsstatus { get { return Ditem.Arbeitsstatus; } set { Ditem.Arbeitsstatus = SetPropValue("Arbeitsstatus", Ditem.Arbeitsstatus, value); } }
        public string Terminstatus { get { return Ditem.Terminstatus; } set { Ditem.Terminstatus = SetPropValue("Terminstatus", Ditem.Terminstatus, value); } }
        public short? Terminfixierung { get { return Ditem.Terminfixierung; } set { Ditem.Terminfixierung = SetPropValue("Terminfixierung", Ditem.Terminfixierung, value); } }
        public short? Kontrollekehrung { get { return Ditem.Kontrollekehrung; } set { Ditem.Kontrollekehrung = SetPropValue("Kontrollekehrung", Ditem.Kontrollekehrung, value); } }
        public string Selektion { get { return Ditem.Selektion; } set { Ditem.Selektion = SetPropValue("Selektion", Ditem.Selektion, value); } }
        /// <summary>
        /// The seven Letztertermin columns share one layout: DateTime? properties, read with
        /// TryGetDateTime in LoadProperty, and each checked for a year of at least 1940 by
        /// InternalCheckValue.
        /// </summary>
        public DateTime? Letztertermin1 { get { return Ditem.Letztertermin1; } set { Ditem.Letztertermin1 = SetPropValue("Letztertermin1", Ditem.Letztertermin1, value); } }
        public DateTime? Letztertermin2 { get { return Ditem.Letztertermin2; } set { Ditem.Letztertermin2 = SetPropValue("Letztertermin2", Ditem.Letztertermin2, value); } }
        public DateTime? Letztertermin3 { get { return Ditem.Letztertermin3; } set { Ditem.Letztertermin3 = SetPropValue("Letztertermin3", Ditem.Letztertermin3, value); } }
        public DateTime? Letztertermin4 { get { return Ditem.Letztertermin4; } set { Ditem.Letztertermin4 = SetPropValue("Letztertermin4", Ditem.Letztertermin4, value); } }
        public DateTime? Letztertermin5 { get { return Ditem.Letztertermin5; } set { Ditem.Letztertermin5 = SetPropValue("Letztertermin5", Ditem.Letztertermin5, value); } }
        public DateTime? Letztertermin6 { get { return Ditem.Letztertermin6; } set { Ditem.Letztertermin6 = SetPropValue("Letztertermin6", Ditem.Letztertermin6, value); } }
        public DateTime? Letztertermin7 { get { return Ditem.Letztertermin7; } set { Ditem.Letztertermin7 = SetPropValue("Letztertermin7", Ditem.Letztertermin7, value); } }
        public int? Oj_id { get { return Ditem.Oj_id; } set { Ditem.Oj_id = SetPropValue("Oj_id", Ditem.Oj_id, value); } }
        /// <summary>
        /// B01 to B15 are fifteen string columns with identical handling; LoadProperty reads each
        /// one with ReadStringValue under the matching upper-case label, and none has a rule in
        /// InternalCheckValue.
        /// </summary>
        public string B01 { get { return Ditem.B01; } set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value); } }
        public string B02 { get { return Ditem.B02; } set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value); } }
        public string B03 { get { return Ditem.B03; } set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value); } }
        public string B04 { get { return Ditem.B04; } set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value); } }
        public string B05 { get { return Ditem.B05; } set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value); } }
        public string B06 { get { return Ditem.B06; } set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value); } }
        public string B07 { get { return Ditem.B07; } set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value); } }
        public string B08 { get { return Ditem.B08; } set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value); } }
        public string B09 { get { return Ditem.B09; } set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value); } }
        public string B10 { get { return Ditem.B10; } set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value); } }
        public string B11 { get { return Ditem.B11; } set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value); } }
        public string B12 { get { return Ditem.B12; } set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value); } }
        public string B13 { get { return Ditem.B13; } set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value); } }
        public string B14 { get { return Ditem.B14; } set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value); } }
        public string B15 { get { return Ditem.B15; } set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value); } }
        /// <summary>
        /// Z01 to Z15 are float? columns, so LoadProperty reads them with ReadFloatValue, and a
        /// double assigned by a caller must first be narrowed to float.
        /// </summary>
        public float? Z01 { get { return Ditem.Z01; } set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value); } }
        public float? Z02 { get { return Ditem.Z02; } set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value); } }
        public float? Z03 { get { return Ditem.Z03; } set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value); } }
        public float? Z04 { get { return Ditem.Z04; } set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value); } }
        public float? Z05 { get { return Ditem.Z05; } set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value); } }
        public float? Z06 { get { return Ditem.Z06; } set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value); } }
        public float? Z07 { get { return Ditem.Z07; } set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value); } }
        public float? Z08 { get { return Ditem.Z08; } set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value); } }
        public float? Z09 { get { return Ditem.Z09; } set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value); } }
        public float? Z10 { get { return Ditem.Z10; } set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value); } }
        public float? Z11 { get { return Ditem.Z11; } set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value); } }
        public float? Z12 { get { return Ditem.Z12; } set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value); } }
        public float? Z13 { get { return Ditem.Z13; } set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value); } }
        public float? Z14 { get { return Ditem.Z14; } set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value); } }
        public float? Z15 { get { return Ditem.Z15; } set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value); } }
        /// <summary>
        /// Frei1 to Frei15 are plain string columns with no entry in InternalCheckValue, so any
        /// value, including an empty string, goes to the base check.
        /// </summary>
        public string Frei1 { get { return Ditem.Frei1; } set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value); } }
        public string Frei2 { get { return Ditem.Frei2; } set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value); } }
        public string Frei3 { get { return Ditem.Frei3; } set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value); } }
        public string Frei4 { get { return Ditem.Frei4; } set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value); } }
        public string Frei5 { get { return Ditem.Frei5; } set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value); } }
        public string Frei6 { get { return Ditem.Frei6; } set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value); } }
        public string Frei7 { get { return Ditem.Frei7; } set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value); } }
        public string Frei8 { get { return Ditem.Frei8; } set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value); } }
        public string Frei9 { get { return Ditem.Frei9; } set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value); } }
        public string Frei10 { get { return Ditem.Frei10; } set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value); } }
        public string Frei11 { get { return Ditem.Frei11; } set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value); } }
        public string Frei12 { get { return Ditem.Frei12; } set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value); } }
        public string Frei13 { get { return Ditem.Frei13; } set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value); } }
        public string Frei14 { get { return Ditem.Frei14; } set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value); } }
        public string Frei15 { get { return Ditem.Frei15; } set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value); } }
        public string Subdir { get { return Ditem.Subdir; } set { Ditem.Subdir = SetPropValue("Subdir", Ditem.Subdir, value); } }
        public string Subdircreated { get { return Ditem.Subdircreated; } set { Ditem.Subdircreated = SetPropValue("Subdircreated", Ditem.Subdircreated, value); } }
        /// <summary>
        /// Kehrplanankunde is a non-nullable bool seeded to false by the constructor and read with
        /// ReadBoolValue.
        /// </summary>
        public bool Kehrplanankunde { get { return Ditem.Kehrplanankunde; } set { Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde", Ditem.Kehrplanankunde, value); } }
        public string Terminanmerkung { get { return Ditem.Terminanmerkung; } set { Ditem.Terminanmerkung = SetPropValue("Terminanmerkung", Ditem.Terminanmerkung, value); } }
        public string Kehrplantext { get { return Ditem.Kehrplantext; } set { Ditem.Kehrplantext = SetPropValue("Kehrplantext", Ditem.Kehrplantext, value); } }
        public short? Wunschtag { get { return Ditem.Wunschtag; } set { Ditem.Wunschtag = SetPropValue("Wunschtag", Ditem.Wunschtag, value); } }
        public string Mitarbeiternotiz { get { return Ditem.Mitarbeiternotiz; } set { Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value); } }
        /// <summary>
        /// Tour1 to Tour6 are short? columns read with ReadShortValue; they have no range rule in
        /// this class.
        /// </summary>
        public short? Tour1 { get { return Ditem.Tour1; } set { Ditem.Tour1 = SetPropValue("Tour1", Ditem.Tour1, value); } }
        public short? Tour2 { get { return Ditem.Tour2; } set { Ditem.Tour2 = SetPropValue("Tour2", Ditem.Tour2, value); } }
        public short? Tour3 { get { return Ditem.Tour3; } set { Ditem.Tour3 = SetPropValue("Tour3", Ditem.Tour3, value); } }
        public short? Tour4 { get { return Ditem.Tour4; } set { Ditem.Tour4 = SetPropValue("Tour4", Ditem.Tour4, value); } }
        public short? Tour5 { get { return Ditem.Tour5; } set { Ditem.Tour5 = SetPropValue("Tour5", Ditem.Tour5, value); } }
        public short? Tour6 { get { return Ditem.Tour6; } set { Ditem.Tour6 = SetPropValue("Tour6", Ditem.Tour6, value); } }
        public string Kehrgang { get { return Ditem.Kehrgang; } set { Ditem.Kehrgang = SetPropValue("Kehrgang", Ditem.Kehrgang, value); } }
        public string Tourfolge { get { return Ditem.Tourfolge; } set { Ditem.Tourfolge = SetPropValue("Tourfolge", Ditem.Tourfolge, value); } }
        /// <summary>
        /// Sort1 to Sort6 are double? columns read with ReadDoubleValue; they have no range rule in
        /// this class either.
        /// </summary>
        public double? Sort1 { get { return Ditem.Sort1; } set { Ditem.Sort1 = SetPropValue("Sort1", Ditem.Sort1, value); } }
        public double? Sort2 { get { return Ditem.Sort2; } set { Ditem.Sort2 = SetPropValue("Sort2", Ditem.Sort2, value); } }
        public double? Sort3 { get { return Ditem.Sort3; } set { Ditem.Sort3 = SetPropValue("Sort3", Ditem.Sort3, value); } }
        public double? Sort4 { get { return Ditem.Sort4; } set { Ditem.Sort4 = SetPropValue("Sort4", Ditem.Sort4, value); } }
        public double? Sort5 { get { return Ditem.Sort5; } set { Ditem.Sort5 = SetPropValue("Sort5", Ditem.Sort5, value); } }
        public double? Sort6 { get { return Ditem.Sort6; } set { Ditem.Sort6 = SetPropValue("Sort6", Ditem.Sort6, value); } }
        public bool Insketchchim { get { return Ditem.Insketchchim; } set { Ditem.Insketchchim = SetPropValue("Insketchchim", Ditem.Insketchchim, value); } }
        /// <summary>
        /// Bearbeitungdatum is the last column handled in InternalCheckValue and, like the other
        /// dates, needs a year of at least 1940 to pass.
        /// </summary>
        public DateTime? Bearbeitungdatum { get { return Ditem.Bearbeitungdatum; } set { Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum", Ditem.Bearbeitungdatum, value); } }
        public string Bearbeitungkz { get { return Ditem.Bearbeitungkz; } set { Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz", Ditem.Bearbeitungkz, value); } }
        /// <summary>
        /// Stores one reader column into the data item and reports whether it was handled. The
        /// column name is first passed through CheckPrefix, and the result is matched against
        /// upper-case labels, so a match relies on CheckPrefix returning names in that form. The
        /// reader call for each label matches the property type, with separate calls for string,
        /// int?, short?, float?, double?, bool and DateTime?. Values go straight into the data
        /// item, bypassing the property setters and SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
			// The switch is on the CheckPrefix result, not on propName itself; propName is only
			// used again when falling through to the base.
			switch (CheckPrefix(propName)) 
			{			
				// For example a column named NUMMER at position 0 is read with ReadStringValue(0),
				// stored in Ditem.Nummer, and the method then returns true.
				case "NUMMER": Ditem.Nummer = reader.ReadStringValue(index); break;
				case "OBJEKT": Ditem.Objekt = reader.ReadStringValue(index); break;
				case "BEWOHNER": Ditem.Bewohner = reader.ReadIntValue(index); break;
				case "KUNDE": Ditem.Kunde = reader.ReadStringValue(index); break;
				case "PREISKLASSE": Ditem.Preisklasse = reader.ReadShortValue(index); break;
				// Date columns use TryGetDateTime rather than one of the Read methods, and the
				// result is stored in a DateTime? field.
				case "BEARBEITUNG": Ditem.Bearbeitung = reader.TryGetDateTime(index); break;
				case "ALIQUOT": Ditem.Aliquot = reader.ReadBoolValue(index); break;
				case "FIRMA": Ditem.Firma = reader.ReadShortValue(index); break;
				case "MODUS": Ditem.Modus = reader.ReadShortValue(index); break;
				case "KEHRBUCH": Ditem.Kehrbuch = reader.ReadStringValue(index); break;
				// WEGZEIT is read as float and PAUSCHALBETRAG as double, matching the float?
				// Wegzeit and double? Pauschalbetrag properties.
				case "WEGZEIT": Ditem.Wegzeit = reader.ReadFloatValue(index); break;
				case "PAUSCHALBETRAG": Ditem.Pauschalbetrag = reader.ReadDoubleValue(index); break;
				case "ABRECHNEN": Ditem.Abrechnen = reader.ReadBoolValue(index); break;
				case "SUCHCODE": Ditem.Suchcode = reader.ReadStringValue(index); break;
				case "FREITEXT": Ditem.Freitext = reader.ReadStringValue(index); break;
				case "BAUJAHR": Ditem.Baujahr = reader.ReadIntValue(index); break;
				case "GEOHOEHE": Ditem.Geohoehe = reader.ReadShortValue(index); break;
				case "OBJEKTTYP": Ditem.Objekttyp = reader.ReadStringValue(index); break;
				case "BESITZER": Ditem.Besitzer = reader.ReadIntValue(index); break;
				case "OBJGEB": Ditem.Objgeb = reader.ReadFloatValue(index); break;
				case "KEHRKARTE": Ditem.Kehrkarte = reader.ReadBoolValue(index); break;
				case "TEXT": Ditem.Text = reader.ReadStringValue(index); break;
				case "AUFNAHME": Ditem.Aufnahme = reader.TryGetDateTime(index); break;
				case "JAHRESABSCHLUSS": Ditem.Jahresabschluss = reader.ReadBoolValue(index); break;
				case "QUITTIERUNG": Ditem.Quittierung = reader.ReadBoolValue(index); break;
				case "GEMEINDENR": Ditem.Gemeindenr = reader.ReadIntValue(index); break;
				case "DRUCKTERMINE": Ditem.Drucktermine = reader.ReadBoolValue(index); break;
				case "FEUERBESCHAU": Ditem.Feuerbeschau = reader.TryGetDateTime(index); break;
				// MESSUNG, like FEUERBESCHAU above it, is a date column that InternalCheckValue
				// also checks against the 1940 lower bound.
				case "MESSUNG": Ditem.Messung = reader.TryGetDateTime(index); break;
				case "VEREINBARUNG": Ditem.Vereinbarung = reader.ReadStringValue(index); break;
				case "DRUCKKEHRTERMINE": Ditem.Druckkehrtermine = reader.ReadBoolValue(index); break;
				// The two-letter label HK maps to the short? Hk property and is read with
				// ReadShortValue.
				case "HK": Ditem.Hk = reader.ReadShortValue(index); break;
				case "AKTIVIERT": Ditem.Aktiviert = reader.ReadBoolValue(index); break;
				case "JAHR": Ditem.Jahr = reader.ReadShortValue(index); break;
				case "SAMMELNR": Ditem.Sammelnr = reader.ReadStringValue(index); break;
				case "KEHRKUNDE": Ditem.Kehrkunde = reader.ReadBoolValue(index); break;
				case "VONZEIT": Ditem.Vonzeit = reader.ReadShortValue(index); break;
				case "BISZEIT": Ditem.Biszeit = reader.ReadShortValue(index); break;
				case "OUTLOOKID": Ditem.Outlookid = reader.ReadStringValue(index); break;
				case "OBJEKTART": Ditem.Objektart = reader.ReadStringValue(index); break;
				case "PERADRESSE": Ditem.Peradresse = reader.ReadBoolValue(index); break;
				case "INTERNEBEZEICHNUNG": Ditem.Internebezeichnung = reader.ReadStringValue(index); break;
				case "KTMAIL": Ditem.Ktmail = reader.ReadBoolValue(index); break;
				case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); break;
				case "STRINGFELD": Ditem.Stringfeld = reader.ReadStringValue(index); break;
				case "LETZTEKEHRUNG": Ditem.Letztekehrung = reader.TryGetDateTime(index); break;
				case "STATUSID": Ditem.Statusid = reader.ReadIntValue(index); break;
				case "ROUTE": Ditem.Route = reader.ReadIntValue(index); break;
				case "ROUTE2": Ditem.Route2 = reader.ReadIntValue(index); break;
				case "ROUTE3": Ditem.Route3 = reader.ReadIntValue(index); break;
				case "MITARBEITER": Ditem.Mitarbeiter = reader.ReadStringValue(index); break;
				case "MITARBEITER2": Ditem.Mitarbeiter2 = reader.ReadStringValue(index); break;
				case "MITARBEITER3": Ditem.Mitarbeiter3 = reader.ReadStringValue(index); break;
				case "KENNFARBE": Ditem.Kennfarbe = reader.ReadIntValue(index); break;
				case "FBJAHR": Ditem.Fbjahr = reader.ReadShortValue(index); break;
				case "FBART": Ditem.Fbart = reader.ReadStringValue(index); break;
				case "FBINTERVALL": Ditem.Fbintervall = reader.ReadShortValue(index); break;
				case "GWZ1": Ditem.Gwz1 = reader.ReadIntValue(index); break;
				case "GWZ2": Ditem.Gwz2 = reader.ReadIntValue(index); break;
				case "GWZ3": Ditem.Gwz3 = reader.ReadIntValue(index); break;
				case "KEHRBUCHTEXT": Ditem.Kehrbuchtext = reader.ReadStringValue(index); break;
				case "ARBEITSSTATUS": Ditem.Arbeitsstatus = reader.ReadStringValue(index); break;
				case "TERMINSTATUS": Ditem.Terminstatus = reader.ReadStringValue(index); break;
				case "TERMINFIXIERUNG": Ditem.Terminfixierung = reader.ReadShortValue(index); break;
				case "KONTROLLEKEHRUNG": Ditem.Kontrollekehrung = reader.ReadShortValue(index); break;
				case "SELEKTION": Ditem.Selektion = reader.ReadStringValue(index); break;
				case "LETZTERTERMIN1": Ditem.Letztertermin1 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN2": Ditem.Letztertermin2 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN3": Ditem.Letztertermin3 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN4": Ditem.Letztertermin4 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN5": Ditem.Letztertermin5 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN6": Ditem.Letztertermin6 = reader.TryGetDateTime(index); break;
				case "LETZTERTERMIN7": Ditem.Letztertermin7 = reader.TryGetDateTime(index); break;
				// The label OJ_ID keeps the underscore of the Oj_id property name.
				case "OJ_ID": Ditem.Oj_id = reader.ReadIntValue(index); break;
				case "B01": Ditem.B01 = reader.ReadStringValue(index); break;
				case "B02": Ditem.B02 = reader.ReadStringValue(index); break;
				case "B03": Ditem.B03 = reader.ReadStringValue(index); break;
				case "B04": Ditem.B04 = reader.ReadStringValue(index); break;
				case "B05": Ditem.B05 = reader.ReadStringValue(index); break;
				case "B06": Ditem.B06 = reader.ReadStringValue(index); break;
				case "B07": Ditem.B07 = reader.ReadStringValue(index); break;
				case "B08": Ditem.B08 = reader.ReadStringValue(index); break;
				case "B09": Ditem.B09 = reader.ReadStringValue(index); break;
				case "B10": Ditem.B10 = reader.ReadStringValue(index); break;
				case "B11": Ditem.B11 = reader.ReadStringValue(index); break;
				case "B12": Ditem.B12 = reader.ReadStringValue(index); break;
				case "B13": Ditem.B13 = reader.ReadStringValue(index); break;
				case "B14": Ditem.B14 = reader.ReadStringValue(index); break;
				case "B15": Ditem.B15 = reader.ReadStringValue(index); break;
				case "Z01": Ditem.Z01 = reader.ReadFloatValue(index); break;
				case "Z02": Ditem.Z02 = reader.ReadFloatValue(index); break;
				case "Z03": Ditem.Z03 = reader.ReadFloatValue(index); break;
				case "Z04": Ditem.Z04 = reader.ReadFloatValue(index); break;
				case "Z05": Ditem.Z05 = reader.ReadFloatValue(index); break;
				case "Z06": Ditem.Z06 = reader.ReadFloatValue(index); break;
				case "Z07": Ditem.Z07 = reader.ReadFloatValue(index); break;
				case "Z08": Ditem.Z08 = reader.ReadFloatValue(index); break;
				case "Z09": Ditem.Z09 = reader.ReadFloatValue(index); break;
				case "Z10": Ditem.Z10 = reader.ReadFloatValue(index); break;
				case "Z11": Ditem.Z11 = reader.ReadFloatValue(index); break;
				case "Z12": Ditem.Z12 = reader.ReadFloatValue(index); break;
				case "Z13": Ditem.Z13 = reader.ReadFloatValue(index); break;
				case "Z14": Ditem.Z14 = reader.ReadFloatValue(index); break;
				case "Z15": Ditem.Z15 = reader.ReadFloatValue(index); break;
				// FREI10 to FREI15 are separate labels; switch labels compare whole strings, so
				// FREI1 never matches them.
				case "FREI1": Ditem.Frei1 = reader.ReadStringValue(index); break;
				case "FREI2": Ditem.Frei2 = reader.ReadStringValue(index); break;
				case "FREI3": Ditem.Frei3 = reader.ReadStringValue(index); break;
				case "FREI4": Ditem.Frei4 = reader.ReadStringValue(index); break;
				case "FREI5": Ditem.Frei5 = reader.ReadStringValue(index); break;
				case "FREI6": Ditem.Frei6 = reader.ReadStringValue(index); break;
				case "FREI7": Ditem.Frei7 = reader.ReadStringValue(index); break;
				case "FREI8": Ditem.Frei8 = reader.ReadStringValue(index); break;
				case "FREI9": Ditem.Frei9 = reader.ReadStringValue(index); break;
				case "FREI10": Ditem.Frei10 = reader.ReadStringValue(index); break;
				case "FREI11": Ditem.Frei11 = reader.ReadStringValue(index); break;
				case "FREI12": Ditem.Frei12 = reader.ReadStringValue(index); break;
				case "FREI13": Ditem.Frei13 = reader.ReadStringValue(index); break;
				case "FREI14": Ditem.Frei14 = reader.ReadStringValue(index); break;
				case "FREI15": Ditem.Frei15 = reader.ReadStringValue(index); break;
				case "SUBDIR": Ditem.Subdir = reader.ReadStringValue(index); break;
				case "SUBDIRCREATED": Ditem.Subdircreated = reader.ReadStringValue(index); break;
				case "KEHRPLANANKUNDE": Ditem.Kehrplanankunde = reader.ReadBoolValue(index); break;
				case "TERMINANMERKUNG": Ditem.Terminanmerkung = reader.ReadStringValue(index); break;
				case "KEHRPLANTEXT": Ditem.Kehrplantext = reader.ReadStringValue(index); break;
				case "WUNSCHTAG": Ditem.Wunschtag = reader.ReadShortValue(index); break;
				case "MITARBEITERNOTIZ": Ditem.Mitarbeiternotiz = reader.ReadStringValue(index); break;
				case "TOUR1": Ditem.Tour1 = reader.ReadShortValue(index); break;
				case "TOUR2": Ditem.Tour2 = reader.ReadShortValue(index); break;
				case "TOUR3": Ditem.Tour3 = reader.ReadShortValue(index); break;
				case "TOUR4": Ditem.Tour4 = reader.ReadShortValue(index); break;
				case "TOUR5": Ditem.Tour5 = reader.ReadShortValue(index); break;
				case "TOUR6": Ditem.Tour6 = reader.ReadShortValue(index); break;
				case "KEHRGANG": Ditem.Kehrgang = reader.ReadStringValue(index); break;
				case "TOURFOLGE": Ditem.Tourfolge = reader.ReadStringValue(index); break;
				case "SORT1": Ditem.Sort1 = reader.ReadDoubleValue(index); break;
				case "SORT2": Ditem.Sort2 = reader.ReadDoubleValue(index); break;
				case "SORT3": Ditem.Sort3 = reader.ReadDoubleValue(index); break;
				case "SORT4": Ditem.Sort4 = reader.ReadDoubleValue(index); break;
				case "SORT5": Ditem.Sort5 = reader.ReadDoubleValue(index); break;
				case "SORT6": Ditem.Sort6 = reader.ReadDoubleValue(index); break;
				// INSKETCHCHIM is read with ReadBoolValue into the non-nullable bool Insketchchim.
				case "INSKETCHCHIM": Ditem.Insketchchim = reader.ReadBoolValue(index); break;
				// BEARBEITUNGDATUM and BEARBEITUNG are separate labels with separate fields, since
				// the whole label must match.
				case "BEARBEITUNGDATUM": Ditem.Bearbeitungdatum = reader.TryGetDateTime(index); break;
				case "BEARBEITUNGKZ": Ditem.Bearbeitungkz = reader.ReadStringValue(index); break;
                // Any name without a label here, such as the id, is handed to the base
                // LoadProperty with the original propName, and its result is returned unchanged.
                default: return base.LoadProperty(reader, propName, index);
			}
            // Reached only after a matching label stored a value, so every column handled in this
            // switch returns true.
            return true;
        }
        /// <summary>
        /// Decides whether a value may be used for the named column and returns false instead of
        /// throwing. Only the date columns and the two short columns Modus and Jahr get a rule
        /// here; every other name goes to the base check.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            // The try covers the conversions and the base call, so a failure anywhere in the check
            // becomes false.
            try
            {

                // null is accepted for every column before the name is looked at, so even a null
                // paramName with a null value returns true.
                if (value == null)
                    return true;

                // paramName is upper-cased here, so this check ignores case; a null paramName with
                // a non-null value throws at this point and ends in false.
                switch (paramName.ToUpper()) 
                {
					// Convert.ToDateTime accepts a boxed DateTime or a parsable string; for
					// instance 1939-12-31 gives Year 1939 and fails, while 1940-01-01 passes. An
					// unparsable string throws FormatException and an int throws
					// InvalidCastException, and both become false.
					case "BEARBEITUNG":
						System.DateTime i_BEARBEITUNG = Convert.ToDateTime(value);
					    return (i_BEARBEITUNG.Year >= 1940) ? true : false;
					case "MODUS":
						// Convert.ToInt16 narrows the value before the range test, so 13 fails the
						// upper bound, while a number beyond the short range, such as 40000,
						// throws OverflowException and returns false without reaching the range
						// test.
						int i_MODUS = System.Convert.ToInt16(value);
					    return ((i_MODUS >= 0) && (i_MODUS <= 12)) ? true : false;
					case "AUFNAHME":
						System.DateTime i_AUFNAHME = Convert.ToDateTime(value);
					    return (i_AUFNAHME.Year >= 1940) ? true : false;
					case "FEUERBESCHAU":
						System.DateTime i_FEUERBESCHAU = Convert.ToDateTime(value);
					    return (i_FEUERBESCHAU.Year >= 1940) ? true : false;
					case "MESSUNG":
						System.DateTime i_MESSUNG = Convert.ToDateTime(value);
					    return (i_MESSUNG.Year >= 1940) ? true : false;
					case "JAHR":
						// Same narrowing as for MODUS; 1799 and 2201 fail, 1800 and 2200 pass.
						int i_JAHR = System.Convert.ToInt16(value);
					    return ((i_JAHR >= 1800) && (i_JAHR <= 2200)) ? true : false;
					case "LETZTEKEHRUNG":
						System.DateTime i_LETZTEKEHRUNG = Convert.ToDateTime(value);
					    return (i_LETZTEKEHRUNG.Year >= 1940) ? true : false;
					// The Letztertermin cases repeat the 1940 rule one label at a time; adding
					// another such column needs its own label here as well as in LoadProperty.
					case "LETZTERTERMIN1":
						System.DateTime i_LETZTERTERMIN1 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN1.Year >= 1940) ? true : false;
					case "LETZTERTERMIN2":
						System.DateTime i_LETZTERTERMIN2 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN2.Year >= 1940) ? true : false;
					case "LETZTERTERMIN3":
						System.DateTime i_LETZTERTERMIN3 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN3.Year >= 1940) ? true : false;
					case "LETZTERTERMIN4":
						System.DateTime i_LETZTERTERMIN4 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN4.Year >= 1940) ? true : false;
					case "LETZTERTERMIN5":
						System.DateTime i_LETZTERTERMIN5 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN5.Year >= 1940) ? true : false;
					case "LETZTERTERMIN6":
						System.DateTime i_LETZTERTERMIN6 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN6.Year >= 1940) ? true : false;
					case "LETZTERTERMIN7":
						System.DateTime i_LETZTERTERMIN7 = Convert.ToDateTime(value);
					    return (i_LETZTERTERMIN7.Year >= 1940) ? true : false;
					case "BEARBEITUNGDATUM":
						System.DateTime i_BEARBEITUNGDATUM = Convert.ToDateTime(value);
					    return (i_BEARBEITUNGDATUM.Year >= 1940) ? true : false;
                    // Names without a rule here, such as NUMMER or Z01, fall to the base check,
                    // and exceptions from it are caught below as well.
                    default: return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                // Any exception, whether from a conversion or from the base check, is treated as
                // an invalid value, and the exception itself is discarded.
                return false;
            }
		}
#endregion

    }


}
