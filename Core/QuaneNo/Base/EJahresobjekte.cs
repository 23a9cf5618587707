/*
 * Holds one Jahresobjekte record in a DiJahresobjekte data item, which is created on first use and
 * stores every column value, including the record id. Each column is exposed as a typed property
 * that reads from the item and writes through SetPropValue, passing its own name as a string key.
 * Database loading takes a separate path: LoadProperty matches an upper-case column label and
 * writes the reader value straight into the data item. InternalCheckValue validates a value for a
 * named property. It requires a year of at least 1940 for each date property, 1800–2200 for Jahr
 * and 0–12 for Modus and the four month fields, and sends every other name to the base class. The
 * property names, the load labels and the check labels are separate string lists, so a new column
 * needs the same spelling in each part it should go through.
 */
#region

using System;

#endregion

namespace QuaneNo.Base
{
    /// <summary>
    /// Business-Class für Jahresobjekte
    /// </summary>
    public class EJahresobjekte : MeldaVex.DBConnection.RecordId
    {
        /// <summary>
        /// Stays null until the first read of Ditem, and within this class it is assigned only in
        /// that getter. From then on every property, LoadProperty, IdGetter, IdSetter and GetData
        /// work on this one object for the life of the entity.
        /// </summary>
        private DiJahresobjekte ditem;
        /// <summary>
        /// The property has no setter, so outside code can change the data item's fields through it
        /// but cannot swap in a different item.
        /// </summary>
        public DiJahresobjekte Ditem
        {
            // The data item is created lazily on first access and cached in ditem. CreateDataItem
            // must return a DiJahresobjekte, because the result goes through an "as" cast. Any
            // other type would leave ditem null, the next access would try again, and every
            // property access would then fail on the null.
            get { return ditem ?? (ditem = CreateDataItem() as DiJahresobjekte); }
        }

        #region Construktor

        /// <summary>
        /// This must stay consistent with the type expected by the Ditem getter. The getter casts
        /// the returned object to DiJahresobjekte and keeps it only if the cast succeeds.
        /// </summary>
        protected override MeldaVex.DBConnection.DiBase CreateDataItem()
        {
            // Each call builds a new, empty item. The Ditem getter calls this only while ditem is
            // null, so it runs once per entity, during the constructor's first assignment.
            return new DiJahresobjekte();
        }

        /// <summary>
        /// Returns the same object this entity reads and writes, not a copy, because an "as" cast
        /// keeps the reference. A caller that changes fields on it changes this entity's values
        /// directly, without any SetPropValue call.
        /// </summary>
        public override T GetData<T>()
        {
            // The "as" cast gives null, not an exception, when T is not DiJahresobjekte or a type
            // it converts to by reference.
            return Ditem as T;
        }

        /// <summary>
        /// Reading Ditem here creates the data item if none exists yet, so asking a fresh entity
        /// for its id does not fail on a missing item.
        /// </summary>
        protected override int? IdGetter()
        {
            // The record id lives in the data item, not in a field of this class, so it travels
            // with Ditem wherever GetData hands the item out.
            return Ditem.Id;
        }

        /// <summary>
        /// Unlike the public property setters, the id is written into the data item directly, with
        /// no SetPropValue call, so assigning an id skips whatever that step does.
        /// </summary>
        protected override void IdSetter(int? value)		
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// The constructor writes straight into Ditem and does not use the property setters. These
        /// starting values therefore never pass through SetPropValue. Fields not assigned here keep
        /// whatever the data item itself starts with.
        /// </summary>
        public EJahresobjekte()
        {


            // This first use of Ditem is what creates the data item. Every entity therefore has
            // one from construction on, before any property or LoadProperty call touches it.
            Ditem.Nummer = null;
            // Text columns start as null, not as an empty string, so a test against "" does not
            // match a new record.
            Ditem.Objekt = null;
            // Kunde is text here, not a numeric id, so it is cleared to null and not to 0 like Aid
            // or Bewohner.
            Ditem.Kunde = null;
            // Nullable ints and shorts start at 0, not null, so a new record reports 0 for these
            // ids and codes until it is loaded or set. Code that tests "not yet set" with a null
            // check will not see a new record as unset.
            Ditem.Oj_id = 0;
            // Aid, Bewohner and the other int? columns assigned in this constructor start at 0.
            // Int? columns that are not assigned here, such as Baujahr, Route and Besitzer, keep
            // the data item's own starting value.
            Ditem.Aid = 0;
            Ditem.Bewohner = 0;
            // Preisklasse is a short?, so the int literal 0 converts implicitly. The same holds
            // for Firma, Modus, Jahr and the month fields below.
            Ditem.Preisklasse = 0;
            // Bearbeitung starts null, and InternalCheckValue treats null as valid, so a new
            // record's dates do not trip the 1940 rule.
            Ditem.Bearbeitung = null;
            // These flags are non-nullable bool properties, so false is their only "empty" state.
            // A record cannot tell "not set" apart from "no".
            Ditem.Aliquot = false;
            // Firma starts at 0 and has no case in InternalCheckValue, so any check on it is left
            // to the base class.
            Ditem.Firma = 0;
            // Modus starts at 0, which lies inside the 0–12 range InternalCheckValue applies to
            // MODUS, so the starting value passes that test.
            Ditem.Modus = 0;
            // Writing false explicitly overrides any other starting value the data item might give
            // these flags.
            Ditem.Abrechnen = false;
            Ditem.Kehrkarte = false;
            Ditem.Jahresabschluss = false;
            Ditem.Quittierung = false;
            Ditem.Drucktermine = false;
            Ditem.Druckkehrtermine = false;
            Ditem.Ktmail = false;
            // Aktiviert starts false, so a new record reports itself as not activated until
            // something sets this flag.
            Ditem.Aktiviert = false;
            // This starting value of 0 is outside the 1800–2200 range enforced for JAHR in
            // InternalCheckValue.
            Ditem.Jahr = 0;
            // Sammelnr is text and starts null, like Nummer.
            Ditem.Sammelnr = null;
            Ditem.Peradresse = false;
            Ditem.Kehrkunde = false;
            // Zero is inside the 0–12 range InternalCheckValue allows for the month fields, so
            // these defaults pass that check.
            Ditem.Vonmonat = 0;
            // Abrmonat and Abrmonatmax both start at 0. InternalCheckValue checks each one alone
            // and never compares them, so no rule ties one to the other.
            Ditem.Abrmonat = 0;
            Ditem.Abrmonatmax = 0;
            // Objgebmonat starts at 0, while the related float? Objgeb is not assigned here and
            // keeps the data item's starting value.
            Ditem.Objgebmonat = 0;
            // Name1 is cleared here, but Name2, Name3, Vorname, Titel and Anrede are not assigned,
            // so they keep whatever the data item starts with.
            Ditem.Name1 = null;
            // Adresseid starts at 0 and not at null, like the other id-like int? columns set in
            // this constructor.
            Ditem.Adresseid = 0;
            // Strasse is cleared here, while Hnr and Hnrtxt are left to the data item's defaults.
            Ditem.Strasse = null;
            Ditem.Ortid = 0;
            // Plz is a string, so its exact characters are kept, including leading zeros, which
            // the int? Ortid next to it could not hold.
            Ditem.Plz = null;
            Ditem.Ort = null;
            Ditem.Staat = null;
            // Fbintervall starts at 0, but the related Fbjahr and Fbart are not assigned here.
            Ditem.Fbintervall = 0;
            // Kehrplanankunde and Insketchchim finish the list of explicit false values, which
            // covers every bool property this class exposes.
            Ditem.Kehrplanankunde = false;
            Ditem.Insketchchim = false;
        }

        #endregion Construktor

        #region Properties

