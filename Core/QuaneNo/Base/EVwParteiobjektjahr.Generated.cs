/*
 * Keeps one row of tbl_VwParteiobjektjahr as a typed entity whose column values all live in a
 * single DiVwParteiobjektjahr data item, created on first use and cached. Loading and editing take
 * two different paths into that item. A loader calls LoadProperty once per column with the reader,
 * the column name and the column index; a matched name is written straight into the data item, and
 * any other name goes to the RecordId base. Writing through a public property instead passes the
 * property name, old value and new value to SetPropValue and stores what it returns. The record's
 * Id also sits in the data item, reached through IdGetter and IdSetter, so the data item is the
 * state these members share.
 */
using System.Data;
using MeldaVex.CustomAttributes;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base
{

    /// <summary>
    /// Dies ist die physische Datei für die Entity f für die Tabelle "tbl_VwParteiobjektjahr".<br />
    /// Generiert am:  31.03.2026 16:56:12<br />
    /// 
    /// Nicht bearbeiten! Stattdessen Klasse im definierenden Partial ändern.
    /// </summary>
    public partial class EVwParteiobjektjahr : RecordId
    {
        /// <summary>
        /// Hides the base class field of the same name with one typed as DiVwParteiobjektjahr. It
        /// is a separate field that starts null on each new instance and is filled only by the
        /// Ditem getter below, so base-class code that reads its own ditem reads that other field,
        /// not this one.
        /// </summary>
        private new DiVwParteiobjektjahr ditem;

        /// <summary>
        /// Because this property is declared new rather than override, a caller holding the object
        /// through a RecordId reference gets the base Ditem. Only references typed as
        /// EVwParteiobjektjahr reach this typed getter, so code that needs the columns below must
        /// hold the entity by this type.
        /// </summary>
        public new DiVwParteiobjektjahr Ditem
        {
            get
            {
                // Creates the data item on first read and then returns the cached one, so later
                // reads by the properties, IdGetter, GetData and LoadProperty all reach the same
                // object. The as cast yields null when CreateDataItem returns something that is
                // not a DiVwParteiobjektjahr. In that case the field stays null, the next read
                // calls CreateDataItem again, and the caller receives null.
                return ditem ?? (ditem = CreateDataItem() as DiVwParteiobjektjahr);
            }
        }

        /// <summary>
        /// Factory that the Ditem getter calls. It returns a new, empty DiVwParteiobjektjahr on
        /// each call, so calling it directly leaves the cached item untouched. An override must
        /// return a DiVwParteiobjektjahr or a type derived from it, or the cast in Ditem fails.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiVwParteiobjektjahr(); }

        /// <summary>
        /// Hands out the cached data item as T through an as cast. The result is null, not an
        /// exception, for any T that DiVwParteiobjektjahr neither is, derives from nor implements.
        /// Calling it also creates the data item if nothing has read Ditem yet.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }

        /// <summary>
        /// The Id is kept in the data item, not in the entity. Whatever LoadProperty, IdSetter or
        /// direct access to Ditem last wrote there is what the base class reads through this
        /// getter.
        /// </summary>
        protected override int? IdGetter() => Ditem.Id;

        /// <summary>
        /// Writes the Id straight into the data item. Unlike the column setters below, this setter
        /// does not call SetPropValue itself, so a change made here does not pass the old and new
        /// Id to it.
        /// </summary>
        protected override void IdSetter(int? value) => Ditem.Id = value;

        /// <summary>
        /// The column properties from here on share one pattern. The getter reads the field from
        /// Ditem and creates the data item if needed. The setter calls SetPropValue with the column
        /// name as a literal, the current value, the new value and true, then stores whatever
        /// SetPropValue returns, so the stored value can differ from the one assigned. The compiler
        /// does not tie the literal to the property, so a rename must change both.
        /// </summary>
        public string Objekt {
            get { return Ditem.Objekt; }
            // The left-hand Ditem and the old value passed as the second argument are both
            // evaluated before the call, so SetPropValue sees Objekt as it was before this set.
            // The assignment happens only after SetPropValue returns.
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
        }

        /// <summary>
        /// String properties such as Kunde keep null and the empty string as two distinct values.
        /// Nothing in this class trims, shortens or checks them before handing them to
        /// SetPropValue.
        /// </summary>
        public string Kunde {
            get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value, true); }
        }

        /// <summary>
        /// The int? columns such as Bewohner, Baujahr, Besitzer, Route and Gemeindenr hold values
        /// from -2147483648 to 2147483647, or null. Null is a separate state from 0, so clearing
        /// one of them means assigning null.
        /// </summary>
        public int? Bewohner {
            get { return Ditem.Bewohner; }
            set { Ditem.Bewohner = SetPropValue("Bewohner", Ditem.Bewohner, value, true); }
        }

        /// <summary>
        /// Preisklasse and the other short? properties take only values from -32768 to 32767.
        /// Assigning an int needs an explicit cast, and an unchecked (short)40000 arrives here as
        /// -25536, which is the new value SetPropValue then receives.
        /// </summary>
        public short? Preisklasse {
            get { return Ditem.Preisklasse; }
            set { Ditem.Preisklasse = SetPropValue("Preisklasse", Ditem.Preisklasse, value, true); }
        }

        /// <summary>
        /// Bearbeitung is one of several DateTime? columns, along with Aufnahme, Feuerbeschau,
        /// Messung and Letztertermin1 to 7. Null here is distinct from DateTime.MinValue, so a test
        /// for a missing date has to use HasValue rather than compare against a default date.
        /// </summary>
        public System.DateTime? Bearbeitung {
            get { return Ditem.Bearbeitung; }
            set { Ditem.Bearbeitung = SetPropValue("Bearbeitung", Ditem.Bearbeitung, value, true); }
        }

        public string Aliquot {
            get { return Ditem.Aliquot; }
            set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value, true); }
        }

        public short? Firma {
            get { return Ditem.Firma; }
            set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value, true); }
        }

        public short? Modus {
            get { return Ditem.Modus; }
            set { Ditem.Modus = SetPropValue("Modus", Ditem.Modus, value, true); }
        }

        public string Kehrbuch {
            get { return Ditem.Kehrbuch; }
            set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value, true); }
        }

        /// <summary>
        /// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are three independent string columns, not a
        /// list. Nothing here keeps them filled in order or free of duplicates, so the same value
        /// may sit in more than one.
        /// </summary>
        public string Mitarbeiter {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true); }
        }

        public string Mitarbeiter2 {
            get { return Ditem.Mitarbeiter2; }
            set { Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2", Ditem.Mitarbeiter2, value, true); }
        }

        public string Mitarbeiter3 {
            get { return Ditem.Mitarbeiter3; }
            set { Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3", Ditem.Mitarbeiter3, value, true); }
        }

        /// <summary>
        /// Wegzeit is a single-precision float?, which keeps about seven significant digits.
        /// Assigning 1234567.89 stores 1234567.875, because floats near 1.2 million are spaced
        /// 0.125 apart.
        /// </summary>
        public float? Wegzeit {
            get { return Ditem.Wegzeit; }
            set { Ditem.Wegzeit = SetPropValue("Wegzeit", Ditem.Wegzeit, value, true); }
        }

        /// <summary>
        /// Pauschalbetrag is a binary double, not a decimal, so arithmetic on it carries rounding
        /// error. For example, 0.1 + 0.2 stored here reads back as 0.30000000000000004, not 0.3.
        /// </summary>
        public double? Pauschalbetrag {
            get { return Ditem.Pauschalbetrag; }
            set { Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag", Ditem.Pauschalbetrag, value, true); }
        }

        public string Abrechnen {
            get { return Ditem.Abrechnen; }
            set { Ditem.Abrechnen = SetPropValue("Abrechnen", Ditem.Abrechnen, value, true); }
        }

        public string Suchcode {
            get { return Ditem.Suchcode; }
            set { Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value, true); }
        }

        public string Freitext {
            get { return Ditem.Freitext; }
            set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value, true); }
        }

        public string Jahrestext {
            get { return Ditem.Jahrestext; }
            set { Ditem.Jahrestext = SetPropValue("Jahrestext", Ditem.Jahrestext, value, true); }
        }

        public int? Baujahr {
            get { return Ditem.Baujahr; }
            set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value, true); }
        }

        /// <summary>
        /// Geohoehe is a short?, so it cannot exceed 32767. A larger number must be cast first and
        /// then wraps, as shown for Preisklasse.
        /// </summary>
        public short? Geohoehe {
            get { return Ditem.Geohoehe; }
            set { Ditem.Geohoehe = SetPropValue("Geohoehe", Ditem.Geohoehe, value, true); }
        }

        public string Objekttyp {
            get { return Ditem.Objekttyp; }
            set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value, true); }
        }

        public int? Besitzer {
            get { return Ditem.Besitzer; }
            set { Ditem.Besitzer = SetPropValue("Besitzer", Ditem.Besitzer, value, true); }
        }

        /// <summary>
        /// Objgeb is a float?, while the similarly named Objgebmonat further down is a short?. They
        /// are independent columns, and setting one leaves the other as it was.
        /// </summary>
        public float? Objgeb {
            get { return Ditem.Objgeb; }
            set { Ditem.Objgeb = SetPropValue("Objgeb", Ditem.Objgeb, value, true); }
        }

        public string Kehrkarte {
            get { return Ditem.Kehrkarte; }
            set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value, true); }
        }

        public string Text {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value, true); }
        }

        public System.DateTime? Aufnahme {
            get { return Ditem.Aufnahme; }
            set { Ditem.Aufnahme = SetPropValue("Aufnahme", Ditem.Aufnahme, value, true); }
        }

        public string Jahresabschluss {
            get { return Ditem.Jahresabschluss; }
            set { Ditem.Jahresabschluss = SetPropValue("Jahresabschluss", Ditem.Jahresabschluss, value, true); }
        }

        /// <summary>
        /// Route, Route2 and Route3 are separate int? columns. The first has no numeric suffix, so
        /// there is no Route1, and code that walks all three has to name each one.
        /// </summary>
        public int? Route {
            get { return Ditem.Route; }
            set { Ditem.Route = SetPropValue("Route", Ditem.Route, value, true); }
        }

        public int? Route2 {
            get { return Ditem.Route2; }
            set { Ditem.Route2 = SetPropValue("Route2", Ditem.Route2, value, true); }
        }

        public int? Route3 {
            get { return Ditem.Route3; }
            set { Ditem.Route3 = SetPropValue("Route3", Ditem.Route3, value, true); }
        }

        public string Quittierung {
            get { return Ditem.Quittierung; }
            set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value, true); }
        }

        public int? Gemeindenr {
            get { return Ditem.Gemeindenr; }
            set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value, true); }
        }

        public string Drucktermine {
            get { return Ditem.Drucktermine; }
            set { Ditem.Drucktermine = SetPropValue("Drucktermine", Ditem.Drucktermine, value, true); }
        }

        public System.DateTime? Feuerbeschau {
            get { return Ditem.Feuerbeschau; }
            set { Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value, true); }
        }

        public System.DateTime? Messung {
            get { return Ditem.Messung; }
            set { Ditem.Messung = SetPropValue("Messung", Ditem.Messung, value, true); }
        }

        public string Vereinbarung {
            get { return Ditem.Vereinbarung; }
            set { Ditem.Vereinbarung = SetPropValue("Vereinbarung", Ditem.Vereinbarung, value, true); }
        }

        public string Druckkehrtermine {
            get { return Ditem.Druckkehrtermine; }
            set { Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine", Ditem.Druckkehrtermine, value, true); }
        }

        public string Ktmail {
            get { return Ditem.Ktmail; }
            set { Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value, true); }
        }

        /// <summary>
        /// Gwz1 to Gwz3 are three separate int? columns that are set one at a time. Assigning Gwz1
        /// neither shifts nor clears Gwz2 or Gwz3.
        /// </summary>
        public int? Gwz1 {
            get { return Ditem.Gwz1; }
            set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value, true); }
        }

        public int? Gwz2 {
            get { return Ditem.Gwz2; }
            set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value, true); }
        }

        public int? Gwz3 {
            get { return Ditem.Gwz3; }
            set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value, true); }
        }

        public string Stringfeld {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true); }
        }

        public short? Hk {
            get { return Ditem.Hk; }
            set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value, true); }
        }

        public string Aktiviert {
            get { return Ditem.Aktiviert; }
            set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value, true); }
        }

        /// <summary>
        /// Jahr is a short?, unlike Baujahr, which is an int?. Copying Baujahr into Jahr therefore
        /// needs an explicit cast, and a value above 32767 would wrap.
        /// </summary>
        public short? Jahr {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true); }
        }

        public string Sammelnr {
            get { return Ditem.Sammelnr; }
            set { Ditem.Sammelnr = SetPropValue("Sammelnr", Ditem.Sammelnr, value, true); }
        }

        public string Objektart {
            get { return Ditem.Objektart; }
            set { Ditem.Objektart = SetPropValue("Objektart", Ditem.Objektart, value, true); }
        }

        public string Internebezeichnung {
            get { return Ditem.Internebezeichnung; }
            set { Ditem.Internebezeichnung = SetPropValue("Internebezeichnung", Ditem.Internebezeichnung, value, true); }
        }

        public string Peradresse {
            get { return Ditem.Peradresse; }
            set { Ditem.Peradresse = SetPropValue("Peradresse", Ditem.Peradresse, value, true); }
        }

        public string Kehrkunde {
            get { return Ditem.Kehrkunde; }
            set { Ditem.Kehrkunde = SetPropValue("Kehrkunde", Ditem.Kehrkunde, value, true); }
        }

        /// <summary>
        /// Vonzeit and Biszeit are stored as plain short? values. This class does not compare them,
        /// so any pair, including one where Vonzeit is larger than Biszeit, is passed on to
        /// SetPropValue as given.
        /// </summary>
        public short? Vonzeit {
            get { return Ditem.Vonzeit; }
            set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value, true); }
        }

        public short? Biszeit {
            get { return Ditem.Biszeit; }
            set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value, true); }
        }

        public short? Fbjahr {
            get { return Ditem.Fbjahr; }
            set { Ditem.Fbjahr = SetPropValue("Fbjahr", Ditem.Fbjahr, value, true); }
        }

        public string Fbart {
            get { return Ditem.Fbart; }
            set { Ditem.Fbart = SetPropValue("Fbart", Ditem.Fbart, value, true); }
        }

        public int? Kennfarbe {
            get { return Ditem.Kennfarbe; }
            set { Ditem.Kennfarbe = SetPropValue("Kennfarbe", Ditem.Kennfarbe, value, true); }
        }

        /// <summary>
        /// Vonmonat, Abrmonat and Abrmonatmax are short? values with no range check in this class.
        /// A value such as 13 or -1 reaches SetPropValue as given, and Abrmonat is not compared
        /// with Abrmonatmax.
        /// </summary>
        public short? Vonmonat {
            get { return Ditem.Vonmonat; }
            set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value, true); }
        }

        public short? Abrmonat {
            get { return Ditem.Abrmonat; }
            set { Ditem.Abrmonat = SetPropValue("Abrmonat", Ditem.Abrmonat, value, true); }
        }

        public short? Abrmonatmax {
            get { return Ditem.Abrmonatmax; }
            set { Ditem.Abrmonatmax = SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value, true); }
        }

        public short? Objgebmonat {
            get { return Ditem.Objgebmonat; }
            set { Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value, true); }
        }

        public string Selektion {
            get { return Ditem.Selektion; }
            set { Ditem.Selektion = SetPropValue("Selektion", Ditem.Selektion, value, true); }
        }

        /// <summary>
        /// Letztertermin1 to Letztertermin7 are seven separate DateTime? columns. Nothing here
        /// keeps them in date order or moves values between them when one is set, so a caller that
        /// treats them as a sequence has to move each value itself.
        /// </summary>
        public System.DateTime? Letztertermin1 {
            get { return Ditem.Letztertermin1; }
            set { Ditem.Letztertermin1 = SetPropValue("Letztertermin1", Ditem.Letztertermin1, value, true); }
        }

        public System.DateTime? Letztertermin2 {
            get { return Ditem.Letztertermin2; }
            set { Ditem.Letztertermin2 = SetPropValue("Letztertermin2", Ditem.Letztertermin2, value, true); }
        }

        public System.DateTime? Letztertermin3 {
            get { return Ditem.Letztertermin3; }
            set { Ditem.Letztertermin3 = SetPropValue("Letztertermin3", Ditem.Letztertermin3, value, true); }
        }

        public System.DateTime? Letztertermin4 {
            get { return Ditem.Letztertermin4; }
            set { Ditem.Letztertermin4 = SetPropValue("Letztertermin4", Ditem.Letztertermin4, value, true); }
        }

        public System.DateTime? Letztertermin5 {
            get { return Ditem.Letztertermin5; }
            set { Ditem.Letztertermin5 = SetPropValue("Letztertermin5", Ditem.Letztertermin5, value, true); }
        }

        public System.DateTime? Letztertermin6 {
            get { return Ditem.Letztertermin6; }
            set { Ditem.Letztertermin6 = SetPropValue("Letztertermin6", Ditem.Letztertermin6, value, true); }
        }

        public System.DateTime? Letztertermin7 {
            get { return Ditem.Letztertermin7; }
            set { Ditem.Letztertermin7 = SetPropValue("Letztertermin7", Ditem.Letztertermin7, value, true); }
        }

        public string Kennung {
            get { return Ditem.Kennung; }
            set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value, true); }
        }

        /// <summary>
        /// B01 to B15 are fifteen string columns with identical handling. Only the literal name
        /// passed to SetPropValue and the case label in LoadProperty tell them apart, so a mistyped
        /// number in either sends the value to a different column.
        /// </summary>
        public string B01 {
            get { return Ditem.B01; }
            set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value, true); }
        }

        public string B02 {
            get { return Ditem.B02; }
            set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value, true); }
        }

        public string B03 {
            get { return Ditem.B03; }
            set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value, true); }
        }

        public string B04 {
            get { return Ditem.B04; }
            set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value, true); }
        }

        public string B05 {
            get { return Ditem.B05; }
            set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value, true); }
        }

        public string B06 {
            get { return Ditem.B06; }
            set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value, true); }
        }

        public string B07 {
            get { return Ditem.B07; }
            set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value, true); }
        }

        public string B08 {
            get { return Ditem.B08; }
            set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value, true); }
        }

        public string B09 {
            get { return Ditem.B09; }
            set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value, true); }
        }

        public string B10 {
            get { return Ditem.B10; }
            set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value, true); }
        }

        public string B11 {
            get { return Ditem.B11; }
            set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value, true); }
        }

        public string B12 {
            get { return Ditem.B12; }
            set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value, true); }
        }

        public string B13 {
            get { return Ditem.B13; }
            set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value, true); }
        }

        public string B14 {
            get { return Ditem.B14; }
            set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value, true); }
        }

        public string B15 {
            get { return Ditem.B15; }
            set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value, true); }
        }

        /// <summary>
        /// Z01 to Z15 are float? columns with the same seven-digit precision as Wegzeit. No code
        /// here links Z01 to B01 or any other B column; they share numbering only.
        /// </summary>
        public float? Z01 {
            get { return Ditem.Z01; }
            set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value, true); }
        }

        public float? Z02 {
            get { return Ditem.Z02; }
            set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value, true); }
        }

        public float? Z03 {
            get { return Ditem.Z03; }
            set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value, true); }
        }

        public float? Z04 {
            get { return Ditem.Z04; }
            set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value, true); }
        }

        public float? Z05 {
            get { return Ditem.Z05; }
            set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value, true); }
        }

        public float? Z06 {
            get { return Ditem.Z06; }
            set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value, true); }
        }

        public float? Z07 {
            get { return Ditem.Z07; }
            set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value, true); }
        }

        public float? Z08 {
            get { return Ditem.Z08; }
            set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value, true); }
        }

        public float? Z09 {
            get { return Ditem.Z09; }
            set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value, true); }
        }

        public float? Z10 {
            get { return Ditem.Z10; }
            set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value, true); }
        }

        public float? Z11 {
            get { return Ditem.Z11; }
            set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value, true); }
        }

        public float? Z12 {
            get { return Ditem.Z12; }
            set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value, true); }
        }

        public float? Z13 {
            get { return Ditem.Z13; }
            set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value, true); }
        }

        public float? Z14 {
            get { return Ditem.Z14; }
            set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value, true); }
        }

        public float? Z15 {
            get { return Ditem.Z15; }
            set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value, true); }
        }

        /// <summary>
        /// Frei1 to Frei15 are string columns handled exactly like B01 to B15. Their numbering runs
        /// without a leading zero, so the LoadProperty labels are FREI1 to FREI15, not FREI01.
        /// </summary>
        public string Frei1 {
            get { return Ditem.Frei1; }
            set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value, true); }
        }

        public string Frei2 {
            get { return Ditem.Frei2; }
            set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value, true); }
        }

        public string Frei3 {
            get { return Ditem.Frei3; }
            set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value, true); }
        }

        public string Frei4 {
            get { return Ditem.Frei4; }
            set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value, true); }
        }

        public string Frei5 {
            get { return Ditem.Frei5; }
            set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value, true); }
        }

        public string Frei6 {
            get { return Ditem.Frei6; }
            set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value, true); }
        }

        public string Frei7 {
            get { return Ditem.Frei7; }
            set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value, true); }
        }

        public string Frei8 {
            get { return Ditem.Frei8; }
            set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value, true); }
        }

        public string Frei9 {
            get { return Ditem.Frei9; }
            set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value, true); }
        }

        public string Frei10 {
            get { return Ditem.Frei10; }
            set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value, true); }
        }

        public string Frei11 {
            get { return Ditem.Frei11; }
            set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value, true); }
        }

        public string Frei12 {
            get { return Ditem.Frei12; }
            set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value, true); }
        }

        public string Frei13 {
            get { return Ditem.Frei13; }
            set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value, true); }
        }

        public string Frei14 {
            get { return Ditem.Frei14; }
            set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value, true); }
        }

        public string Frei15 {
            get { return Ditem.Frei15; }
            set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value, true); }
        }

        /// <summary>
        /// Subdir and Subdircreated are both strings. Subdircreated is not a bool, so whatever it
        /// records is text and is compared by string equality, with null, empty and any other value
        /// all distinct.
        /// </summary>
        public string Subdir {
            get { return Ditem.Subdir; }
            set { Ditem.Subdir = SetPropValue("Subdir", Ditem.Subdir, value, true); }
        }

        public string Subdircreated {
            get { return Ditem.Subdircreated; }
            set { Ditem.Subdircreated = SetPropValue("Subdircreated", Ditem.Subdircreated, value, true); }
        }

        public string Kehrplanankunde {
            get { return Ditem.Kehrplanankunde; }
            set { Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde", Ditem.Kehrplanankunde, value, true); }
        }

        public string Terminanmerkung {
            get { return Ditem.Terminanmerkung; }
            set { Ditem.Terminanmerkung = SetPropValue("Terminanmerkung", Ditem.Terminanmerkung, value, true); }
        }

        public string Kehrplantext {
            get { return Ditem.Kehrplantext; }
            set { Ditem.Kehrplantext = SetPropValue("Kehrplantext", Ditem.Kehrplantext, value, true); }
        }

        /// <summary>
        /// Wunschtag is a short?, so only values from -32768 to 32767 or null fit. This class
        /// checks no narrower range.
        /// </summary>
        public short? Wunschtag {
            get { return Ditem.Wunschtag; }
            set { Ditem.Wunschtag = SetPropValue("Wunschtag", Ditem.Wunschtag, value, true); }
        }

        public string Mitarbeiternotiz {
            get { return Ditem.Mitarbeiternotiz; }
            set { Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value, true); }
        }

        /// <summary>
        /// Tour1 to Tour6 are short? columns that are independent of Route, Route2 and Route3,
        /// which are int?. Copying a Route value into a Tour column needs a cast.
        /// </summary>
        public short? Tour1 {
            get { return Ditem.Tour1; }
            set { Ditem.Tour1 = SetPropValue("Tour1", Ditem.Tour1, value, true); }
        }

        public short? Tour2 {
            get { return Ditem.Tour2; }
            set { Ditem.Tour2 = SetPropValue("Tour2", Ditem.Tour2, value, true); }
        }

        public short? Tour3 {
            get { return Ditem.Tour3; }
            set { Ditem.Tour3 = SetPropValue("Tour3", Ditem.Tour3, value, true); }
        }

        public short? Tour4 {
            get { return Ditem.Tour4; }
            set { Ditem.Tour4 = SetPropValue("Tour4", Ditem.Tour4, value, true); }
        }

        public short? Tour5 {
            get { return Ditem.Tour5; }
            set { Ditem.Tour5 = SetPropValue("Tour5", Ditem.Tour5, value, true); }
        }

        public short? Tour6 {
            get { return Ditem.Tour6; }
            set { Ditem.Tour6 = SetPropValue("Tour6", Ditem.Tour6, value, true); }
        }

        public string Kehrgang {
            get { return Ditem.Kehrgang; }
            set { Ditem.Kehrgang = SetPropValue("Kehrgang", Ditem.Kehrgang, value, true); }
        }

        public string Tourfolge {
            get { return Ditem.Tourfolge; }
            set { Ditem.Tourfolge = SetPropValue("Tourfolge", Ditem.Tourfolge, value, true); }
        }

        /// <summary>
        /// Sort1 to Sort6 are double? values. When rows are ordered by them with the default
        /// comparer, null sorts before every number and NaN sorts below every other number, so rows
        /// with no value come first in ascending order.
        /// </summary>
        public double? Sort1 {
            get { return Ditem.Sort1; }
            set { Ditem.Sort1 = SetPropValue("Sort1", Ditem.Sort1, value, true); }
        }

        public double? Sort2 {
            get { return Ditem.Sort2; }
            set { Ditem.Sort2 = SetPropValue("Sort2", Ditem.Sort2, value, true); }
        }

        public double? Sort3 {
            get { return Ditem.Sort3; }
            set { Ditem.Sort3 = SetPropValue("Sort3", Ditem.Sort3, value, true); }
        }

        public double? Sort4 {
            get { return Ditem.Sort4; }
            set { Ditem.Sort4 = SetPropValue("Sort4", Ditem.Sort4, value, true); }
        }

        public double? Sort5 {
            get { return Ditem.Sort5; }
            set { Ditem.Sort5 = SetPropValue("Sort5", Ditem.Sort5, value, true); }
        }

        public double? Sort6 {
            get { return Ditem.Sort6; }
            set { Ditem.Sort6 = SetPropValue("Sort6", Ditem.Sort6, value, true); }
        }

        /// <summary>
        /// Insketchchim is the last column property and is handled like the other strings. A new
        /// column needs both a property here and a matching case in LoadProperty, or it is read
        /// into nothing.
        /// </summary>
        public string Insketchchim {
            get { return Ditem.Insketchchim; }
            set { Ditem.Insketchchim = SetPropValue("Insketchchim", Ditem.Insketchchim, value, true); }
        }

        /// <summary>
        /// Fills one column of the data item from the current reader row. The caller supplies the
        /// column name and its ordinal; the result is true when this class or the base handled the
        /// name. Values are written straight into Ditem, so loading creates the data item if needed
        /// and never calls SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The label is chosen from what CheckPrefix returns for propName. A C# switch on a
            // string compares with ordinal, case-sensitive equality, so only an exact uppercase
            // result can hit a case. If the same name is passed twice for one row, the second call
            // overwrites the first value.
            switch(CheckPrefix(propName))
            {
                case "OBJEKT":
                // Writing to the data item field directly, rather than through the Objekt
                // property, means a load does not pass old and new values to SetPropValue.
                // Whatever the reader method returns, null included, replaces the previous value.
                Ditem.Objekt = reader.ReadStringValue(index);
                // Returning true tells the caller the column was handled here. The base
                // LoadProperty is not consulted for any name that has its own case.
                return true;

                case "KUNDE":
                Ditem.Kunde = reader.ReadStringValue(index);
                return true;

                case "BEWOHNER":
                // Each case uses the reader method that matches its property's type. If a property
                // changes type, for example from int? to short?, the reader call in its case must
                // change with it, or the assignment will not compile.
                Ditem.Bewohner = reader.ReadIntValue(index);
                return true;

                case "PREISKLASSE":
                // ReadShortValue fills the short? columns, such as Preisklasse, Firma, Modus, Jahr
                // and Tour1 to Tour6.
                Ditem.Preisklasse = reader.ReadShortValue(index);
                return true;

                case "BEARBEITUNG":
                // DateTime? columns are the only ones filled through TryGetDateTime instead of a
                // Read...Value method. This applies to Bearbeitung, Aufnahme, Feuerbeschau,
                // Messung and Letztertermin1 to 7.
                Ditem.Bearbeitung = reader.TryGetDateTime(index);
                return true;

                case "ALIQUOT":
                Ditem.Aliquot = reader.ReadStringValue(index);
                return true;

                case "FIRMA":
                Ditem.Firma = reader.ReadShortValue(index);
                return true;

                case "MODUS":
                Ditem.Modus = reader.ReadShortValue(index);
                return true;

                case "KEHRBUCH":
                Ditem.Kehrbuch = reader.ReadStringValue(index);
                return true;

                case "MITARBEITER":
                Ditem.Mitarbeiter = reader.ReadStringValue(index);
                return true;

                case "MITARBEITER2":
                Ditem.Mitarbeiter2 = reader.ReadStringValue(index);
                return true;

                case "MITARBEITER3":
                Ditem.Mitarbeiter3 = reader.ReadStringValue(index);
                return true;

                case "WEGZEIT":
                // ReadFloatValue fills the float? columns: Wegzeit, Objgeb and Z01 to Z15.
                Ditem.Wegzeit = reader.ReadFloatValue(index);
                return true;

                case "PAUSCHALBETRAG":
                // ReadDoubleValue fills the double? columns: Pauschalbetrag and Sort1 to Sort6.
                Ditem.Pauschalbetrag = reader.ReadDoubleValue(index);
                return true;

                case "ABRECHNEN":
                Ditem.Abrechnen = reader.ReadStringValue(index);
                return true;

                case "SUCHCODE":
                Ditem.Suchcode = reader.ReadStringValue(index);
                return true;

                case "FREITEXT":
                Ditem.Freitext = reader.ReadStringValue(index);
                return true;

                case "JAHRESTEXT":
                Ditem.Jahrestext = reader.ReadStringValue(index);
                return true;

                case "BAUJAHR":
                Ditem.Baujahr = reader.ReadIntValue(index);
                return true;

                case "GEOHOEHE":
                Ditem.Geohoehe = reader.ReadShortValue(index);
                return true;

                case "OBJEKTTYP":
                Ditem.Objekttyp = reader.ReadStringValue(index);
                return true;

                case "BESITZER":
                Ditem.Besitzer = reader.ReadIntValue(index);
                return true;

                case "OBJGEB":
                Ditem.Objgeb = reader.ReadFloatValue(index);
                return true;

                case "KEHRKARTE":
                Ditem.Kehrkarte = reader.ReadStringValue(index);
                return true;

                // The TEXT label matches only the whole string TEXT. FREITEXT, JAHRESTEXT and
                // KEHRPLANTEXT each reach their own case, and none of them falls into this one.
                case "TEXT":
                Ditem.Text = reader.ReadStringValue(index);
                return true;

                case "AUFNAHME":
                Ditem.Aufnahme = reader.TryGetDateTime(index);
                return true;

                case "JAHRESABSCHLUSS":
                Ditem.Jahresabschluss = reader.ReadStringValue(index);
                return true;

                case "ROUTE":
                Ditem.Route = reader.ReadIntValue(index);
                return true;

                // Whole-string matching keeps similar names apart. If CheckPrefix returns
                // "ROUTE2", this case fills Route2 and the ROUTE case above is not touched;
                // "ROUTE" fills only Route.
                case "ROUTE2":
                Ditem.Route2 = reader.ReadIntValue(index);
                return true;

                case "ROUTE3":
                Ditem.Route3 = reader.ReadIntValue(index);
                return true;

                case "QUITTIERUNG":
                Ditem.Quittierung = reader.ReadStringValue(index);
                return true;

                case "GEMEINDENR":
                Ditem.Gemeindenr = reader.ReadIntValue(index);
                return true;

                case "DRUCKTERMINE":
                Ditem.Drucktermine = reader.ReadStringValue(index);
                return true;

                case "FEUERBESCHAU":
                Ditem.Feuerbeschau = reader.TryGetDateTime(index);
                return true;

                case "MESSUNG":
                Ditem.Messung = reader.TryGetDateTime(index);
                return true;

                case "VEREINBARUNG":
                Ditem.Vereinbarung = reader.ReadStringValue(index);
                return true;

                case "DRUCKKEHRTERMINE":
                Ditem.Druckkehrtermine = reader.ReadStringValue(index);
                return true;

                case "KTMAIL":
                Ditem.Ktmail = reader.ReadStringValue(index);
                return true;

                case "GWZ1":
                Ditem.Gwz1 = reader.ReadIntValue(index);
                return true;

                case "GWZ2":
                Ditem.Gwz2 = reader.ReadIntValue(index);
                return true;

                case "GWZ3":
                Ditem.Gwz3 = reader.ReadIntValue(index);
                return true;

                case "STRINGFELD":
                Ditem.Stringfeld = reader.ReadStringValue(index);
                return true;

                case "HK":
                Ditem.Hk = reader.ReadShortValue(index);
                return true;

                case "AKTIVIERT":
                Ditem.Aktiviert = reader.ReadStringValue(index);
                return true;

                case "JAHR":
                Ditem.Jahr = reader.ReadShortValue(index);
                return true;

                case "SAMMELNR":
                Ditem.Sammelnr = reader.ReadStringValue(index);
                return true;

                case "OBJEKTART":
                Ditem.Objektart = reader.ReadStringValue(index);
                return true;

                case "INTERNEBEZEICHNUNG":
                Ditem.Internebezeichnung = reader.ReadStringValue(index);
                return true;

                case "PERADRESSE":
                Ditem.Peradresse = reader.ReadStringValue(index);
                return true;

                case "KEHRKUNDE":
                Ditem.Kehrkunde = reader.ReadStringValue(index);
                return true;

                case "VONZEIT":
                Ditem.Vonzeit = reader.ReadShortValue(index);
                return true;

                case "BISZEIT":
                Ditem.Biszeit = reader.ReadShortValue(index);
                return true;

                case "FBJAHR":
                Ditem.Fbjahr = reader.ReadShortValue(index);
                return true;

                case "FBART":
                Ditem.Fbart = reader.ReadStringValue(index);
                return true;

                case "KENNFARBE":
                Ditem.Kennfarbe = reader.ReadIntValue(index);
                return true;

                case "VONMONAT":
                Ditem.Vonmonat = reader.ReadShortValue(index);
                return true;

                case "ABRMONAT":
                Ditem.Abrmonat = reader.ReadShortValue(index);
                return true;

                // ABRMONATMAX has its own case apart from ABRMONAT above. The two fill different
                // fields, even though one name starts with the other.
                case "ABRMONATMAX":
                Ditem.Abrmonatmax = reader.ReadShortValue(index);
                return true;

                // OBJGEBMONAT fills the short? Objgebmonat, while OBJGEB above fills the float?
                // Objgeb. The reader methods differ accordingly.
                case "OBJGEBMONAT":
                Ditem.Objgebmonat = reader.ReadShortValue(index);
                return true;

                case "SELEKTION":
                Ditem.Selektion = reader.ReadStringValue(index);
                return true;

                case "LETZTERTERMIN1":
                Ditem.Letztertermin1 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN2":
                Ditem.Letztertermin2 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN3":
                Ditem.Letztertermin3 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN4":
                Ditem.Letztertermin4 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN5":
                Ditem.Letztertermin5 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN6":
                Ditem.Letztertermin6 = reader.TryGetDateTime(index);
                return true;

                case "LETZTERTERMIN7":
                Ditem.Letztertermin7 = reader.TryGetDateTime(index);
                return true;

                case "KENNUNG":
                Ditem.Kennung = reader.ReadStringValue(index);
                return true;

                case "B01":
                Ditem.B01 = reader.ReadStringValue(index);
                return true;

                case "B02":
                Ditem.B02 = reader.ReadStringValue(index);
                return true;

                case "B03":
                Ditem.B03 = reader.ReadStringValue(index);
                return true;

                case "B04":
                Ditem.B04 = reader.ReadStringValue(index);
                return true;

                case "B05":
                Ditem.B05 = reader.ReadStringValue(index);
                return true;

                case "B06":
                Ditem.B06 = reader.ReadStringValue(index);
                return true;

                case "B07":
                Ditem.B07 = reader.ReadStringValue(index);
                return true;

                case "B08":
                Ditem.B08 = reader.ReadStringValue(index);
                return true;

                case "B09":
                Ditem.B09 = reader.ReadStringValue(index);
                return true;

                case "B10":
                Ditem.B10 = reader.ReadStringValue(index);
                return true;

                case "B11":
                Ditem.B11 = reader.ReadStringValue(index);
                return true;

                case "B12":
                Ditem.B12 = reader.ReadStringValue(index);
                return true;

                case "B13":
                Ditem.B13 = reader.ReadStringValue(index);
                return true;

                case "B14":
                Ditem.B14 = reader.ReadStringValue(index);
                return true;

                case "B15":
                Ditem.B15 = reader.ReadStringValue(index);
                return true;

                case "Z01":
                Ditem.Z01 = reader.ReadFloatValue(index);
                return true;

                case "Z02":
                Ditem.Z02 = reader.ReadFloatValue(index);
                return true;

                case "Z03":
                Ditem.Z03 = reader.ReadFloatValue(index);
                return true;

                case "Z04":
                Ditem.Z04 = reader.ReadFloatValue(index);
                return true;

                case "Z05":
                Ditem.Z05 = reader.ReadFloatValue(index);
                return true;

                case "Z06":
                Ditem.Z06 = reader.ReadFloatValue(index);
                return true;

                case "Z07":
                Ditem.Z07 = reader.ReadFloatValue(index);
                return true;

                case "Z08":
                Ditem.Z08 = reader.ReadFloatValue(index);
                return true;

                case "Z09":
                Ditem.Z09 = reader.ReadFloatValue(index);
                return true;

                case "Z10":
                Ditem.Z10 = reader.ReadFloatValue(index);
                return true;

                case "Z11":
                Ditem.Z11 = reader.ReadFloatValue(index);
                return true;

                case "Z12":
                Ditem.Z12 = reader.ReadFloatValue(index);
                return true;

                case "Z13":
                Ditem.Z13 = reader.ReadFloatValue(index);
                return true;

                case "Z14":
                Ditem.Z14 = reader.ReadFloatValue(index);
                return true;

                case "Z15":
                Ditem.Z15 = reader.ReadFloatValue(index);
                return true;

                case "FREI1":
                Ditem.Frei1 = reader.ReadStringValue(index);
                return true;

                case "FREI2":
                Ditem.Frei2 = reader.ReadStringValue(index);
                return true;

                case "FREI3":
                Ditem.Frei3 = reader.ReadStringValue(index);
                return true;

                case "FREI4":
                Ditem.Frei4 = reader.ReadStringValue(index);
                return true;

                case "FREI5":
                Ditem.Frei5 = reader.ReadStringValue(index);
                return true;

                case "FREI6":
                Ditem.Frei6 = reader.ReadStringValue(index);
                return true;

                case "FREI7":
                Ditem.Frei7 = reader.ReadStringValue(index);
                return true;

                case "FREI8":
                Ditem.Frei8 = reader.ReadStringValue(index);
                return true;

                case "FREI9":
                Ditem.Frei9 = reader.ReadStringValue(index);
                return true;

                case "FREI10":
                Ditem.Frei10 = reader.ReadStringValue(index);
                return true;

                case "FREI11":
                Ditem.Frei11 = reader.ReadStringValue(index);
                return true;

                case "FREI12":
                Ditem.Frei12 = reader.ReadStringValue(index);
                return true;

                case "FREI13":
                Ditem.Frei13 = reader.ReadStringValue(index);
                return true;

                case "FREI14":
                Ditem.Frei14 = reader.ReadStringValue(index);
                return true;

                case "FREI15":
                Ditem.Frei15 = reader.ReadStringValue(index);
                return true;

                case "SUBDIR":
                Ditem.Subdir = reader.ReadStringValue(index);
                return true;

                // SUBDIRCREATED is kept apart from SUBDIR. Both fill string fields through
                // ReadStringValue.
                case "SUBDIRCREATED":
                Ditem.Subdircreated = reader.ReadStringValue(index);
                return true;

                case "KEHRPLANANKUNDE":
                Ditem.Kehrplanankunde = reader.ReadStringValue(index);
                return true;

                case "TERMINANMERKUNG":
                Ditem.Terminanmerkung = reader.ReadStringValue(index);
                return true;

                case "KEHRPLANTEXT":
                Ditem.Kehrplantext = reader.ReadStringValue(index);
                return true;

                case "WUNSCHTAG":
                Ditem.Wunschtag = reader.ReadShortValue(index);
                return true;

                case "MITARBEITERNOTIZ":
                Ditem.Mitarbeiternotiz = reader.ReadStringValue(index);
                return true;

                case "TOUR1":
                Ditem.Tour1 = reader.ReadShortValue(index);
                return true;

                case "TOUR2":
                Ditem.Tour2 = reader.ReadShortValue(index);
                return true;

                case "TOUR3":
                Ditem.Tour3 = reader.ReadShortValue(index);
                return true;

                case "TOUR4":
                Ditem.Tour4 = reader.ReadShortValue(index);
                return true;

                case "TOUR5":
                Ditem.Tour5 = reader.ReadShortValue(index);
                return true;

                case "TOUR6":
                Ditem.Tour6 = reader.ReadShortValue(index);
                return true;

                case "KEHRGANG":
                Ditem.Kehrgang = reader.ReadStringValue(index);
                return true;

                case "TOURFOLGE":
                Ditem.Tourfolge = reader.ReadStringValue(index);
                return true;

                case "SORT1":
                Ditem.Sort1 = reader.ReadDoubleValue(index);
                return true;

                case "SORT2":
                Ditem.Sort2 = reader.ReadDoubleValue(index);
                return true;

                case "SORT3":
                Ditem.Sort3 = reader.ReadDoubleValue(index);
                return true;

                case "SORT4":
                Ditem.Sort4 = reader.ReadDoubleValue(index);
                return true;

                case "SORT5":
                Ditem.Sort5 = reader.ReadDoubleValue(index);
                return true;

                case "SORT6":
                Ditem.Sort6 = reader.ReadDoubleValue(index);
                return true;

                // This is the last named case. Any column name after it in the reader goes to the
                // default branch.
                case "INSKETCHCHIM":
                Ditem.Insketchchim = reader.ReadStringValue(index);
                return true;

                // Every name without a case goes to the base, including any Id column, since the
                // Id reaches the data item only through IdSetter or the base class. The return
                // value then comes from the base instead of being true.
                default:
                // The base receives the original propName, not the CheckPrefix result, so it
                // applies its own handling to the raw name.
                return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