        /// <summary>
        /// Every setter passes the property name as a string literal to SetPropValue. The literal
        /// must match the property exactly, because InternalCheckValue picks its rule from that
        /// name after upper-casing. A typo would silently route the value to the base check.
        /// </summary>
        public string Nummer
        {
	        // The getters return the data item's value as stored, with no check, conversion or
	        // substitute default, so a value written by LoadProperty appears here exactly as it
	        // was read.
	        get { return Ditem.Nummer; }
            // The setter stores whatever SetPropValue returns, not the incoming value directly.
            // The old value is passed so SetPropValue can compare the two.
            set { Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value); }
        }
        public string Objekt
        {
	        get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }
        public string Kunde
        {
	        get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
        }
        /// <summary>
        /// "Oj_id" upper-cases to "OJ_ID", the label LoadProperty uses for this column, so property
        /// name and load label line up letter for letter.
        /// </summary>
        public int? Oj_id
        {
	        get { return Ditem.Oj_id; }
            set { Ditem.Oj_id = SetPropValue("Oj_id", Ditem.Oj_id, value); }
        }
        public int? Aid
        {
	        get { return Ditem.Aid; }
            set { Ditem.Aid = SetPropValue("Aid", Ditem.Aid, value); }
        }
        public int? Bewohner
        {
	        get { return Ditem.Bewohner; }
            set { Ditem.Bewohner = SetPropValue("Bewohner", Ditem.Bewohner, value); }
        }
        /// <summary>
        /// Preisklasse is a short?, so a caller holding an int has to cast it, and a value above
        /// 32767 cannot reach this setter.
        /// </summary>
        public short? Preisklasse
        {
	        get { return Ditem.Preisklasse; }
            set { Ditem.Preisklasse = SetPropValue("Preisklasse", Ditem.Preisklasse, value); }
        }
        /// <summary>
        /// Upper-cased, this name is BEARBEITUNG, the label InternalCheckValue tests for a year of
        /// at least 1940. Bearbeitungdatum further down is a different property with its own label.
        /// </summary>
        public DateTime? Bearbeitung
        {
	        get { return Ditem.Bearbeitung; }
            set { Ditem.Bearbeitung = SetPropValue("Bearbeitung", Ditem.Bearbeitung, value); }
        }
        /// <summary>
        /// Unlike most properties here this one is a plain bool, not bool?, so null cannot be
        /// assigned. The same holds for the other flag properties such as Abrechnen, Kehrkarte and
        /// Aktiviert.
        /// </summary>
        public bool Aliquot
        {
	        get { return Ditem.Aliquot; }
            set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value); }
        }
        public short? Firma
        {
	        get { return Ditem.Firma; }
            set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
        }
        /// <summary>
        /// "Modus" upper-cases to MODUS, which InternalCheckValue limits to 0–12, although the
        /// short? type could hold far larger values.
        /// </summary>
        public short? Modus
        {
	        get { return Ditem.Modus; }
            set { Ditem.Modus = SetPropValue("Modus", Ditem.Modus, value); }
        }
        /// <summary>
        /// Kehrbuch and Kehrbuchtext are separate string columns, each with its own label in
        /// LoadProperty.
        /// </summary>
        public string Kehrbuch
        {
	        get { return Ditem.Kehrbuch; }
            set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value); }
        }
        public string Mitarbeiter
        {
	        get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }
        public string Mitarbeiter2
        {
	        get { return Ditem.Mitarbeiter2; }
            set { Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2", Ditem.Mitarbeiter2, value); }
        }
        public string Mitarbeiter3
        {
	        get { return Ditem.Mitarbeiter3; }
            set { Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3", Ditem.Mitarbeiter3, value); }
        }
        /// <summary>
        /// Wegzeit is a float? and keeps about seven significant digits, fewer than the double?
        /// columns such as Pauschalbetrag.
        /// </summary>
        public float? Wegzeit
        {
	        get { return Ditem.Wegzeit; }
            set { Ditem.Wegzeit = SetPropValue("Wegzeit", Ditem.Wegzeit, value); }
        }
        public double? Pauschalbetrag
        {
	        get { return Ditem.Pauschalbetrag; }
            set { Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag", Ditem.Pauschalbetrag, value); }
        }
        public bool Abrechnen
        {
	        get { return Ditem.Abrechnen; }
            set { Ditem.Abrechnen = SetPropValue("Abrechnen", Ditem.Abrechnen, value); }
        }
        public string Suchcode
        {
	        get { return Ditem.Suchcode; }
            set { Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value); }
        }
        public string Freitext
        {
	        get { return Ditem.Freitext; }
            set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value); }
        }
        public string Jahrestext
        {
	        get { return Ditem.Jahrestext; }
            set { Ditem.Jahrestext = SetPropValue("Jahrestext", Ditem.Jahrestext, value); }
        }
        /// <summary>
        /// Baujahr is an int?, and InternalCheckValue has no BAUJAHR case, so the 1800–2200 rule
        /// for Jahr does not apply here. Any check on it comes from the base class.
        /// </summary>
        public int? Baujahr
        {
	        get { return Ditem.Baujahr; }
            set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value); }
        }
        /// <summary>
        /// Geohoehe is a short?, so it holds only values from -32768 to 32767. No range case for it
        /// exists in InternalCheckValue.
        /// </summary>
        public short? Geohoehe
        {
	        get { return Ditem.Geohoehe; }
            set { Ditem.Geohoehe = SetPropValue("Geohoehe", Ditem.Geohoehe, value); }
        }
        public string Objekttyp
        {
	        get { return Ditem.Objekttyp; }
            set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value); }
        }
        /// <summary>
        /// Besitzer is an int? that the constructor leaves unassigned, unlike Aid and Bewohner.
        /// </summary>
        public int? Besitzer
        {
	        get { return Ditem.Besitzer; }
            set { Ditem.Besitzer = SetPropValue("Besitzer", Ditem.Besitzer, value); }
        }
        /// <summary>
        /// Objgeb is a float? with no case in InternalCheckValue, while Objgebmonat further down is
        /// a short? held to 0–12.
        /// </summary>
        public float? Objgeb
        {
	        get { return Ditem.Objgeb; }
            set { Ditem.Objgeb = SetPropValue("Objgeb", Ditem.Objgeb, value); }
        }
        public bool Kehrkarte
        {
	        get { return Ditem.Kehrkarte; }
            set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value); }
        }
        /// <summary>
        /// Text, Freitext, Jahrestext and Kehrbuchtext are four independent string columns, and
        /// InternalCheckValue checks none of them itself.
        /// </summary>
        public string Text
        {
	        get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }
        /// <summary>
        /// The name upper-cases to AUFNAHME, so a date set here is tested against the same 1940
        /// lower year bound as the other date properties.
        /// </summary>
        public DateTime? Aufnahme
        {
	        get { return Ditem.Aufnahme; }
            set { Ditem.Aufnahme = SetPropValue("Aufnahme", Ditem.Aufnahme, value); }
        }
        public bool Jahresabschluss
        {
	        get { return Ditem.Jahresabschluss; }
            set { Ditem.Jahresabschluss = SetPropValue("Jahresabschluss", Ditem.Jahresabschluss, value); }
        }
        /// <summary>
        /// Route, Route2 and Route3 are three int? columns that the constructor does not assign.
        /// </summary>
        public int? Route
        {
	        get { return Ditem.Route; }
            set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); }
        }
        public int? Route2
        {
	        get { return Ditem.Route2; }
            set { Ditem.Route2 = SetPropValue("Route2", Ditem.Route2, value); }
        }
        public int? Route3
        {
	        get { return Ditem.Route3; }
            set { Ditem.Route3 = SetPropValue("Route3", Ditem.Route3, value); }
        }
        public bool Quittierung
        {
	        get { return Ditem.Quittierung; }
            set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value); }
        }
        /// <summary>
        /// Gemeindenr and Ortgemeindenr further down are separate int? columns with separate load
        /// labels. Nothing here keeps them equal.
        /// </summary>
        public int? Gemeindenr
        {
	        get { return Ditem.Gemeindenr; }
            set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
        }
        public bool Drucktermine
        {
	        get { return Ditem.Drucktermine; }
            set { Ditem.Drucktermine = SetPropValue("Drucktermine", Ditem.Drucktermine, value); }
        }
        /// <summary>
        /// FEUERBESCHAU has its own date case. The related Fbjahr, Fbart and Fbintervall columns
        /// are plain values with no check in this class.
        /// </summary>
        public DateTime? Feuerbeschau
        {
	        get { return Ditem.Feuerbeschau; }
            set { Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value); }
        }
        /// <summary>
        /// Messung follows the same 1940 lower year bound as the other date properties.
        /// </summary>
        public DateTime? Messung
        {
	        get { return Ditem.Messung; }
            set { Ditem.Messung = SetPropValue("Messung", Ditem.Messung, value); }
        }
        public string Vereinbarung
        {
	        get { return Ditem.Vereinbarung; }
            set { Ditem.Vereinbarung = SetPropValue("Vereinbarung", Ditem.Vereinbarung, value); }
        }
        public bool Druckkehrtermine
        {
	        get { return Ditem.Druckkehrtermine; }
            set { Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine", Ditem.Druckkehrtermine, value); }
        }
        public bool Ktmail
        {
	        get { return Ditem.Ktmail; }
            set { Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value); }
        }
        /// <summary>
        /// Hk is a short? with no range case in InternalCheckValue.
        /// </summary>
        public short? Hk
        {
	        get { return Ditem.Hk; }
            set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value); }
        }
        public bool Aktiviert
        {
	        get { return Ditem.Aktiviert; }
            set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
        }
        /// <summary>
        /// Jahr is a short? while InternalCheckValue converts it with Convert.ToInt16 and compares
        /// it to 1800–2200. Any value that fits the property type therefore converts without
        /// overflow there.
        /// </summary>
        public short? Jahr
        {
	        get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }
        /// <summary>
        /// Sammelnr is text, so any number stored here is compared as characters, not as a number.
        /// </summary>
        public string Sammelnr
        {
	        get { return Ditem.Sammelnr; }
            set { Ditem.Sammelnr = SetPropValue("Sammelnr", Ditem.Sammelnr, value); }
        }
        public string Objektart
        {
	        get { return Ditem.Objektart; }
            set { Ditem.Objektart = SetPropValue("Objektart", Ditem.Objektart, value); }
        }
        public string Internebezeichnung
        {
	        get { return Ditem.Internebezeichnung; }
            set { Ditem.Internebezeichnung = SetPropValue("Internebezeichnung", Ditem.Internebezeichnung, value); }
        }
        public bool Peradresse
        {
	        get { return Ditem.Peradresse; }
            set { Ditem.Peradresse = SetPropValue("Peradresse", Ditem.Peradresse, value); }
        }
        public bool Kehrkunde
        {
	        get { return Ditem.Kehrkunde; }
            set { Ditem.Kehrkunde = SetPropValue("Kehrkunde", Ditem.Kehrkunde, value); }
        }
        /// <summary>
        /// Vonzeit and Biszeit are short? values with no case in InternalCheckValue. Nothing in
        /// this class checks that Vonzeit lies below Biszeit or within any range.
        /// </summary>
        public short? Vonzeit
        {
	        get { return Ditem.Vonzeit; }
            set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value); }
        }
        public short? Biszeit
        {
	        get { return Ditem.Biszeit; }
            set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value); }
        }
        /// <summary>
        /// Gwz1, Gwz2 and Gwz3 are three int? columns handled identically and independently.
        /// </summary>
        public int? Gwz1
        {
	        get { return Ditem.Gwz1; }
            set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value); }
        }
        public int? Gwz2
        {
	        get { return Ditem.Gwz2; }
            set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value); }
        }
        public int? Gwz3
        {
	        get { return Ditem.Gwz3; }
            set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value); }
        }
        /// <summary>
        /// Stringfeld is a free string column with no check of its own.
        /// </summary>
        public string Stringfeld
        {
	        get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
        }
        public string Kehrbuchtext
        {
	        get { return Ditem.Kehrbuchtext; }
            set { Ditem.Kehrbuchtext = SetPropValue("Kehrbuchtext", Ditem.Kehrbuchtext, value); }
        }
        /// <summary>
        /// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat share the 0–12 rule in
        /// InternalCheckValue. 0 is a permitted value for each of them.
        /// </summary>
        public short? Vonmonat
        {
	        get { return Ditem.Vonmonat; }
            set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value); }
        }
        /// <summary>
        /// The name upper-cases to ABRMONAT and is held to 0–12 on its own, with no comparison to
        /// Abrmonatmax.
        /// </summary>
        public short? Abrmonat
        {
	        get { return Ditem.Abrmonat; }
            set { Ditem.Abrmonat = SetPropValue("Abrmonat", Ditem.Abrmonat, value); }
        }
        /// <summary>
        /// ABRMONATMAX is checked to 0–12 independently of Abrmonat, so Abrmonat 10 with
        /// Abrmonatmax 3 passes both checks.
        /// </summary>
        public short? Abrmonatmax
        {
	        get { return Ditem.Abrmonatmax; }
            set { Ditem.Abrmonatmax = SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value); }
        }
        public short? Objgebmonat
        {
	        get { return Ditem.Objgebmonat; }
            set { Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value); }
        }
        /// <summary>
        /// Titelname and Titel further down are separate string columns, and nothing in this class
        /// derives one from the other.
        /// </summary>
        public string Titelname
        {
	        get { return Ditem.Titelname; }
            set { Ditem.Titelname = SetPropValue("Titelname", Ditem.Titelname, value); }
        }
        /// <summary>
        /// Name1, Name2 and Name3 are independent text columns. Only Name1 is assigned in the
        /// constructor.
        /// </summary>
        public string Name1
        {
	        get { return Ditem.Name1; }
            set { Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value); }
        }
        public string Name2
        {
	        get { return Ditem.Name2; }
            set { Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value); }
        }
        public string Name3
        {
	        get { return Ditem.Name3; }
            set { Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value); }
        }
        public string Vorname
        {
	        get { return Ditem.Vorname; }
            set { Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value); }
        }
        public string Titel
        {
	        get { return Ditem.Titel; }
            set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value); }
        }
        public string Anrede
        {
	        get { return Ditem.Anrede; }
            set { Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value); }
        }
        /// <summary>
        /// Adresseid is an int? id, while Adresse further down is a separate text column.
        /// </summary>
        public int? Adresseid
        {
	        get { return Ditem.Adresseid; }
            set { Ditem.Adresseid = SetPropValue("Adresseid", Ditem.Adresseid, value); }
        }
        public string Vorwahl
        {
	        get { return Ditem.Vorwahl; }
            set { Ditem.Vorwahl = SetPropValue("Vorwahl", Ditem.Vorwahl, value); }
        }
        /// <summary>
        /// Tel1, Tel2, Tel3 and Vorwahl are stored as text, so formatting characters and leading
        /// zeros survive.
        /// </summary>
        public string Tel1
        {
	        get { return Ditem.Tel1; }
            set { Ditem.Tel1 = SetPropValue("Tel1", Ditem.Tel1, value); }
        }
        public string Tel2
        {
	        get { return Ditem.Tel2; }
            set { Ditem.Tel2 = SetPropValue("Tel2", Ditem.Tel2, value); }
        }
        public string Tel3
        {
	        get { return Ditem.Tel3; }
            set { Ditem.Tel3 = SetPropValue("Tel3", Ditem.Tel3, value); }
        }
        public string Www
        {
	        get { return Ditem.Www; }
            set { Ditem.Www = SetPropValue("Www", Ditem.Www, value); }
        }
        /// <summary>
        /// Smsindex is a short? with no range check in this class.
        /// </summary>
        public short? Smsindex
        {
	        get { return Ditem.Smsindex; }
            set { Ditem.Smsindex = SetPropValue("Smsindex", Ditem.Smsindex, value); }
        }
        /// <summary>
        /// Email and Email2 are plain strings. No format check on them appears in
        /// InternalCheckValue.
        /// </summary>
        public string Email
        {
	        get { return Ditem.Email; }
            set { Ditem.Email = SetPropValue("Email", Ditem.Email, value); }
        }
        public string Email2
        {
	        get { return Ditem.Email2; }
            set { Ditem.Email2 = SetPropValue("Email2", Ditem.Email2, value); }
        }
        /// <summary>
        /// Emailpermission is a short? with no case in InternalCheckValue, so its allowed values
        /// are not limited here.
        /// </summary>
        public short? Emailpermission
        {
	        get { return Ditem.Emailpermission; }
            set { Ditem.Emailpermission = SetPropValue("Emailpermission", Ditem.Emailpermission, value); }
        }
        /// <summary>
        /// Blz is an int?, so a leading zero cannot be kept, while Ktonr and Iban next to it are
        /// strings that keep every character.
        /// </summary>
        public int? Blz
        {
	        get { return Ditem.Blz; }
            set { Ditem.Blz = SetPropValue("Blz", Ditem.Blz, value); }
        }
        public string Ktonr
        {
	        get { return Ditem.Ktonr; }
            set { Ditem.Ktonr = SetPropValue("Ktonr", Ditem.Ktonr, value); }
        }
        public string Iban
        {
	        get { return Ditem.Iban; }
            set { Ditem.Iban = SetPropValue("Iban", Ditem.Iban, value); }
        }
        public string Fax
        {
	        get { return Ditem.Fax; }
            set { Ditem.Fax = SetPropValue("Fax", Ditem.Fax, value); }
        }
        public string Strasse
        {
	        get { return Ditem.Strasse; }
            set { Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value); }
        }
        /// <summary>
        /// Hnr is a short? house number, and Hnrtxt is a separate string for text that a number
        /// cannot hold.
        /// </summary>
        public short? Hnr
        {
	        get { return Ditem.Hnr; }
            set { Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value); }
        }
        public string Hnrtxt
        {
	        get { return Ditem.Hnrtxt; }
            set { Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value); }
        }
        /// <summary>
        /// Adresse is a text column independent of Adresseid, and nothing in this class fills one
        /// from the other.
        /// </summary>
        public string Adresse
        {
	        get { return Ditem.Adresse; }
            set { Ditem.Adresse = SetPropValue("Adresse", Ditem.Adresse, value); }
        }
        public string Gebiet
        {
	        get { return Ditem.Gebiet; }
            set { Ditem.Gebiet = SetPropValue("Gebiet", Ditem.Gebiet, value); }
        }
        /// <summary>
        /// Ortid is an int?, while Plz, Ort and Staat that follow are text.
        /// </summary>
        public int? Ortid
        {
	        get { return Ditem.Ortid; }
            set { Ditem.Ortid = SetPropValue("Ortid", Ditem.Ortid, value); }
        }
        public string Plz
        {
	        get { return Ditem.Plz; }
            set { Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value); }
        }
        public string Ort
        {
	        get { return Ditem.Ort; }
            set { Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value); }
        }
        public string Staat
        {
	        get { return Ditem.Staat; }
            set { Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value); }
        }
        public int? Ortgemeindenr
        {
	        get { return Ditem.Ortgemeindenr; }
            set { Ditem.Ortgemeindenr = SetPropValue("Ortgemeindenr", Ditem.Ortgemeindenr, value); }
        }
        public string Bezirk
        {
	        get { return Ditem.Bezirk; }
            set { Ditem.Bezirk = SetPropValue("Bezirk", Ditem.Bezirk, value); }
        }
        /// <summary>
        /// Fbjahr is a short? like Jahr, but only JAHR has a range case in InternalCheckValue, so
        /// Fbjahr goes to the base check instead of the 1800–2200 rule.
        /// </summary>
        public short? Fbjahr
        {
	        get { return Ditem.Fbjahr; }
            set { Ditem.Fbjahr = SetPropValue("Fbjahr", Ditem.Fbjahr, value); }
        }
        public string Fbart
        {
	        get { return Ditem.Fbart; }
            set { Ditem.Fbart = SetPropValue("Fbart", Ditem.Fbart, value); }
        }
        public short? Fbintervall
        {
	        get { return Ditem.Fbintervall; }
            set { Ditem.Fbintervall = SetPropValue("Fbintervall", Ditem.Fbintervall, value); }
        }
        /// <summary>
        /// Kennfarbe is stored as an int? and is not checked or converted in this class.
        /// </summary>
        public int? Kennfarbe
        {
	        get { return Ditem.Kennfarbe; }
            set { Ditem.Kennfarbe = SetPropValue("Kennfarbe", Ditem.Kennfarbe, value); }
        }
        /// <summary>
        /// LETZTEKEHRUNG has its own case with the 1940 lower year bound.
        /// </summary>
        public DateTime? Letztekehrung
        {
	        get { return Ditem.Letztekehrung; }
            set { Ditem.Letztekehrung = SetPropValue("Letztekehrung", Ditem.Letztekehrung, value); }
        }
        /// <summary>
        /// Arbeitsstatus and Terminstatus are text, while Statusid further down is an int?, and
        /// nothing here keeps them in agreement.
        /// </summary>
        public string Arbeitsstatus
        {
	        get { return Ditem.Arbeitsstatus; }
            set { Ditem.Arbeitsstatus = SetPropValue("Arbeitsstatus", Ditem.Arbeitsstatus, value); }
        }
        public string Terminstatus
        {
	        get { return Ditem.Terminstatus; }
            set { Ditem.Terminstatus = SetPropValue("Terminstatus", Ditem.Terminstatus, value); }
        }
        /// <summary>
        /// Terminfixierung and Kontrollekehrung are short? values with no range check in this
        /// class.
        /// </summary>
        public short? Terminfixierung
        {
	        get { return Ditem.Terminfixierung; }
            set { Ditem.Terminfixierung = SetPropValue("Terminfixierung", Ditem.Terminfixierung, value); }
        }
        public short? Kontrollekehrung
        {
	        get { return Ditem.Kontrollekehrung; }
            set { Ditem.Kontrollekehrung = SetPropValue("Kontrollekehrung", Ditem.Kontrollekehrung, value); }
        }
        public string Selektion
        {
	        get { return Ditem.Selektion; }
            set { Ditem.Selektion = SetPropValue("Selektion", Ditem.Selektion, value); }
        }
        /// <summary>
        /// Each of the seven Letztertermin properties has its own name string and its own check
        /// case, so renaming one means changing its setter literal, its load label and its check
        /// label.
        /// </summary>
        public DateTime? Letztertermin1
        {
	        get { return Ditem.Letztertermin1; }
            set { Ditem.Letztertermin1 = SetPropValue("Letztertermin1", Ditem.Letztertermin1, value); }
        }
        public DateTime? Letztertermin2
        {
	        get { return Ditem.Letztertermin2; }
            set { Ditem.Letztertermin2 = SetPropValue("Letztertermin2", Ditem.Letztertermin2, value); }
        }
        public DateTime? Letztertermin3
        {
	        get { return Ditem.Letztertermin3; }
            set { Ditem.Letztertermin3 = SetPropValue("Letztertermin3", Ditem.Letztertermin3, value); }
        }
        public DateTime? Letztertermin4
        {
	        get { return Ditem.Letztertermin4; }
            set { Ditem.Letztertermin4 = SetPropValue("Letztertermin4", Ditem.Letztertermin4, value); }
        }
        public DateTime? Letztertermin5
        {
	        get { return Ditem.Letztertermin5; }
            set { Ditem.Letztertermin5 = SetPropValue("Letztertermin5", Ditem.Letztertermin5, value); }
        }
        public DateTime? Letztertermin6
        {
	        get { return Ditem.Letztertermin6; }
            set { Ditem.Letztertermin6 = SetPropValue("Letztertermin6", Ditem.Letztertermin6, value); }
        }
        public DateTime? Letztertermin7
        {
	        get { return Ditem.Letztertermin7; }
            set { Ditem.Letztertermin7 = SetPropValue("Letztertermin7", Ditem.Letztertermin7, value); }
        }
        public DateTime? Lastchanged
        {
	        get { return Ditem.Lastchanged; }
            set { Ditem.Lastchanged = SetPropValue("Lastchanged", Ditem.Lastchanged, value); }
        }
        /// <summary>
        /// Statusid is an int? loaded with ReadIntValue and not checked in InternalCheckValue.
        /// </summary>
        public int? Statusid
        {
	        get { return Ditem.Statusid; }
            set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value); }
        }
        /// <summary>
        /// Frei1 to Frei15 are fifteen general-purpose string columns that differ only in name.
        /// </summary>
        public string Frei1
        {
	        get { return Ditem.Frei1; }
            set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value); }
        }
        public string Frei2
        {
	        get { return Ditem.Frei2; }
            set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value); }
        }
        public string Frei3
        {
	        get { return Ditem.Frei3; }
            set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value); }
        }
        public string Frei4
        {
	        get { return Ditem.Frei4; }
            set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value); }
        }
        public string Frei5
        {
	        get { return Ditem.Frei5; }
            set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value); }
        }
        public string Frei6
        {
	        get { return Ditem.Frei6; }
            set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value); }
        }
        public string Frei7
        {
	        get { return Ditem.Frei7; }
            set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value); }
        }
        public string Frei8
        {
	        get { return Ditem.Frei8; }
            set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value); }
        }
        public string Frei9
        {
	        get { return Ditem.Frei9; }
            set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value); }
        }
        public string Frei10
        {
	        get { return Ditem.Frei10; }
            set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value); }
        }
        public string Frei11
        {
	        get { return Ditem.Frei11; }
            set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value); }
        }
        public string Frei12
        {
	        get { return Ditem.Frei12; }
            set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value); }
        }
        public string Frei13
        {
	        get { return Ditem.Frei13; }
            set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value); }
        }
        public string Frei14
        {
	        get { return Ditem.Frei14; }
            set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value); }
        }
        public string Frei15
        {
	        get { return Ditem.Frei15; }
            set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value); }
        }
        /// <summary>
        /// Z01 to Z15 use two-digit numbering, so the setter names and load labels contain the
        /// leading zero, for example "Z01" and not "Z1".
        /// </summary>
        public float? Z01
        {
	        get { return Ditem.Z01; }
            set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value); }
        }
        public float? Z02
        {
	        get { return Ditem.Z02; }
            set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value); }
        }
        public float? Z03
        {
	        get { return Ditem.Z03; }
            set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value); }
        }
        public float? Z04
        {
	        get { return Ditem.Z04; }
            set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value); }
        }
        public float? Z05
        {
	        get { return Ditem.Z05; }
            set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value); }
        }
        public float? Z06
        {
	        get { return Ditem.Z06; }
            set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value); }
        }
        public float? Z07
        {
	        get { return Ditem.Z07; }
            set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value); }
        }
        public float? Z08
        {
	        get { return Ditem.Z08; }
            set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value); }
        }
        public float? Z09
        {
	        get { return Ditem.Z09; }
            set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value); }
        }
        public float? Z10
        {
	        get { return Ditem.Z10; }
            set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value); }
        }
        public float? Z11
        {
	        get { return Ditem.Z11; }
            set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value); }
        }
        public float? Z12
        {
	        get { return Ditem.Z12; }
            set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value); }
        }
        public float? Z13
        {
	        get { return Ditem.Z13; }
            set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value); }
        }
        public float? Z14
        {
	        get { return Ditem.Z14; }
            set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value); }
        }
        public float? Z15
        {
	        get { return Ditem.Z15; }
            set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value); }
        }
        /// <summary>
        /// B01 to B15 are string columns with the same two-digit numbering as Z01 to Z15.
        /// </summary>
        public string B01
        {
	        get { return Ditem.B01; }
            set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value); }
        }
        public string B02
        {
	        get { return Ditem.B02; }
            set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value); }
        }
        public string B03
        {
	        get { return Ditem.B03; }
            set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value); }
        }
        public string B04
        {
	        get { return Ditem.B04; }
            set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value); }
        }
        public string B05
        {
	        get { return Ditem.B05; }
            set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value); }
        }
        public string B06
        {
	        get { return Ditem.B06; }
            set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value); }
        }
        public string B07
        {
	        get { return Ditem.B07; }
            set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value); }
        }
        public string B08
        {
	        get { return Ditem.B08; }
            set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value); }
        }
        public string B09
        {
	        get { return Ditem.B09; }
            set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value); }
        }
        public string B10
        {
	        get { return Ditem.B10; }
            set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value); }
        }
        public string B11
        {
	        get { return Ditem.B11; }
            set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value); }
        }
        public string B12
        {
	        get { return Ditem.B12; }
            set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value); }
        }
        public string B13
        {
	        get { return Ditem.B13; }
            set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value); }
        }
        public string B14
        {
	        get { return Ditem.B14; }
            set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value); }
        }
        public string B15
        {
	        get { return Ditem.B15; }
            set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value); }
        }
        /// <summary>
        /// Bestelldatum follows the 1940 lower year bound like every other date property.
        /// </summary>
        public DateTime? Bestelldatum
        {
	        get { return Ditem.Bestelldatum; }
            set { Ditem.Bestelldatum = SetPropValue("Bestelldatum", Ditem.Bestelldatum, value); }
        }
        /// <summary>
        /// Bestellung1 to Bestellung4 are numbered from 1, while Betrag and Anz below are numbered
        /// from 0.
        /// </summary>
        public string Bestellung1
        {
	        get { return Ditem.Bestellung1; }
            set { Ditem.Bestellung1 = SetPropValue("Bestellung1", Ditem.Bestellung1, value); }
        }
        public string Bestellung2
        {
	        get { return Ditem.Bestellung2; }
            set { Ditem.Bestellung2 = SetPropValue("Bestellung2", Ditem.Bestellung2, value); }
        }
        public string Bestellung3
        {
	        get { return Ditem.Bestellung3; }
            set { Ditem.Bestellung3 = SetPropValue("Bestellung3", Ditem.Bestellung3, value); }
        }
        public string Bestellung4
        {
	        get { return Ditem.Bestellung4; }
            set { Ditem.Bestellung4 = SetPropValue("Bestellung4", Ditem.Bestellung4, value); }
        }
        /// <summary>
        /// Betrag0 to Betrag5 are six double? columns with no range check in this class, so
        /// negative amounts are not stopped here.
        /// </summary>
        public double? Betrag0
        {
	        get { return Ditem.Betrag0; }
            set { Ditem.Betrag0 = SetPropValue("Betrag0", Ditem.Betrag0, value); }
        }
        public double? Betrag1
        {
	        get { return Ditem.Betrag1; }
            set { Ditem.Betrag1 = SetPropValue("Betrag1", Ditem.Betrag1, value); }
        }
        public double? Betrag2
        {
	        get { return Ditem.Betrag2; }
            set { Ditem.Betrag2 = SetPropValue("Betrag2", Ditem.Betrag2, value); }
        }
        public double? Betrag3
        {
	        get { return Ditem.Betrag3; }
            set { Ditem.Betrag3 = SetPropValue("Betrag3", Ditem.Betrag3, value); }
        }
        public double? Betrag4
        {
	        get { return Ditem.Betrag4; }
            set { Ditem.Betrag4 = SetPropValue("Betrag4", Ditem.Betrag4, value); }
        }
        public double? Betrag5
        {
	        get { return Ditem.Betrag5; }
            set { Ditem.Betrag5 = SetPropValue("Betrag5", Ditem.Betrag5, value); }
        }
        /// <summary>
        /// Anz0 to Anz5 pair in numbering with Betrag0 to Betrag5 but are float?, not double?.
        /// </summary>
        public float? Anz0
        {
	        get { return Ditem.Anz0; }
            set { Ditem.Anz0 = SetPropValue("Anz0", Ditem.Anz0, value); }
        }
        public float? Anz1
        {
	        get { return Ditem.Anz1; }
            set { Ditem.Anz1 = SetPropValue("Anz1", Ditem.Anz1, value); }
        }
        public float? Anz2
        {
	        get { return Ditem.Anz2; }
            set { Ditem.Anz2 = SetPropValue("Anz2", Ditem.Anz2, value); }
        }
        public float? Anz3
        {
	        get { return Ditem.Anz3; }
            set { Ditem.Anz3 = SetPropValue("Anz3", Ditem.Anz3, value); }
        }
        public float? Anz4
        {
	        get { return Ditem.Anz4; }
            set { Ditem.Anz4 = SetPropValue("Anz4", Ditem.Anz4, value); }
        }
        public float? Anz5
        {
	        get { return Ditem.Anz5; }
            set { Ditem.Anz5 = SetPropValue("Anz5", Ditem.Anz5, value); }
        }
        /// <summary>
        /// Subdir and Subdircreated are both strings. Subdircreated holds text, not a bool flag.
        /// </summary>
        public string Subdir
        {
	        get { return Ditem.Subdir; }
            set { Ditem.Subdir = SetPropValue("Subdir", Ditem.Subdir, value); }
        }
        public string Subdircreated
        {
	        get { return Ditem.Subdircreated; }
            set { Ditem.Subdircreated = SetPropValue("Subdircreated", Ditem.Subdircreated, value); }
        }
        /// <summary>
        /// Kehrplanankunde is one of the plain bool flags and starts false in the constructor.
        /// </summary>
        public bool Kehrplanankunde
        {
	        get { return Ditem.Kehrplanankunde; }
            set { Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde", Ditem.Kehrplanankunde, value); }
        }
        public string Terminanmerkung
        {
	        get { return Ditem.Terminanmerkung; }
            set { Ditem.Terminanmerkung = SetPropValue("Terminanmerkung", Ditem.Terminanmerkung, value); }
        }
        public string Kehrplantext
        {
	        get { return Ditem.Kehrplantext; }
            set { Ditem.Kehrplantext = SetPropValue("Kehrplantext", Ditem.Kehrplantext, value); }
        }
        /// <summary>
        /// Wunschtag is a short? with no case in InternalCheckValue, so it is not limited to a day
        /// range here.
        /// </summary>
        public short? Wunschtag
        {
	        get { return Ditem.Wunschtag; }
            set { Ditem.Wunschtag = SetPropValue("Wunschtag", Ditem.Wunschtag, value); }
        }
        public string Mitarbeiternotiz
        {
	        get { return Ditem.Mitarbeiternotiz; }
            set { Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value); }
        }
        /// <summary>
        /// Tour1 to Tour6 are six short? columns, while Route to Route3 are int?.
        /// </summary>
        public short? Tour1
        {
	        get { return Ditem.Tour1; }
            set { Ditem.Tour1 = SetPropValue("Tour1", Ditem.Tour1, value); }
        }
        public short? Tour2
        {
	        get { return Ditem.Tour2; }
            set { Ditem.Tour2 = SetPropValue("Tour2", Ditem.Tour2, value); }
        }
        public short? Tour3
        {
	        get { return Ditem.Tour3; }
            set { Ditem.Tour3 = SetPropValue("Tour3", Ditem.Tour3, value); }
        }
        public short? Tour4
        {
	        get { return Ditem.Tour4; }
            set { Ditem.Tour4 = SetPropValue("Tour4", Ditem.Tour4, value); }
        }
        public short? Tour5
        {
	        get { return Ditem.Tour5; }
            set { Ditem.Tour5 = SetPropValue("Tour5", Ditem.Tour5, value); }
        }
        public short? Tour6
        {
	        get { return Ditem.Tour6; }
            set { Ditem.Tour6 = SetPropValue("Tour6", Ditem.Tour6, value); }
        }
        /// <summary>
        /// Kehrgang and Tourfolge are text columns with no check in this class.
        /// </summary>
        public string Kehrgang
        {
	        get { return Ditem.Kehrgang; }
            set { Ditem.Kehrgang = SetPropValue("Kehrgang", Ditem.Kehrgang, value); }
        }
        public string Tourfolge
        {
	        get { return Ditem.Tourfolge; }
            set { Ditem.Tourfolge = SetPropValue("Tourfolge", Ditem.Tourfolge, value); }
        }
        /// <summary>
        /// Sort1 to Sort6 are double? columns loaded with ReadDoubleValue.
        /// </summary>
        public double? Sort1
        {
	        get { return Ditem.Sort1; }
            set { Ditem.Sort1 = SetPropValue("Sort1", Ditem.Sort1, value); }
        }
        public double? Sort2
        {
	        get { return Ditem.Sort2; }
            set { Ditem.Sort2 = SetPropValue("Sort2", Ditem.Sort2, value); }
        }
        public double? Sort3
        {
	        get { return Ditem.Sort3; }
            set { Ditem.Sort3 = SetPropValue("Sort3", Ditem.Sort3, value); }
        }
        public double? Sort4
        {
	        get { return Ditem.Sort4; }
            set { Ditem.Sort4 = SetPropValue("Sort4", Ditem.Sort4, value); }
        }
        public double? Sort5
        {
	        get { return Ditem.Sort5; }
            set { Ditem.Sort5 = SetPropValue("Sort5", Ditem.Sort5, value); }
        }
        public double? Sort6
        {
	        get { return Ditem.Sort6; }
            set { Ditem.Sort6 = SetPropValue("Sort6", Ditem.Sort6, value); }
        }
        /// <summary>
        /// Insketchchim is a plain bool flag that starts false.
        /// </summary>
        public bool Insketchchim
        {
	        get { return Ditem.Insketchchim; }
            set { Ditem.Insketchchim = SetPropValue("Insketchchim", Ditem.Insketchchim, value); }
        }
        /// <summary>
        /// Bearbeitungdatum has its own BEARBEITUNGDATUM case with the 1940 lower year bound,
        /// separate from Bearbeitung.
        /// </summary>
        public DateTime? Bearbeitungdatum
        {
	        get { return Ditem.Bearbeitungdatum; }
            set { Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum", Ditem.Bearbeitungdatum, value); }
        }
        /// <summary>
        /// Bearbeitungkz is the last property, a string with no check in this class.
        /// </summary>
        public string Bearbeitungkz
        {
	        get { return Ditem.Bearbeitungkz; }
            set { Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz", Ditem.Bearbeitungkz, value); }
        }

        #endregion Properties

		#region Load- und CheckValue

        /// <summary>
        ///    Diese Methode ließt einen Wert aus den Daten der Datenbank in die Dataitems.
        /// </summary>
        /// <param name="reader">Der Datareader für den Datenbankzugriff.</param>
        /// <param name="propName">Der Name der Property in der EntityBase</param>
        /// <param name="index">Der index des DataReader Fields. (ist gleichzeitig die ID des Parameters, wenn Parameter Persistent sind.</param>
        /// <returns>True wenn gefunden</returns>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            // The switch runs on what CheckPrefix returns for the column name, not on propName
            // itself. Every label below is upper case, so a new column must be added with exactly
            // the spelling CheckPrefix produces, or it falls through to the base class.
            switch (CheckPrefix(propName))
            {
				// Labels are matched as whole strings, so "ROUTE", "ROUTE2" and "ROUTE3" are
				// separate cases. A shorter name never catches a longer one.
				case "NUMMER":
                    // Loaded values go straight into Ditem and bypass the property setters and
                    // SetPropValue. A value read from the database is therefore stored as read,
                    // even when it would fail InternalCheckValue, for example a 1930 date or a
                    // month of 13.
                    Ditem.Nummer = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    // Returning true tells the caller this column was consumed by this entity.
                    // Only the default branch asks the base class.
                    return true;
				// Each case writes exactly one data item field and then returns, so one call fills
				// at most one field.
				case "OBJEKT":
                    Ditem.Objekt = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "KUNDE":
                    Ditem.Kunde = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// The label keeps the underscore of the column name: OJ_ID.
				case "OJ_ID":
                    Ditem.Oj_id = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "AID":
                    Ditem.Aid = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "BEWOHNER":
                    Ditem.Bewohner = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "PREISKLASSE":
                    // The reader helper must match the property's type: short columns use
                    // ReadShortValue and int columns use ReadIntValue. Swapping them changes the
                    // type handed to the data item.
                    Ditem.Preisklasse = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "BEARBEITUNG":
                    // All date columns use TryGetDateTime, while other types use the Read…Value
                    // helpers. Keep new date columns on the same helper so they load the same way.
                    Ditem.Bearbeitung = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				// ReadBoolValue feeds a plain bool property, so a database NULL cannot be kept as
				// null in Aliquot.
				case "ALIQUOT":
                    Ditem.Aliquot = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "FIRMA":
                    Ditem.Firma = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "MODUS":
                    Ditem.Modus = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "KEHRBUCH":
                    Ditem.Kehrbuch = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "MITARBEITER":
                    Ditem.Mitarbeiter = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "MITARBEITER2":
                    Ditem.Mitarbeiter2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "MITARBEITER3":
                    Ditem.Mitarbeiter3 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// Wegzeit is read with ReadFloatValue to match its float? property type.
				case "WEGZEIT":
                    Ditem.Wegzeit = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "PAUSCHALBETRAG":
                    // Money-like and sort columns (Pauschalbetrag, Betrag0..5, Sort1..6) are read
                    // as double. Counts and the Z and Anz columns are read as float, so the two
                    // groups keep different precision.
                    Ditem.Pauschalbetrag = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "ABRECHNEN":
                    Ditem.Abrechnen = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "SUCHCODE":
                    Ditem.Suchcode = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREITEXT":
                    Ditem.Freitext = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "JAHRESTEXT":
                    Ditem.Jahrestext = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// BAUJAHR is read as int, while JAHR further down is read as short, so the two
				// year-like columns differ in range.
				case "BAUJAHR":
                    Ditem.Baujahr = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "GEOHOEHE":
                    Ditem.Geohoehe = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "OBJEKTTYP":
                    Ditem.Objekttyp = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// BESITZER is read as int into an int? property.
				case "BESITZER":
                    Ditem.Besitzer = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "OBJGEB":
                    Ditem.Objgeb = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "KEHRKARTE":
                    Ditem.Kehrkarte = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "TEXT":
                    Ditem.Text = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "AUFNAHME":
                    Ditem.Aufnahme = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "JAHRESABSCHLUSS":
                    Ditem.Jahresabschluss = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// Route, Route2 and Route3 are int while Tour1..Tour6 are short. Keep the reader
				// helper in step if a column type changes.
				case "ROUTE":
                    Ditem.Route = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "ROUTE2":
                    Ditem.Route2 = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "ROUTE3":
                    Ditem.Route3 = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "QUITTIERUNG":
                    Ditem.Quittierung = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// GEMEINDENR and ORTGEMEINDENR further down are loaded independently, both as int.
				case "GEMEINDENR":
                    Ditem.Gemeindenr = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "DRUCKTERMINE":
                    Ditem.Drucktermine = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "FEUERBESCHAU":
                    Ditem.Feuerbeschau = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "MESSUNG":
                    Ditem.Messung = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "VEREINBARUNG":
                    Ditem.Vereinbarung = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "DRUCKKEHRTERMINE":
                    Ditem.Druckkehrtermine = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "KTMAIL":
                    Ditem.Ktmail = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// HK is read as short to match the short? property.
				case "HK":
                    Ditem.Hk = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "AKTIVIERT":
                    Ditem.Aktiviert = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// JAHR is read with ReadShortValue, so the loaded value fits in a short.
				case "JAHR":
                    Ditem.Jahr = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "SAMMELNR":
                    Ditem.Sammelnr = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "OBJEKTART":
                    Ditem.Objektart = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "INTERNEBEZEICHNUNG":
                    Ditem.Internebezeichnung = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "PERADRESSE":
                    Ditem.Peradresse = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "KEHRKUNDE":
                    Ditem.Kehrkunde = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// VONZEIT and BISZEIT are read as short, and no relation between them is checked
				// during loading.
				case "VONZEIT":
                    Ditem.Vonzeit = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "BISZEIT":
                    Ditem.Biszeit = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				// GWZ1 to GWZ3 are loaded as int, one case each.
				case "GWZ1":
                    Ditem.Gwz1 = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "GWZ2":
                    Ditem.Gwz2 = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "GWZ3":
                    Ditem.Gwz3 = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "STRINGFELD":
                    Ditem.Stringfeld = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "KEHRBUCHTEXT":
                    Ditem.Kehrbuchtext = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// VONMONAT and the other month columns are read as short.
				case "VONMONAT":
                    Ditem.Vonmonat = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "ABRMONAT":
                    Ditem.Abrmonat = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "ABRMONATMAX":
                    Ditem.Abrmonatmax = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "OBJGEBMONAT":
                    Ditem.Objgebmonat = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TITELNAME":
                    Ditem.Titelname = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// NAME1, NAME2 and NAME3 are three separate cases loaded as text.
				case "NAME1":
                    Ditem.Name1 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "NAME2":
                    Ditem.Name2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "NAME3":
                    Ditem.Name3 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "VORNAME":
                    Ditem.Vorname = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TITEL":
                    Ditem.Titel = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "ANREDE":
                    Ditem.Anrede = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// ADRESSEID is read as int, while ADRESSE further down is read as text.
				case "ADRESSEID":
                    Ditem.Adresseid = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "VORWAHL":
                    Ditem.Vorwahl = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TEL1":
                    Ditem.Tel1 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TEL2":
                    Ditem.Tel2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TEL3":
                    Ditem.Tel3 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "WWW":
                    Ditem.Www = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// SMSINDEX is read as short, like EMAILPERMISSION below.
				case "SMSINDEX":
                    Ditem.Smsindex = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "EMAIL":
                    Ditem.Email = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "EMAIL2":
                    Ditem.Email2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "EMAILPERMISSION":
                    Ditem.Emailpermission = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				// BLZ is read with ReadIntValue, while KTONR and IBAN are read as strings.
				case "BLZ":
                    Ditem.Blz = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "KTONR":
                    Ditem.Ktonr = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "IBAN":
                    Ditem.Iban = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FAX":
                    Ditem.Fax = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "STRASSE":
                    Ditem.Strasse = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// HNR is loaded as a short and HNRTXT as a string, into separate fields.
				case "HNR":
                    Ditem.Hnr = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "HNRTXT":
                    Ditem.Hnrtxt = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "ADRESSE":
                    Ditem.Adresse = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "GEBIET":
                    Ditem.Gebiet = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// ORTID is read as int, PLZ and ORT as text.
				case "ORTID":
                    Ditem.Ortid = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "PLZ":
                    Ditem.Plz = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "ORT":
                    Ditem.Ort = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "STAAT":
                    Ditem.Staat = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "ORTGEMEINDENR":
                    Ditem.Ortgemeindenr = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "BEZIRK":
                    Ditem.Bezirk = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// FBJAHR is read as short and goes through no year range during loading.
				case "FBJAHR":
                    Ditem.Fbjahr = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "FBART":
                    Ditem.Fbart = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FBINTERVALL":
                    Ditem.Fbintervall = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				// KENNFARBE is read as int and stored unchanged.
				case "KENNFARBE":
                    Ditem.Kennfarbe = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				case "LETZTEKEHRUNG":
                    Ditem.Letztekehrung = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "ARBEITSSTATUS":
                    Ditem.Arbeitsstatus = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TERMINSTATUS":
                    Ditem.Terminstatus = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// TERMINFIXIERUNG and KONTROLLEKEHRUNG are read as short.
				case "TERMINFIXIERUNG":
                    Ditem.Terminfixierung = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "KONTROLLEKEHRUNG":
                    Ditem.Kontrollekehrung = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "SELEKTION":
                    Ditem.Selektion = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "LETZTERTERMIN1":
                    // The seven Letztertermin columns load independently, and any of them can be
                    // null while others hold dates.
                    Ditem.Letztertermin1 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN2":
                    Ditem.Letztertermin2 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN3":
                    Ditem.Letztertermin3 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN4":
                    Ditem.Letztertermin4 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN5":
                    Ditem.Letztertermin5 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN6":
                    Ditem.Letztertermin6 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LETZTERTERMIN7":
                    Ditem.Letztertermin7 = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				case "LASTCHANGED":
                    // Lastchanged is loaded like any other column. Nothing in this class updates
                    // it when a property changes.
                    Ditem.Lastchanged = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				// STATUSID is read as int into the int? property.
				case "STATUSID":
                    Ditem.Statusid = LorleVel.CommonExtensions.ReadIntValue(reader,index);
                    return true;
				// FREI1 to FREI15 each have their own case.
				case "FREI1":
                    Ditem.Frei1 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI2":
                    Ditem.Frei2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI3":
                    Ditem.Frei3 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI4":
                    Ditem.Frei4 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI5":
                    Ditem.Frei5 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI6":
                    Ditem.Frei6 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI7":
                    Ditem.Frei7 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI8":
                    Ditem.Frei8 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI9":
                    Ditem.Frei9 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI10":
                    Ditem.Frei10 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI11":
                    Ditem.Frei11 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI12":
                    Ditem.Frei12 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI13":
                    Ditem.Frei13 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI14":
                    Ditem.Frei14 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "FREI15":
                    Ditem.Frei15 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// The Z labels include the leading zero, so a column named Z1 would not match this
				// case.
				case "Z01":
                    Ditem.Z01 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z02":
                    Ditem.Z02 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z03":
                    Ditem.Z03 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z04":
                    Ditem.Z04 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z05":
                    Ditem.Z05 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z06":
                    Ditem.Z06 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z07":
                    Ditem.Z07 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z08":
                    Ditem.Z08 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z09":
                    Ditem.Z09 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z10":
                    Ditem.Z10 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z11":
                    Ditem.Z11 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z12":
                    Ditem.Z12 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z13":
                    Ditem.Z13 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z14":
                    Ditem.Z14 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "Z15":
                    Ditem.Z15 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				// B01 to B15 are read as strings, while the Z columns with the same numbering are
				// read as float.
				case "B01":
                    Ditem.B01 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B02":
                    Ditem.B02 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B03":
                    Ditem.B03 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B04":
                    Ditem.B04 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B05":
                    Ditem.B05 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B06":
                    Ditem.B06 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B07":
                    Ditem.B07 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B08":
                    Ditem.B08 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B09":
                    Ditem.B09 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B10":
                    Ditem.B10 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B11":
                    Ditem.B11 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B12":
                    Ditem.B12 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B13":
                    Ditem.B13 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B14":
                    Ditem.B14 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "B15":
                    Ditem.B15 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// BESTELLDATUM is read with TryGetDateTime like the other date columns.
				case "BESTELLDATUM":
                    Ditem.Bestelldatum = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				// BESTELLUNG1 to BESTELLUNG4 are read as strings.
				case "BESTELLUNG1":
                    Ditem.Bestellung1 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "BESTELLUNG2":
                    Ditem.Bestellung2 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "BESTELLUNG3":
                    Ditem.Bestellung3 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "BESTELLUNG4":
                    Ditem.Bestellung4 = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// BETRAG0 to BETRAG5 are read as double.
				case "BETRAG0":
                    Ditem.Betrag0 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "BETRAG1":
                    Ditem.Betrag1 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "BETRAG2":
                    Ditem.Betrag2 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "BETRAG3":
                    Ditem.Betrag3 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "BETRAG4":
                    Ditem.Betrag4 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "BETRAG5":
                    Ditem.Betrag5 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				// ANZ0 to ANZ5 are read as float, although their Betrag counterparts are double.
				case "ANZ0":
                    Ditem.Anz0 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "ANZ1":
                    Ditem.Anz1 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "ANZ2":
                    Ditem.Anz2 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "ANZ3":
                    Ditem.Anz3 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "ANZ4":
                    Ditem.Anz4 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				case "ANZ5":
                    Ditem.Anz5 = LorleVel.CommonExtensions.ReadFloatValue(reader,index);
                    return true;
				// SUBDIR and SUBDIRCREATED are both read as strings.
				case "SUBDIR":
                    Ditem.Subdir = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "SUBDIRCREATED":
                    Ditem.Subdircreated = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// KEHRPLANANKUNDE is read with ReadBoolValue into a plain bool.
				case "KEHRPLANANKUNDE":
                    Ditem.Kehrplanankunde = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				case "TERMINANMERKUNG":
                    Ditem.Terminanmerkung = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "KEHRPLANTEXT":
                    Ditem.Kehrplantext = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// WUNSCHTAG is read as short.
				case "WUNSCHTAG":
                    Ditem.Wunschtag = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "MITARBEITERNOTIZ":
                    Ditem.Mitarbeiternotiz = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// TOUR1 to TOUR6 are read as short, unlike the int ROUTE columns.
				case "TOUR1":
                    Ditem.Tour1 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TOUR2":
                    Ditem.Tour2 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TOUR3":
                    Ditem.Tour3 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TOUR4":
                    Ditem.Tour4 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TOUR5":
                    Ditem.Tour5 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "TOUR6":
                    Ditem.Tour6 = LorleVel.CommonExtensions.ReadShortValue(reader,index);
                    return true;
				case "KEHRGANG":
                    Ditem.Kehrgang = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				case "TOURFOLGE":
                    Ditem.Tourfolge = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
				// SORT1 to SORT6 are read as double.
				case "SORT1":
                    Ditem.Sort1 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "SORT2":
                    Ditem.Sort2 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "SORT3":
                    Ditem.Sort3 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "SORT4":
                    Ditem.Sort4 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "SORT5":
                    Ditem.Sort5 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				case "SORT6":
                    Ditem.Sort6 = LorleVel.CommonExtensions.ReadDoubleValue(reader,index);
                    return true;
				// INSKETCHCHIM is read with ReadBoolValue into a plain bool.
				case "INSKETCHCHIM":
                    Ditem.Insketchchim = LorleVel.CommonExtensions.ReadBoolValue(reader,index);
                    return true;
				// BEARBEITUNGDATUM and BEARBEITUNG are separate labels, each feeding its own date
				// field.
				case "BEARBEITUNGDATUM":
                    Ditem.Bearbeitungdatum = LorleVel.CommonExtensions.TryGetDateTime(reader,index);
                    return true;
				// BEARBEITUNGKZ is the last explicit case before the fall-through to the base
				// class.
				case "BEARBEITUNGKZ":
                    Ditem.Bearbeitungkz = LorleVel.CommonExtensions.ReadStringValue(reader,index);
                    return true;
                default:
                    // Any column name without a case here, including the id column handled through
                    // IdSetter, is passed on unchanged to the base class. Its return value decides
                    // whether the column counts as found.
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        ///   Wert/Property auf korrekte Datentypen prüfen.
        /// </summary>
        /// <param name="value">Der zu prüfende Wert.</param>
        /// <param name="paramName">Der Name des Parameters (Propertynamen).</param>
        /// <returns>true oder false</returns>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            // This holds the result for every path, including the exception path. The single
            // return at the end is the only exit from the method.
            bool returnValue;
            // The try also wraps the call to base.InternalCheckValue in the default branch, so an
            // exception thrown there is reported as false too, not passed on to the caller.
            try
            {
                // A null value counts as valid for every property, so the year and month ranges
                // below never stop a field from being cleared. The range checks run only once a
                // non-null value arrives.
                if (null == value)
                    returnValue = true;
                else
                {
                    // The name is upper-cased before the switch, so callers may pass "Jahr",
                    // "JAHR" or "jahr" and reach the same case. If paramName is null while value
                    // is not, this call throws, the catch below turns that into false, and the
                    // check rejects the value.
                    string checkParam = paramName.ToUpper();
                    // The comparison is on the upper-cased name, while the default branch passes
                    // the original paramName on to the base class.
                    switch (checkParam)
                    {
                        #region CheckValues

                        // Only a DateTime or a convertible string gets past Convert.ToDateTime. An
                        // int such as 2020 throws InvalidCastException and is rejected, even
                        // though it looks like a year.
                        case "BEARBEITUNG":
                            // Convert.ToDateTime accepts a DateTime, or a string it can parse
                            // under the current culture. A string that does not parse throws
                            // FormatException, and the catch turns that into false. Only the year
                            // is tested: 31 Dec 1939 is rejected, 1 Jan 1940 is accepted, and no
                            // date is ever too late.
                            DateTime bearbeitung = Convert.ToDateTime(value);
                            // The 1940 lower bound is the same for every date property in this
                            // switch. Changing it here without changing the other date cases would
                            // make the date fields disagree.
                            returnValue = (bearbeitung.Year >= 1940);
                            break;
                        // Convert.ToInt16 rounds fractional numbers to the nearest value, with
                        // halves going to the even neighbour. 12.4 gives 12 and passes, 12.6 gives
                        // 13 and fails, 12.5 gives 12 and passes. A string such as "12.5" throws
                        // FormatException and is rejected, and the bool true converts to 1 and
                        // passes.
                        case "MODUS":
                            // Convert.ToInt16 throws OverflowException for anything outside
                            // -32768..32767, for example 40000. That exception lands in the catch
                            // and the value is rejected. Values inside the short range but above
                            // 12, such as 13, fail the range test instead.
                            int modus = Convert.ToInt16(value);
                            // Zero is accepted as well as 1 to 12, so this check lets through
                            // thirteen distinct values. The same 0–12 rule applies to VONMONAT,
                            // ABRMONAT, ABRMONATMAX and OBJGEBMONAT.
                            returnValue = (modus >= 0 && modus <= 12);
                            break;
                        case "AUFNAHME":
                            // This case follows the same rule as BEARBEITUNG: a convertible date
                            // whose year is at least 1940. A value that does not convert to a date
                            // is rejected through the catch.
                            DateTime aufnahme = Convert.ToDateTime(value);
                            returnValue = (aufnahme.Year >= 1940);
                            break;
                        // FEUERBESCHAU follows the same pattern: convert to DateTime, then accept
                        // only a year of at least 1940.
                        case "FEUERBESCHAU":
                            DateTime feuerbeschau = Convert.ToDateTime(value);
                            returnValue = (feuerbeschau.Year >= 1940);
                            break;
                        // MESSUNG uses the same 1940 lower year bound.
                        case "MESSUNG":
                            DateTime messung = Convert.ToDateTime(value);
                            returnValue = (messung.Year >= 1940);
                            break;
                        case "JAHR":
                            // The bounds are inclusive: 1800 and 2200 pass, while 1799 and 2201
                            // fail. The constructor starts Jahr at 0, which lies outside this
                            // range, so a check on that initial value would return false until a
                            // real year is set.
                            int jahr = Convert.ToInt16(value);
                            // Convert.ToInt16 is used even though the result is stored in an int.
                            // A year such as 40000 therefore throws during the conversion and is
                            // rejected through the catch, never reaching the comparison.
                            returnValue = (jahr >= 1800 && jahr <= 2200);
                            break;
                        // VONMONAT accepts 0 to 12 inclusive: 12 passes, 13 and -1 fail.
                        case "VONMONAT":
                            int vonmonat = Convert.ToInt16(value);
                            returnValue = (vonmonat >= 0 && vonmonat <= 12);
                            break;
                        // ABRMONAT is tested on its own value only, with the same 0–12 bounds.
                        case "ABRMONAT":
                            int abrmonat = Convert.ToInt16(value);
                            returnValue = (abrmonat >= 0 && abrmonat <= 12);
                            break;
                        // ABRMONATMAX uses the same 0–12 bounds and is not compared to ABRMONAT.
                        case "ABRMONATMAX":
                            int abrmonatmax = Convert.ToInt16(value);
                            returnValue = (abrmonatmax >= 0 && abrmonatmax <= 12);
                            break;
                        // OBJGEBMONAT uses the same 0–12 bounds as the other month fields.
                        case "OBJGEBMONAT":
                            int objgebmonat = Convert.ToInt16(value);
                            returnValue = (objgebmonat >= 0 && objgebmonat <= 12);
                            break;
                        // LETZTEKEHRUNG and the seven LETZTERTERMIN cases below share the 1940
                        // lower bound. Each is listed separately because the switch matches exact
                        // names.
                        case "LETZTEKEHRUNG":
                            // DateTime.MinValue, whose year is 1, fails this test like any other
                            // year before 1940.
                            DateTime letztekehrung = Convert.ToDateTime(value);
                            returnValue = (letztekehrung.Year >= 1940);
                            break;
                        // LETZTERTERMIN1 to LETZTERTERMIN7 each repeat the same conversion and
                        // year test.
                        case "LETZTERTERMIN1":
                            DateTime letztertermin1 = Convert.ToDateTime(value);
                            returnValue = (letztertermin1.Year >= 1940);
                            break;
                        case "LETZTERTERMIN2":
                            DateTime letztertermin2 = Convert.ToDateTime(value);
                            returnValue = (letztertermin2.Year >= 1940);
                            break;
                        case "LETZTERTERMIN3":
                            DateTime letztertermin3 = Convert.ToDateTime(value);
                            returnValue = (letztertermin3.Year >= 1940);
                            break;
                        case "LETZTERTERMIN4":
                            DateTime letztertermin4 = Convert.ToDateTime(value);
                            returnValue = (letztertermin4.Year >= 1940);
                            break;
                        case "LETZTERTERMIN5":
                            DateTime letztertermin5 = Convert.ToDateTime(value);
                            returnValue = (letztertermin5.Year >= 1940);
                            break;
                        case "LETZTERTERMIN6":
                            DateTime letztertermin6 = Convert.ToDateTime(value);
                            returnValue = (letztertermin6.Year >= 1940);
                            break;
                        case "LETZTERTERMIN7":
                            DateTime letztertermin7 = Convert.ToDateTime(value);
                            returnValue = (letztertermin7.Year >= 1940);
                            break;
                        // LASTCHANGED is checked like the user-entered dates, so a value from
                        // before 1940 is refused here too.
                        case "LASTCHANGED":
                            // LASTCHANGED converts and tests the year like the other dates.
                            DateTime lastchanged = Convert.ToDateTime(value);
                            returnValue = (lastchanged.Year >= 1940);
                            break;
                        // BESTELLDATUM uses the same conversion and 1940 lower year bound.
                        case "BESTELLDATUM":
                            DateTime bestelldatum = Convert.ToDateTime(value);
                            returnValue = (bestelldatum.Year >= 1940);
                            break;
                        // BEARBEITUNGDATUM has its own case, separate from BEARBEITUNG above. Both
                        // names must stay distinct labels because the switch matches whole names,
                        // not prefixes.
                        case "BEARBEITUNGDATUM":
                            // BEARBEITUNGDATUM repeats the BEARBEITUNG rule under its own label.
                            DateTime bearbeitungdatum = Convert.ToDateTime(value);
                            returnValue = (bearbeitungdatum.Year >= 1940);
                            break;
                        #endregion
                        // Names without a case here, including all text, amount and flag
                        // properties, get whatever rule the base class applies. To add a range for
                        // another field, add a case above using the upper-cased property name as
                        // passed by the setters.
                        default:
                            // The base class receives the original paramName, not the upper-cased
                            // checkParam, so any name matching it does is not affected by the
                            // upper-casing here.
                            returnValue = base.InternalCheckValue(value, paramName);
                            break;
                    }
                }

            }
            catch (Exception)
            {
                // A rejected value is reported the same way whether it was out of range or could
                // not be converted at all.
                returnValue = false;
            }
            // At this point returnValue has been set on every path: the null branch, each case,
            // the default and the catch.
            return returnValue;
        }
        #endregion
    }
}
