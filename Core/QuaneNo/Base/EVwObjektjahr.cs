/*
 * Keeps one DiVwObjektjahr data item behind a RecordId entity. The item is created lazily on first
 * access, and the constructor fills a subset of its fields with zero, false or null. Each public
 * property reads straight from the item and writes back whatever SetPropValue returns. Rows from
 * an IDataReader come in through LoadProperty, which maps an upper-case column name to one item
 * field using a typed reader call and passes unknown names to the base class. InternalCheckValue
 * holds the per-field rules (dates from 1940, months 0 to 12, Jahr 1800 to 2200) and turns any
 * conversion exception into a failed check.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
  /// <summary>
  /// Entity whose whole state, including the record id, lives in a single DiVwObjektjahr instance.
  /// Properties, loading and id access all reach that instance through Ditem, so there is no second
  /// copy of any value to keep in step.
  /// </summary>
  public class EVwObjektjahr : RecordId
  {
		/// <summary>
		/// Backing field for Ditem. It stays null until something reads Ditem, so no data item
		/// exists before the first property, id or GetData access.
		/// </summary>
		private DiVwObjektjahr ditem;
		/// <summary>
		/// On the first read, the item is created through CreateDataItem and cached; later reads
		/// return the same instance. Any override of CreateDataItem must return a DiVwObjektjahr,
		/// because the as cast turns any other DiBase into null, and every property would then
		/// dereference null.
		/// </summary>
		public DiVwObjektjahr Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiVwObjektjahr); } }

		/// <summary>
		/// Returns a new, empty DiVwObjektjahr on each call. Within this class only the Ditem
		/// getter calls it, and only while ditem is still null, so one entity normally owns exactly
		/// one item.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DiVwObjektjahr();
		}

		/// <summary>
		/// Returns the cached item as T, creating it first if needed. A T that the item does not
		/// derive from or implement yields null rather than an exception, so callers must check the
		/// result.
		/// </summary>
		public override T GetData<T>()
		{
			return Ditem as T;
		}

		/// <summary>
		/// The id is read from Ditem.Id, so the id and the field values travel together in the same
		/// item; asking for the id before anything else forces the item to be created.
		/// </summary>
		protected override int? IdGetter()
		{
			return Ditem.Id;
		}

		/// <summary>
		/// Writes the id straight into the item without going through SetPropValue, unlike the
		/// public properties. A null value is stored as is.
		/// </summary>
		protected override void IdSetter(int? value)
		{
			Ditem.Id = value;
		}

		#region Konstruktoren
		/// <summary>
		/// Defaults are written to Ditem directly, so SetPropValue is not involved. Strings get
		/// null, numbers zero and flags false. Fields not named here, such as Kennung, Kehrbuch,
		/// the B, Z and Frei groups or the dates other than Bearbeitung, keep whatever a new
		/// DiVwObjektjahr holds.
		/// </summary>
		public EVwObjektjahr()
		{
			Ditem.Objekt = null;
			Ditem.Kunde = null;
			// Oj_id and Bewohner are int? but start at 0 rather than null, so a fresh entity
			// reports 0 for both until a row is loaded or a value is set.
			Ditem.Oj_id = 0;
			Ditem.Bewohner = 0;
			// Convert.ToInt16(0) yields a short 0 for the short? fields. The same pattern is used
			// below for Firma, Modus, Jahr and the month fields, and it gives the same result as
			// the literal 0.
			Ditem.Preisklasse = Convert.ToInt16(0);
			Ditem.Bearbeitung = null;
			Ditem.Aliquot = false;
			Ditem.Firma = Convert.ToInt16(0);
			Ditem.Modus = Convert.ToInt16(0);
			Ditem.Abrechnen = false;
			Ditem.Kehrkarte = false;
			Ditem.Jahresabschluss = false;
			Ditem.Quittierung = false;
			Ditem.Drucktermine = false;
			Ditem.Druckkehrtermine = false;
			Ditem.Ktmail = false;
			Ditem.Aktiviert = false;
			// Jahr starts at 0, which is outside the 1800 to 2200 range that InternalCheckValue
			// accepts for JAHR, so this default fails that check until a real year is set. The
			// month fields below start at 0, which their 0 to 12 check does accept.
			Ditem.Jahr = Convert.ToInt16(0);
			Ditem.Sammelnr = null;
			Ditem.Peradresse = false;
			Ditem.Kehrkunde = false;
			Ditem.Vonmonat = Convert.ToInt16(0);
			Ditem.Abrmonat = Convert.ToInt16(0);
			Ditem.Abrmonatmax = Convert.ToInt16(0);
			Ditem.Objgebmonat = Convert.ToInt16(0);
			Ditem.Kehrplanankunde = false;
			Ditem.Insketchchim = false;
		}
		#endregion

		#region Properties
    /// <summary>
    /// Every property has this shape: the getter returns the item field unchanged, and the setter
    /// passes the property name, the current value, the new value and true to SetPropValue, then
    /// stores what it returns. The name string, upper-cased, equals the case label in LoadProperty
    /// and in InternalCheckValue, so renaming it means keeping all three in step.
    /// </summary>
    public string Objekt
    {
      get { return Ditem.Objekt; }
      set { Ditem.Objekt = this.SetPropValue<string>("Objekt", Ditem.Objekt, value, true); }
    }

    public string Kunde
    {
      get { return Ditem.Kunde; }
      set { Ditem.Kunde = this.SetPropValue<string>("Kunde", Ditem.Kunde, value, true); }
    }

    /// <summary>
    /// Not set by the constructor, so its starting value is whatever the new item holds;
    /// LoadProperty fills it from KENNUNG with ReadStringValue.
    /// </summary>
    public string Kennung
    {
      get { return Ditem.Kennung; }
      set { Ditem.Kennung = this.SetPropValue<string>("Kennung", Ditem.Kennung, value, true); }
    }

    public int? Oj_id
    {
      get { return Ditem.Oj_id; }
      set { Ditem.Oj_id = this.SetPropValue<int?>("Oj_id", Ditem.Oj_id, value, true); }
    }

		public int? Bewohner
    {
      get { return Ditem.Bewohner; }
      set { Ditem.Bewohner = this.SetPropValue<int?>("Bewohner", Ditem.Bewohner, value, true); }
    }

		/// <summary>
		/// Short-typed field, read with ReadShortValue. Values outside -32768 to 32767 cannot be
		/// stored, and InternalCheckValue has no rule of its own for it.
		/// </summary>
		public short? Preisklasse
    {
      get { return Ditem.Preisklasse; }
      set { Ditem.Preisklasse = this.SetPropValue<short?>("Preisklasse", Ditem.Preisklasse, value, true); }
    }

    /// <summary>
    /// Any non-null value must be in the year 1940 or later to pass InternalCheckValue; for
    /// example, 1939-12-31 fails and 1940-01-01 passes. Null always passes. The separate
    /// Bearbeitungdatum property further down carries the same rule.
    /// </summary>
    public DateTime? Bearbeitung
    {
      get { return Ditem.Bearbeitung; }
      set { Ditem.Bearbeitung = this.SetPropValue<DateTime?>("Bearbeitung", Ditem.Bearbeitung, value, true); }
    }

    /// <summary>
    /// Non-nullable flag, so it can never be null. LoadProperty reads it with ReadBoolValue, and
    /// the constructor starts it at false, as it does with every other bool here.
    /// </summary>
    public bool Aliquot
    {
      get { return Ditem.Aliquot; }
      set { Ditem.Aliquot = this.SetPropValue<bool>("Aliquot", Ditem.Aliquot, value, true); }
    }

    public short? Firma
    {
      get { return Ditem.Firma; }
      set { Ditem.Firma = this.SetPropValue<short?>("Firma", Ditem.Firma, value, true); }
    }

    /// <summary>
    /// InternalCheckValue accepts it only from 0 to 12 inclusive: 0 and 12 pass, while -1 and 13
    /// fail. The constructor's 0 lies inside that range.
    /// </summary>
    public short? Modus
    {
      get { return Ditem.Modus; }
      set { Ditem.Modus = this.SetPropValue<short?>("Modus", Ditem.Modus, value, true); }
    }

    public string Kehrbuch
    {
      get { return Ditem.Kehrbuch; }
      set { Ditem.Kehrbuch = this.SetPropValue<string>("Kehrbuch", Ditem.Kehrbuch, value, true); }
    }

    /// <summary>
    /// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are three parallel string fields. None has a rule
    /// in InternalCheckValue, so their checks fall to the base class.
    /// </summary>
    public string Mitarbeiter
    {
      get { return Ditem.Mitarbeiter; }
      set { Ditem.Mitarbeiter = this.SetPropValue<string>("Mitarbeiter", Ditem.Mitarbeiter, value, true); }
    }

    public string Mitarbeiter2
    {
      get { return Ditem.Mitarbeiter2; }
      set { Ditem.Mitarbeiter2 = this.SetPropValue<string>("Mitarbeiter2", Ditem.Mitarbeiter2, value, true); }
    }

    public string Mitarbeiter3
    {
      get { return Ditem.Mitarbeiter3; }
      set { Ditem.Mitarbeiter3 = this.SetPropValue<string>("Mitarbeiter3", Ditem.Mitarbeiter3, value, true); }
    }

    /// <summary>
    /// Single-precision value read with ReadFloatValue. If the field type changes, the reader call
    /// in the WEGZEIT case must change with it.
    /// </summary>
    public float? Wegzeit
    {
      get { return Ditem.Wegzeit; }
      set { Ditem.Wegzeit = this.SetPropValue<float?>("Wegzeit", Ditem.Wegzeit, value, true); }
    }

    /// <summary>
    /// Double-precision value read with ReadDoubleValue, unlike the float fields Wegzeit, Objgeb
    /// and Z01 to Z15.
    /// </summary>
    public double? Pauschalbetrag
    {
      get { return Ditem.Pauschalbetrag; }
      set { Ditem.Pauschalbetrag = this.SetPropValue<double?>("Pauschalbetrag", Ditem.Pauschalbetrag, value, true); }
    }

    public bool Abrechnen
    {
      get { return Ditem.Abrechnen; }
      set { Ditem.Abrechnen = this.SetPropValue<bool>("Abrechnen", Ditem.Abrechnen, value, true); }
    }

    public string Suchcode
    {
      get { return Ditem.Suchcode; }
      set { Ditem.Suchcode = this.SetPropValue<string>("Suchcode", Ditem.Suchcode, value, true); }
    }

    public string Freitext
    {
      get { return Ditem.Freitext; }
      set { Ditem.Freitext = this.SetPropValue<string>("Freitext", Ditem.Freitext, value, true); }
    }

    public string Jahrestext
    {
      get { return Ditem.Jahrestext; }
      set { Ditem.Jahrestext = this.SetPropValue<string>("Jahrestext", Ditem.Jahrestext, value, true); }
    }

    /// <summary>
    /// Baujahr is an int? with no range rule in InternalCheckValue, unlike Jahr. Any int, including
    /// negative ones, passes unless the base class objects.
    /// </summary>
    public int? Baujahr
    {
      get { return Ditem.Baujahr; }
      set { Ditem.Baujahr = this.SetPropValue<int?>("Baujahr", Ditem.Baujahr, value, true); }
    }

    /// <summary>
    /// A short field, so values beyond the short range cannot be held; no rule of its own applies
    /// in InternalCheckValue.
    /// </summary>
    public short? Geohoehe
    {
      get { return Ditem.Geohoehe; }
      set { Ditem.Geohoehe = this.SetPropValue<short?>("Geohoehe", Ditem.Geohoehe, value, true); }
    }

    public string Objekttyp
    {
      get { return Ditem.Objekttyp; }
      set { Ditem.Objekttyp = this.SetPropValue<string>("Objekttyp", Ditem.Objekttyp, value, true); }
    }

    public int? Besitzer
    {
      get { return Ditem.Besitzer; }
      set { Ditem.Besitzer = this.SetPropValue<int?>("Besitzer", Ditem.Besitzer, value, true); }
    }

    public float? Objgeb
    {
      get { return Ditem.Objgeb; }
      set { Ditem.Objgeb = this.SetPropValue<float?>("Objgeb", Ditem.Objgeb, value, true); }
    }

    public bool Kehrkarte
    {
      get { return Ditem.Kehrkarte; }
      set { Ditem.Kehrkarte = this.SetPropValue<bool>("Kehrkarte", Ditem.Kehrkarte, value, true); }
    }

    public string Text
    {
      get { return Ditem.Text; }
      set { Ditem.Text = this.SetPropValue<string>("Text", Ditem.Text, value, true); }
    }

    /// <summary>
    /// One of the date fields subject to the 1940 minimum year in InternalCheckValue, alongside
    /// Bearbeitung, Feuerbeschau, Messung, the seven Letztertermin fields, Lastchanged and
    /// Bearbeitungdatum.
    /// </summary>
    public DateTime? Aufnahme
    {
      get { return Ditem.Aufnahme; }
      set { Ditem.Aufnahme = this.SetPropValue<DateTime?>("Aufnahme", Ditem.Aufnahme, value, true); }
    }

    public bool Jahresabschluss
    {
      get { return Ditem.Jahresabschluss; }
      set { Ditem.Jahresabschluss = this.SetPropValue<bool>("Jahresabschluss", Ditem.Jahresabschluss, value, true); }
    }

    /// <summary>
    /// Route, Route2 and Route3 are int? fields read with ReadIntValue. The first has no digit in
    /// its name, and its load label ROUTE follows the same spelling.
    /// </summary>
    public int? Route
    {
      get { return Ditem.Route; }
      set { Ditem.Route = this.SetPropValue<int?>("Route", Ditem.Route, value, true); }
    }

    public int? Route2
    {
      get { return Ditem.Route2; }
      set { Ditem.Route2 = this.SetPropValue<int?>("Route2", Ditem.Route2, value, true); }
    }

    public int? Route3
    {
      get { return Ditem.Route3; }
      set { Ditem.Route3 = this.SetPropValue<int?>("Route3", Ditem.Route3, value, true); }
    }

    public bool Quittierung
    {
      get { return Ditem.Quittierung; }
      set { Ditem.Quittierung = this.SetPropValue<bool>("Quittierung", Ditem.Quittierung, value, true); }
    }

    /// <summary>
    /// Read from GEMEINDENR with ReadIntValue. No rule applies in InternalCheckValue, so null and
    /// any int pass at this level.
    /// </summary>
    public int? Gemeindenr
    {
      get { return Ditem.Gemeindenr; }
      set { Ditem.Gemeindenr = this.SetPropValue<int?>("Gemeindenr", Ditem.Gemeindenr, value, true); }
    }

    public bool Drucktermine
    {
      get { return Ditem.Drucktermine; }
      set { Ditem.Drucktermine = this.SetPropValue<bool>("Drucktermine", Ditem.Drucktermine, value, true); }
    }

    public DateTime? Feuerbeschau
    {
      get { return Ditem.Feuerbeschau; }
      set { Ditem.Feuerbeschau = this.SetPropValue<DateTime?>("Feuerbeschau", Ditem.Feuerbeschau, value, true); }
    }

    public DateTime? Messung
    {
      get { return Ditem.Messung; }
      set { Ditem.Messung = this.SetPropValue<DateTime?>("Messung", Ditem.Messung, value, true); }
    }

    public string Vereinbarung
    {
      get { return Ditem.Vereinbarung; }
      set { Ditem.Vereinbarung = this.SetPropValue<string>("Vereinbarung", Ditem.Vereinbarung, value, true); }
    }

    public bool Druckkehrtermine
    {
      get { return Ditem.Druckkehrtermine; }
      set { Ditem.Druckkehrtermine = this.SetPropValue<bool>("Druckkehrtermine", Ditem.Druckkehrtermine, value, true); }
    }

    public bool Ktmail
    {
      get { return Ditem.Ktmail; }
      set { Ditem.Ktmail = this.SetPropValue<bool>("Ktmail", Ditem.Ktmail, value, true); }
    }

    /// <summary>
    /// Gwz1 to Gwz3 are int? fields with no range rule in InternalCheckValue. They are not set by
    /// the constructor.
    /// </summary>
    public int? Gwz1
    {
      get { return Ditem.Gwz1; }
      set { Ditem.Gwz1 = this.SetPropValue<int?>("Gwz1", Ditem.Gwz1, value, true); }
    }

    public int? Gwz2
    {
      get { return Ditem.Gwz2; }
      set { Ditem.Gwz2 = this.SetPropValue<int?>("Gwz2", Ditem.Gwz2, value, true); }
    }

    public int? Gwz3
    {
      get { return Ditem.Gwz3; }
      set { Ditem.Gwz3 = this.SetPropValue<int?>("Gwz3", Ditem.Gwz3, value, true); }
    }

    public string Stringfeld
    {
      get { return Ditem.Stringfeld; }
      set { Ditem.Stringfeld = this.SetPropValue<string>("Stringfeld", Ditem.Stringfeld, value, true); }
    }

    /// <summary>
    /// A short field named Hk, read from column HK with ReadShortValue.
    /// </summary>
    public short? Hk
    {
      get { return Ditem.Hk; }
      set { Ditem.Hk = this.SetPropValue<short?>("Hk", Ditem.Hk, value, true); }
    }

    public bool Aktiviert
    {
      get { return Ditem.Aktiviert; }
      set { Ditem.Aktiviert = this.SetPropValue<bool>("Aktiviert", Ditem.Aktiviert, value, true); }
    }

    /// <summary>
    /// Only 1800 to 2200 inclusive pass InternalCheckValue. A value outside the short range, such
    /// as 40000, makes Convert.ToInt16 throw, so the check returns false through the catch.
    /// </summary>
    public short? Jahr
    {
      get { return Ditem.Jahr; }
      set { Ditem.Jahr = this.SetPropValue<short?>("Jahr", Ditem.Jahr, value, true); }
    }

    public string Sammelnr
    {
      get { return Ditem.Sammelnr; }
      set { Ditem.Sammelnr = this.SetPropValue<string>("Sammelnr", Ditem.Sammelnr, value, true); }
    }

    public string Objektart
    {
      get { return Ditem.Objektart; }
      set { Ditem.Objektart = this.SetPropValue<string>("Objektart", Ditem.Objektart, value, true); }
    }

    public bool Peradresse
    {
      get { return Ditem.Peradresse; }
      set { Ditem.Peradresse = this.SetPropValue<bool>("Peradresse", Ditem.Peradresse, value, true); }
    }

    public string Internebezeichnung
    {
      get { return Ditem.Internebezeichnung; }
      set { Ditem.Internebezeichnung = this.SetPropValue<string>("Internebezeichnung", Ditem.Internebezeichnung, value, true); }
    }

    public bool Kehrkunde
    {
      get { return Ditem.Kehrkunde; }
      set { Ditem.Kehrkunde = this.SetPropValue<bool>("Kehrkunde", Ditem.Kehrkunde, value, true); }
    }

    /// <summary>
    /// Vonzeit and Biszeit are short fields with no rule in InternalCheckValue, so no ordering
    /// between them is enforced in this class.
    /// </summary>
    public short? Vonzeit
    {
      get { return Ditem.Vonzeit; }
      set { Ditem.Vonzeit = this.SetPropValue<short?>("Vonzeit", Ditem.Vonzeit, value, true); }
    }

    public short? Biszeit
    {
      get { return Ditem.Biszeit; }
      set { Ditem.Biszeit = this.SetPropValue<short?>("Biszeit", Ditem.Biszeit, value, true); }
    }

    /// <summary>
    /// Fbjahr is a short but has no 1800 to 2200 rule like Jahr, so any short passes at this level.
    /// </summary>
    public short? Fbjahr
    {
      get { return Ditem.Fbjahr; }
      set { Ditem.Fbjahr = this.SetPropValue<short?>("Fbjahr", Ditem.Fbjahr, value, true); }
    }

    public string Fbart
    {
      get { return Ditem.Fbart; }
      set { Ditem.Fbart = this.SetPropValue<string>("Fbart", Ditem.Fbart, value, true); }
    }

    public int? Kennfarbe
    {
      get { return Ditem.Kennfarbe; }
      set { Ditem.Kennfarbe = this.SetPropValue<int?>("Kennfarbe", Ditem.Kennfarbe, value, true); }
    }

    public string Arbeitsstatus
    {
      get { return Ditem.Arbeitsstatus; }
      set { Ditem.Arbeitsstatus = this.SetPropValue<string>("Arbeitsstatus", Ditem.Arbeitsstatus, value, true); }
    }

    public string Terminstatus
    {
      get { return Ditem.Terminstatus; }
      set { Ditem.Terminstatus = this.SetPropValue<string>("Terminstatus", Ditem.Terminstatus, value, true); }
    }

    public short? Terminfixierung
    {
      get { return Ditem.Terminfixierung; }
      set { Ditem.Terminfixierung = this.SetPropValue<short?>("Terminfixierung", Ditem.Terminfixierung, value, true); }
    }

    public short? Kontrollekehrung
    {
      get { return Ditem.Kontrollekehrung; }
      set { Ditem.Kontrollekehrung = this.SetPropValue<short?>("Kontrollekehrung", Ditem.Kontrollekehrung, value, true); }
    }

    public string Selektion
    {
      get { return Ditem.Selektion; }
      set { Ditem.Selektion = this.SetPropValue<string>("Selektion", Ditem.Selektion, value, true); }
    }

    /// <summary>
    /// One of seven DateTime? fields, Letztertermin1 to Letztertermin7. Each is read with
    /// TryGetDateTime, and each must have a year of at least 1940 to pass InternalCheckValue.
    /// </summary>
    public DateTime? Letztertermin1
    {
      get { return Ditem.Letztertermin1; }
      set { Ditem.Letztertermin1 = this.SetPropValue<DateTime?>("Letztertermin1", Ditem.Letztertermin1, value, true); }
    }

    public DateTime? Letztertermin2
    {
      get { return Ditem.Letztertermin2; }
      set { Ditem.Letztertermin2 = this.SetPropValue<DateTime?>("Letztertermin2", Ditem.Letztertermin2, value, true); }
    }

    public DateTime? Letztertermin3
    {
      get { return Ditem.Letztertermin3; }
      set { Ditem.Letztertermin3 = this.SetPropValue<DateTime?>("Letztertermin3", Ditem.Letztertermin3, value, true); }
    }

    public DateTime? Letztertermin4
    {
      get { return Ditem.Letztertermin4; }
      set { Ditem.Letztertermin4 = this.SetPropValue<DateTime?>("Letztertermin4", Ditem.Letztertermin4, value, true); }
    }

    public DateTime? Letztertermin5
    {
      get { return Ditem.Letztertermin5; }
      set { Ditem.Letztertermin5 = this.SetPropValue<DateTime?>("Letztertermin5", Ditem.Letztertermin5, value, true); }
    }

    public DateTime? Letztertermin6
    {
      get { return Ditem.Letztertermin6; }
      set { Ditem.Letztertermin6 = this.SetPropValue<DateTime?>("Letztertermin6", Ditem.Letztertermin6, value, true); }
    }

    public DateTime? Letztertermin7
    {
      get { return Ditem.Letztertermin7; }
      set { Ditem.Letztertermin7 = this.SetPropValue<DateTime?>("Letztertermin7", Ditem.Letztertermin7, value, true); }
    }

    /// <summary>
    /// Set through SetPropValue like any other field; nothing in this class updates it
    /// automatically. Non-null values must be in 1940 or later.
    /// </summary>
    public DateTime? Lastchanged
    {
      get { return Ditem.Lastchanged; }
      set { Ditem.Lastchanged = this.SetPropValue<DateTime?>("Lastchanged", Ditem.Lastchanged, value, true); }
    }

    /// <summary>
    /// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat each pass InternalCheckValue only from 0 to
    /// 12, so 0 is valid and matches the constructor default. No check relates Abrmonat to
    /// Abrmonatmax.
    /// </summary>
    public short? Vonmonat
    {
      get { return Ditem.Vonmonat; }
      set { Ditem.Vonmonat = this.SetPropValue<short?>("Vonmonat", Ditem.Vonmonat, value, true); }
    }

    public short? Abrmonat
    {
      get { return Ditem.Abrmonat; }
      set { Ditem.Abrmonat = this.SetPropValue<short?>("Abrmonat", Ditem.Abrmonat, value, true); }
    }

    public short? Abrmonatmax
    {
      get { return Ditem.Abrmonatmax; }
      set { Ditem.Abrmonatmax = this.SetPropValue<short?>("Abrmonatmax", Ditem.Abrmonatmax, value, true); }
    }

    public short? Objgebmonat
    {
      get { return Ditem.Objgebmonat; }
      set { Ditem.Objgebmonat = this.SetPropValue<short?>("Objgebmonat", Ditem.Objgebmonat, value, true); }
    }

    /// <summary>
    /// B01 to B15 are string fields, each read with ReadStringValue and without a rule in
    /// InternalCheckValue. The constructor leaves them as the new item holds them.
    /// </summary>
    public string B01
    {
      get { return Ditem.B01; }
      set { Ditem.B01 = this.SetPropValue<string>("B01", Ditem.B01, value, true); }
    }

    public string B02
    {
      get { return Ditem.B02; }
      set { Ditem.B02 = this.SetPropValue<string>("B02", Ditem.B02, value, true); }
    }

    public string B03
    {
      get { return Ditem.B03; }
      set { Ditem.B03 = this.SetPropValue<string>("B03", Ditem.B03, value, true); }
    }

    public string B04
    {
      get { return Ditem.B04; }
      set { Ditem.B04 = this.SetPropValue<string>("B04", Ditem.B04, value, true); }
    }

    public string B05
    {
      get { return Ditem.B05; }
      set { Ditem.B05 = this.SetPropValue<string>("B05", Ditem.B05, value, true); }
    }

    public string B06
    {
      get { return Ditem.B06; }
      set { Ditem.B06 = this.SetPropValue<string>("B06", Ditem.B06, value, true); }
    }

    public string B07
    {
      get { return Ditem.B07; }
      set { Ditem.B07 = this.SetPropValue<string>("B07", Ditem.B07, value, true); }
    }

    public string B08
    {
      get { return Ditem.B08; }
      set { Ditem.B08 = this.SetPropValue<string>("B08", Ditem.B08, value, true); }
    }

    public string B09
    {
      get { return Ditem.B09; }
      set { Ditem.B09 = this.SetPropValue<string>("B09", Ditem.B09, value, true); }
    }

    public string B10
    {
      get { return Ditem.B10; }
      set { Ditem.B10 = this.SetPropValue<string>("B10", Ditem.B10, value, true); }
    }

    public string B11
    {
      get { return Ditem.B11; }
      set { Ditem.B11 = this.SetPropValue<string>("B11", Ditem.B11, value, true); }
    }

    public string B12
    {
      get { return Ditem.B12; }
      set { Ditem.B12 = this.SetPropValue<string>("B12", Ditem.B12, value, true); }
    }

    public string B13
    {
      get { return Ditem.B13; }
      set { Ditem.B13 = this.SetPropValue<string>("B13", Ditem.B13, value, true); }
    }

    public string B14
    {
      get { return Ditem.B14; }
      set { Ditem.B14 = this.SetPropValue<string>("B14", Ditem.B14, value, true); }
    }

    public string B15
    {
      get { return Ditem.B15; }
      set { Ditem.B15 = this.SetPropValue<string>("B15", Ditem.B15, value, true); }
    }

    /// <summary>
    /// Z01 to Z15 are float? fields read with ReadFloatValue. Like the B fields, they have no rule
    /// of their own and are judged by the base check.
    /// </summary>
    public float? Z01
    {
      get { return Ditem.Z01; }
      set { Ditem.Z01 = this.SetPropValue<float?>("Z01", Ditem.Z01, value, true); }
    }

    public float? Z02
    {
      get { return Ditem.Z02; }
      set { Ditem.Z02 = this.SetPropValue<float?>("Z02", Ditem.Z02, value, true); }
    }

    public float? Z03
    {
      get { return Ditem.Z03; }
      set { Ditem.Z03 = this.SetPropValue<float?>("Z03", Ditem.Z03, value, true); }
    }

    public float? Z04
    {
      get { return Ditem.Z04; }
      set { Ditem.Z04 = this.SetPropValue<float?>("Z04", Ditem.Z04, value, true); }
    }

    public float? Z05
    {
      get { return Ditem.Z05; }
      set { Ditem.Z05 = this.SetPropValue<float?>("Z05", Ditem.Z05, value, true); }
    }

    public float? Z06
    {
      get { return Ditem.Z06; }
      set { Ditem.Z06 = this.SetPropValue<float?>("Z06", Ditem.Z06, value, true); }
    }

    public float? Z07
    {
      get { return Ditem.Z07; }
      set { Ditem.Z07 = this.SetPropValue<float?>("Z07", Ditem.Z07, value, true); }
    }

    public float? Z08
    {
      get { return Ditem.Z08; }
      set { Ditem.Z08 = this.SetPropValue<float?>("Z08", Ditem.Z08, value, true); }
    }

    public float? Z09
    {
      get { return Ditem.Z09; }
      set { Ditem.Z09 = this.SetPropValue<float?>("Z09", Ditem.Z09, value, true); }
    }

    public float? Z10
    {
      get { return Ditem.Z10; }
      set { Ditem.Z10 = this.SetPropValue<float?>("Z10", Ditem.Z10, value, true); }
    }

    public float? Z11
    {
      get { return Ditem.Z11; }
      set { Ditem.Z11 = this.SetPropValue<float?>("Z11", Ditem.Z11, value, true); }
    }

    public float? Z12
    {
      get { return Ditem.Z12; }
      set { Ditem.Z12 = this.SetPropValue<float?>("Z12", Ditem.Z12, value, true); }
    }

    public float? Z13
    {
      get { return Ditem.Z13; }
      set { Ditem.Z13 = this.SetPropValue<float?>("Z13", Ditem.Z13, value, true); }
    }

    public float? Z14
    {
      get { return Ditem.Z14; }
      set { Ditem.Z14 = this.SetPropValue<float?>("Z14", Ditem.Z14, value, true); }
    }

    public float? Z15
    {
      get { return Ditem.Z15; }
      set { Ditem.Z15 = this.SetPropValue<float?>("Z15", Ditem.Z15, value, true); }
    }

    /// <summary>
    /// Frei1 to Frei15 have no zero padding in their names, unlike B01 and Z01, and their load
    /// labels FREI1 to FREI15 use the same spelling.
    /// </summary>
    public string Frei1
    {
      get { return Ditem.Frei1; }
      set { Ditem.Frei1 = this.SetPropValue<string>("Frei1", Ditem.Frei1, value, true); }
    }

    public string Frei2
    {
      get { return Ditem.Frei2; }
      set { Ditem.Frei2 = this.SetPropValue<string>("Frei2", Ditem.Frei2, value, true); }
    }

    public string Frei3
    {
      get { return Ditem.Frei3; }
      set { Ditem.Frei3 = this.SetPropValue<string>("Frei3", Ditem.Frei3, value, true); }
    }

    public string Frei4
    {
      get { return Ditem.Frei4; }
      set { Ditem.Frei4 = this.SetPropValue<string>("Frei4", Ditem.Frei4, value, true); }
    }

    public string Frei5
    {
      get { return Ditem.Frei5; }
      set { Ditem.Frei5 = this.SetPropValue<string>("Frei5", Ditem.Frei5, value, true); }
    }

    public string Frei6
    {
      get { return Ditem.Frei6; }
      set { Ditem.Frei6 = this.SetPropValue<string>("Frei6", Ditem.Frei6, value, true); }
    }

    public string Frei7
    {
      get { return Ditem.Frei7; }
      set { Ditem.Frei7 = this.SetPropValue<string>("Frei7", Ditem.Frei7, value, true); }
    }

    public string Frei8
    {
      get { return Ditem.Frei8; }
      set { Ditem.Frei8 = this.SetPropValue<string>("Frei8", Ditem.Frei8, value, true); }
    }

    public string Frei9
    {
      get { return Ditem.Frei9; }
      set { Ditem.Frei9 = this.SetPropValue<string>("Frei9", Ditem.Frei9, value, true); }
    }

    public string Frei10
    {
      get { return Ditem.Frei10; }
      set { Ditem.Frei10 = this.SetPropValue<string>("Frei10", Ditem.Frei10, value, true); }
    }

    public string Frei11
    {
      get { return Ditem.Frei11; }
      set { Ditem.Frei11 = this.SetPropValue<string>("Frei11", Ditem.Frei11, value, true); }
    }

    public string Frei12
    {
      get { return Ditem.Frei12; }
      set { Ditem.Frei12 = this.SetPropValue<string>("Frei12", Ditem.Frei12, value, true); }
    }

    public string Frei13
    {
      get { return Ditem.Frei13; }
      set { Ditem.Frei13 = this.SetPropValue<string>("Frei13", Ditem.Frei13, value, true); }
    }

    public string Frei14
    {
      get { return Ditem.Frei14; }
      set { Ditem.Frei14 = this.SetPropValue<string>("Frei14", Ditem.Frei14, value, true); }
    }

    public string Frei15
    {
      get { return Ditem.Frei15; }
      set { Ditem.Frei15 = this.SetPropValue<string>("Frei15", Ditem.Frei15, value, true); }
    }

    /// <summary>
    /// Subdir and Subdircreated are both plain strings, read with ReadStringValue. Nothing in this
    /// class ties one to the other.
    /// </summary>
    public string Subdir
    {
      get { return Ditem.Subdir; }
      set { Ditem.Subdir = this.SetPropValue<string>("Subdir", Ditem.Subdir, value, true); }
    }

    public string Subdircreated
    {
      get { return Ditem.Subdircreated; }
      set { Ditem.Subdircreated = this.SetPropValue<string>("Subdircreated", Ditem.Subdircreated, value, true); }
    }

    public bool Kehrplanankunde
    {
      get { return Ditem.Kehrplanankunde; }
      set { Ditem.Kehrplanankunde = this.SetPropValue<bool>("Kehrplanankunde", Ditem.Kehrplanankunde, value, true); }
    }

    public string Terminanmerkung
    {
      get { return Ditem.Terminanmerkung; }
      set { Ditem.Terminanmerkung = this.SetPropValue<string>("Terminanmerkung", Ditem.Terminanmerkung, value, true); }
    }

    public string Kehrplantext
    {
      get { return Ditem.Kehrplantext; }
      set { Ditem.Kehrplantext = this.SetPropValue<string>("Kehrplantext", Ditem.Kehrplantext, value, true); }
    }

    /// <summary>
    /// Short field read with ReadShortValue and not checked for a range in InternalCheckValue.
    /// </summary>
    public short? Wunschtag
    {
      get { return Ditem.Wunschtag; }
      set { Ditem.Wunschtag = this.SetPropValue<short?>("Wunschtag", Ditem.Wunschtag, value, true); }
    }

    public string Mitarbeiternotiz
    {
      get { return Ditem.Mitarbeiternotiz; }
      set { Ditem.Mitarbeiternotiz = this.SetPropValue<string>("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value, true); }
    }

    /// <summary>
    /// Tour1 to Tour6 are short fields read with ReadShortValue, with no rule of their own in
    /// InternalCheckValue.
    /// </summary>
    public short? Tour1
    {
      get { return Ditem.Tour1; }
      set { Ditem.Tour1 = this.SetPropValue<short?>("Tour1", Ditem.Tour1, value, true); }
    }

    public short? Tour2
    {
      get { return Ditem.Tour2; }
      set { Ditem.Tour2 = this.SetPropValue<short?>("Tour2", Ditem.Tour2, value, true); }
    }

    public short? Tour3
    {
      get { return Ditem.Tour3; }
      set { Ditem.Tour3 = this.SetPropValue<short?>("Tour3", Ditem.Tour3, value, true); }
    }

    public short? Tour4
    {
      get { return Ditem.Tour4; }
      set { Ditem.Tour4 = this.SetPropValue<short?>("Tour4", Ditem.Tour4, value, true); }
    }

    public short? Tour5
    {
      get { return Ditem.Tour5; }
      set { Ditem.Tour5 = this.SetPropValue<short?>("Tour5", Ditem.Tour5, value, true); }
    }

    public short? Tour6
    {
      get { return Ditem.Tour6; }
      set { Ditem.Tour6 = this.SetPropValue<short?>("Tour6", Ditem.Tour6, value, true); }
    }

    public string Kehrgang
    {
      get { return Ditem.Kehrgang; }
      set { Ditem.Kehrgang = this.SetPropValue<string>("Kehrgang", Ditem.Kehrgang, value, true); }
    }

    public string Tourfolge
    {
      get { return Ditem.Tourfolge; }
      set { Ditem.Tourfolge = this.SetPropValue<string>("Tourfolge", Ditem.Tourfolge, value, true); }
    }

    /// <summary>
    /// Sort1 to Sort6 are double? fields read with ReadDoubleValue; they are not set by the
    /// constructor.
    /// </summary>
    public double? Sort1
    {
      get { return Ditem.Sort1; }
      set { Ditem.Sort1 = this.SetPropValue<double?>("Sort1", Ditem.Sort1, value, true); }
    }

    public double? Sort2
    {
      get { return Ditem.Sort2; }
      set { Ditem.Sort2 = this.SetPropValue<double?>("Sort2", Ditem.Sort2, value, true); }
    }

    public double? Sort3
    {
      get { return Ditem.Sort3; }
      set { Ditem.Sort3 = this.SetPropValue<double?>("Sort3", Ditem.Sort3, value, true); }
    }

    public double? Sort4
    {
      get { return Ditem.Sort4; }
      set { Ditem.Sort4 = this.SetPropValue<double?>("Sort4", Ditem.Sort4, value, true); }
    }

    public double? Sort5
    {
      get { return Ditem.Sort5; }
      set { Ditem.Sort5 = this.SetPropValue<double?>("Sort5", Ditem.Sort5, value, true); }
    }

    public double? Sort6
    {
      get { return Ditem.Sort6; }
      set { Ditem.Sort6 = this.SetPropValue<double?>("Sort6", Ditem.Sort6, value, true); }
    }

    /// <summary>
    /// Non-nullable flag defaulted to false by the constructor and read with ReadBoolValue.
    /// </summary>
    public bool Insketchchim
    {
      get { return Ditem.Insketchchim; }
      set { Ditem.Insketchchim = this.SetPropValue<bool>("Insketchchim", Ditem.Insketchchim, value, true); }
    }

    /// <summary>
    /// Its own DateTime? field, separate from Bearbeitung, with the same minimum year of 1940 in
    /// InternalCheckValue.
    /// </summary>
    public DateTime? Bearbeitungdatum
    {
      get { return Ditem.Bearbeitungdatum; }
      set { Ditem.Bearbeitungdatum = this.SetPropValue<DateTime?>("Bearbeitungdatum", Ditem.Bearbeitungdatum, value, true); }
    }

    public string Bearbeitungkz
    {
      get { return Ditem.Bearbeitungkz; }
      set { Ditem.Bearbeitungkz = this.SetPropValue<string>("Bearbeitungkz", Ditem.Bearbeitungkz, value, true); }
    }
		#endregion

		#region Load- und Setprozeduren
		/// <summary>
		/// Lädt einen Wert in ein Datenfeld der Datenklasse.
		/// </summary>
		/// <param name="reader">IDataReader-Datenobjekt</param>
		/// <param name="propName">Datenbankfeldname (ohne prefix)</param>
		/// <param name="index">Satzspaltenposition</param>
		/// <returns>Ergebnis der Operation</returns>
		public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
		{
			// CheckPrefix produces the key matched below. Every label is upper case, so only a key
			// in that form reaches a case. Each case writes Ditem directly, which bypasses
			// SetPropValue, so loading a row never goes through the property setters.
			switch (this.CheckPrefix(propName))
			{
        case "OBJEKT":
          // Reads by column index from the reader's current row, so the reader must already be
          // positioned on a row before this is called.
          Ditem.Objekt = reader.ReadStringValue(index);
          break;

        case "KUNDE":
          Ditem.Kunde = reader.ReadStringValue(index);
          break;

        case "KENNUNG":
          Ditem.Kennung = reader.ReadStringValue(index);
          break;

        case "OJ_ID":
          // Int fields use ReadIntValue, short fields ReadShortValue, and so on. The reader call
          // in each case has to stay in step with the declared type of its field.
          Ditem.Oj_id = reader.ReadIntValue(index);
          break;

        case "BEWOHNER":
          Ditem.Bewohner = reader.ReadIntValue(index);
          break;

        case "PREISKLASSE":
          Ditem.Preisklasse = reader.ReadShortValue(index);
          break;

        case "BEARBEITUNG":
          // Date columns use TryGetDateTime rather than a Read...Value helper, and its result is
          // stored unchanged in the DateTime? field.
          Ditem.Bearbeitung = reader.TryGetDateTime(index);
          break;

        case "ALIQUOT":
          // Bool fields are read with ReadBoolValue into non-nullable bool fields.
          Ditem.Aliquot = reader.ReadBoolValue(index);
          break;

        case "FIRMA":
          Ditem.Firma = reader.ReadShortValue(index);
          break;

        case "MODUS":
          Ditem.Modus = reader.ReadShortValue(index);
          break;

        case "KEHRBUCH":
          Ditem.Kehrbuch = reader.ReadStringValue(index);
          break;

        case "MITARBEITER":
          Ditem.Mitarbeiter = reader.ReadStringValue(index);
          break;

        case "MITARBEITER2":
          Ditem.Mitarbeiter2 = reader.ReadStringValue(index);
          break;

        case "MITARBEITER3":
          Ditem.Mitarbeiter3 = reader.ReadStringValue(index);
          break;

        case "WEGZEIT":
          // Float fields use ReadFloatValue, while double fields such as Pauschalbetrag and Sort1
          // to Sort6 use ReadDoubleValue.
          Ditem.Wegzeit = reader.ReadFloatValue(index);
          break;

        case "PAUSCHALBETRAG":
          Ditem.Pauschalbetrag = reader.ReadDoubleValue(index);
          break;

        case "ABRECHNEN":
          Ditem.Abrechnen = reader.ReadBoolValue(index);
          break;

        case "SUCHCODE":
          Ditem.Suchcode = reader.ReadStringValue(index);
          break;

        case "FREITEXT":
          Ditem.Freitext = reader.ReadStringValue(index);
          break;

        case "JAHRESTEXT":
          Ditem.Jahrestext = reader.ReadStringValue(index);
          break;

        case "BAUJAHR":
          Ditem.Baujahr = reader.ReadIntValue(index);
          break;

        case "GEOHOEHE":
          Ditem.Geohoehe = reader.ReadShortValue(index);
          break;

        case "OBJEKTTYP":
          Ditem.Objekttyp = reader.ReadStringValue(index);
          break;

        case "BESITZER":
          Ditem.Besitzer = reader.ReadIntValue(index);
          break;

        case "OBJGEB":
          Ditem.Objgeb = reader.ReadFloatValue(index);
          break;

        case "KEHRKARTE":
          Ditem.Kehrkarte = reader.ReadBoolValue(index);
          break;

        case "TEXT":
          // Label TEXT maps to the Text field; the match is on the full key, so a longer name such
          // as KEHRPLANTEXT goes to its own case.
          Ditem.Text = reader.ReadStringValue(index);
          break;

        case "AUFNAHME":
          Ditem.Aufnahme = reader.TryGetDateTime(index);
          break;

        case "JAHRESABSCHLUSS":
          Ditem.Jahresabschluss = reader.ReadBoolValue(index);
          break;

        case "ROUTE":
          Ditem.Route = reader.ReadIntValue(index);
          break;

        case "ROUTE2":
          Ditem.Route2 = reader.ReadIntValue(index);
          break;

        case "ROUTE3":
          Ditem.Route3 = reader.ReadIntValue(index);
          break;

        case "QUITTIERUNG":
          Ditem.Quittierung = reader.ReadBoolValue(index);
          break;

        case "GEMEINDENR":
          Ditem.Gemeindenr = reader.ReadIntValue(index);
          break;

        case "DRUCKTERMINE":
          Ditem.Drucktermine = reader.ReadBoolValue(index);
          break;

        case "FEUERBESCHAU":
          Ditem.Feuerbeschau = reader.TryGetDateTime(index);
          break;

        case "MESSUNG":
          Ditem.Messung = reader.TryGetDateTime(index);
          break;

        case "VEREINBARUNG":
          Ditem.Vereinbarung = reader.ReadStringValue(index);
          break;

        case "DRUCKKEHRTERMINE":
          Ditem.Druckkehrtermine = reader.ReadBoolValue(index);
          break;

        case "KTMAIL":
          Ditem.Ktmail = reader.ReadBoolValue(index);
          break;

        case "GWZ1":
          Ditem.Gwz1 = reader.ReadIntValue(index);
          break;

        case "GWZ2":
          Ditem.Gwz2 = reader.ReadIntValue(index);
          break;

        case "GWZ3":
          Ditem.Gwz3 = reader.ReadIntValue(index);
          break;

        case "STRINGFELD":
          Ditem.Stringfeld = reader.ReadStringValue(index);
          break;

        case "HK":
          Ditem.Hk = reader.ReadShortValue(index);
          break;

        case "AKTIVIERT":
          Ditem.Aktiviert = reader.ReadBoolValue(index);
          break;

        case "JAHR":
          Ditem.Jahr = reader.ReadShortValue(index);
          break;

        case "SAMMELNR":
          Ditem.Sammelnr = reader.ReadStringValue(index);
          break;

        case "OBJEKTART":
          Ditem.Objektart = reader.ReadStringValue(index);
          break;

        case "PERADRESSE":
          Ditem.Peradresse = reader.ReadBoolValue(index);
          break;

        case "INTERNEBEZEICHNUNG":
          Ditem.Internebezeichnung = reader.ReadStringValue(index);
          break;

        case "KEHRKUNDE":
          Ditem.Kehrkunde = reader.ReadBoolValue(index);
          break;

        case "VONZEIT":
          Ditem.Vonzeit = reader.ReadShortValue(index);
          break;

        case "BISZEIT":
          Ditem.Biszeit = reader.ReadShortValue(index);
          break;

        case "FBJAHR":
          Ditem.Fbjahr = reader.ReadShortValue(index);
          break;

        case "FBART":
          Ditem.Fbart = reader.ReadStringValue(index);
          break;

        case "KENNFARBE":
          Ditem.Kennfarbe = reader.ReadIntValue(index);
          break;

        case "ARBEITSSTATUS":
          Ditem.Arbeitsstatus = reader.ReadStringValue(index);
          break;

        case "TERMINSTATUS":
          Ditem.Terminstatus = reader.ReadStringValue(index);
          break;

        case "TERMINFIXIERUNG":
          Ditem.Terminfixierung = reader.ReadShortValue(index);
          break;

        case "KONTROLLEKEHRUNG":
          Ditem.Kontrollekehrung = reader.ReadShortValue(index);
          break;

        case "SELEKTION":
          Ditem.Selektion = reader.ReadStringValue(index);
          break;

        case "LETZTERTERMIN1":
          // The seven LETZTERTERMIN cases differ only in their digit and target field; adding an
          // eighth needs a property, a case here and a rule in InternalCheckValue.
          Ditem.Letztertermin1 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN2":
          Ditem.Letztertermin2 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN3":
          Ditem.Letztertermin3 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN4":
          Ditem.Letztertermin4 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN5":
          Ditem.Letztertermin5 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN6":
          Ditem.Letztertermin6 = reader.TryGetDateTime(index);
          break;

        case "LETZTERTERMIN7":
          Ditem.Letztertermin7 = reader.TryGetDateTime(index);
          break;

        case "LASTCHANGED":
          Ditem.Lastchanged = reader.TryGetDateTime(index);
          break;

        case "VONMONAT":
          Ditem.Vonmonat = reader.ReadShortValue(index);
          break;

        case "ABRMONAT":
          Ditem.Abrmonat = reader.ReadShortValue(index);
          break;

        case "ABRMONATMAX":
          Ditem.Abrmonatmax = reader.ReadShortValue(index);
          break;

        case "OBJGEBMONAT":
          Ditem.Objgebmonat = reader.ReadShortValue(index);
          break;

        case "B01":
          Ditem.B01 = reader.ReadStringValue(index);
          break;

        case "B02":
          Ditem.B02 = reader.ReadStringValue(index);
          break;

        case "B03":
          Ditem.B03 = reader.ReadStringValue(index);
          break;

        case "B04":
          Ditem.B04 = reader.ReadStringValue(index);
          break;

        case "B05":
          Ditem.B05 = reader.ReadStringValue(index);
          break;

        case "B06":
          Ditem.B06 = reader.ReadStringValue(index);
          break;

        case "B07":
          Ditem.B07 = reader.ReadStringValue(index);
          break;

        case "B08":
          Ditem.B08 = reader.ReadStringValue(index);
          break;

        case "B09":
          Ditem.B09 = reader.ReadStringValue(index);
          break;

        case "B10":
          Ditem.B10 = reader.ReadStringValue(index);
          break;

        case "B11":
          Ditem.B11 = reader.ReadStringValue(index);
          break;

        case "B12":
          Ditem.B12 = reader.ReadStringValue(index);
          break;

        case "B13":
          Ditem.B13 = reader.ReadStringValue(index);
          break;

        case "B14":
          Ditem.B14 = reader.ReadStringValue(index);
          break;

        case "B15":
          Ditem.B15 = reader.ReadStringValue(index);
          break;

        case "Z01":
          // Z01 to Z15 are loaded in number order; the labels keep the zero padding of the
          // property names.
          Ditem.Z01 = reader.ReadFloatValue(index);
          break;

        case "Z02":
          Ditem.Z02 = reader.ReadFloatValue(index);
          break;

        case "Z03":
          Ditem.Z03 = reader.ReadFloatValue(index);
          break;

        case "Z04":
          Ditem.Z04 = reader.ReadFloatValue(index);
          break;

        case "Z05":
          Ditem.Z05 = reader.ReadFloatValue(index);
          break;

        case "Z06":
          Ditem.Z06 = reader.ReadFloatValue(index);
          break;

        case "Z07":
          Ditem.Z07 = reader.ReadFloatValue(index);
          break;

        case "Z08":
          Ditem.Z08 = reader.ReadFloatValue(index);
          break;

        case "Z09":
          Ditem.Z09 = reader.ReadFloatValue(index);
          break;

        case "Z10":
          Ditem.Z10 = reader.ReadFloatValue(index);
          break;

        case "Z11":
          Ditem.Z11 = reader.ReadFloatValue(index);
          break;

        case "Z12":
          Ditem.Z12 = reader.ReadFloatValue(index);
          break;

        case "Z13":
          Ditem.Z13 = reader.ReadFloatValue(index);
          break;

        case "Z14":
          Ditem.Z14 = reader.ReadFloatValue(index);
          break;

        case "Z15":
          Ditem.Z15 = reader.ReadFloatValue(index);
          break;

        case "FREI1":
          // FREI1 to FREI15 fill the Frei fields; a key such as FREI01 would not match any case
          // and would go to the base.
          Ditem.Frei1 = reader.ReadStringValue(index);
          break;

        case "FREI2":
          Ditem.Frei2 = reader.ReadStringValue(index);
          break;

        case "FREI3":
          Ditem.Frei3 = reader.ReadStringValue(index);
          break;

        case "FREI4":
          Ditem.Frei4 = reader.ReadStringValue(index);
          break;

        case "FREI5":
          Ditem.Frei5 = reader.ReadStringValue(index);
          break;

        case "FREI6":
          Ditem.Frei6 = reader.ReadStringValue(index);
          break;

        case "FREI7":
          Ditem.Frei7 = reader.ReadStringValue(index);
          break;

        case "FREI8":
          Ditem.Frei8 = reader.ReadStringValue(index);
          break;

        case "FREI9":
          Ditem.Frei9 = reader.ReadStringValue(index);
          break;

        case "FREI10":
          Ditem.Frei10 = reader.ReadStringValue(index);
          break;

        case "FREI11":
          Ditem.Frei11 = reader.ReadStringValue(index);
          break;

        case "FREI12":
          Ditem.Frei12 = reader.ReadStringValue(index);
          break;

        case "FREI13":
          Ditem.Frei13 = reader.ReadStringValue(index);
          break;

        case "FREI14":
          Ditem.Frei14 = reader.ReadStringValue(index);
          break;

        case "FREI15":
          Ditem.Frei15 = reader.ReadStringValue(index);
          break;

        case "SUBDIR":
          Ditem.Subdir = reader.ReadStringValue(index);
          break;

        case "SUBDIRCREATED":
          Ditem.Subdircreated = reader.ReadStringValue(index);
          break;

        case "KEHRPLANANKUNDE":
          Ditem.Kehrplanankunde = reader.ReadBoolValue(index);
          break;

        case "TERMINANMERKUNG":
          Ditem.Terminanmerkung = reader.ReadStringValue(index);
          break;

        case "KEHRPLANTEXT":
          Ditem.Kehrplantext = reader.ReadStringValue(index);
          break;

        case "WUNSCHTAG":
          Ditem.Wunschtag = reader.ReadShortValue(index);
          break;

        case "MITARBEITERNOTIZ":
          Ditem.Mitarbeiternotiz = reader.ReadStringValue(index);
          break;

        case "TOUR1":
          Ditem.Tour1 = reader.ReadShortValue(index);
          break;

        case "TOUR2":
          Ditem.Tour2 = reader.ReadShortValue(index);
          break;

        case "TOUR3":
          Ditem.Tour3 = reader.ReadShortValue(index);
          break;

        case "TOUR4":
          Ditem.Tour4 = reader.ReadShortValue(index);
          break;

        case "TOUR5":
          Ditem.Tour5 = reader.ReadShortValue(index);
          break;

        case "TOUR6":
          Ditem.Tour6 = reader.ReadShortValue(index);
          break;

        case "KEHRGANG":
          Ditem.Kehrgang = reader.ReadStringValue(index);
          break;

        case "TOURFOLGE":
          Ditem.Tourfolge = reader.ReadStringValue(index);
          break;

        case "SORT1":
          // Sort columns go into double? fields through ReadDoubleValue.
          Ditem.Sort1 = reader.ReadDoubleValue(index);
          break;

        case "SORT2":
          Ditem.Sort2 = reader.ReadDoubleValue(index);
          break;

        case "SORT3":
          Ditem.Sort3 = reader.ReadDoubleValue(index);
          break;

        case "SORT4":
          Ditem.Sort4 = reader.ReadDoubleValue(index);
          break;

        case "SORT5":
          Ditem.Sort5 = reader.ReadDoubleValue(index);
          break;

        case "SORT6":
          Ditem.Sort6 = reader.ReadDoubleValue(index);
          break;

        case "INSKETCHCHIM":
          Ditem.Insketchchim = reader.ReadBoolValue(index);
          break;

        case "BEARBEITUNGDATUM":
          Ditem.Bearbeitungdatum = reader.TryGetDateTime(index);
          break;

        case "BEARBEITUNGKZ":
          Ditem.Bearbeitungkz = reader.ReadStringValue(index);
          break;

				// Any name without a case here is passed to base.LoadProperty, and its return
				// value is passed back. A false result can therefore only come from the base
				// class.
				default: return base.LoadProperty(reader, propName, index);
			}
			// Reached only after a matching case, so every handled column reports success whatever
			// value was read.
			return true;
		}

		/// <summary>
		/// Prüft die Standardkonformität einzelner Felder. 
		/// </summary>
		/// <param name="value">Belegung des Datenfeldes</param>
		/// <param name="paramName">Feldname</param>
		/// <returns>Ergebnis der Überprüfung</returns>
		protected override bool InternalCheckValue(object value, string paramName)
		{
			// The whole body is inside try so that a failed conversion counts as invalid instead
			// of escaping. Exceptions from base.InternalCheckValue are caught and turned into
			// false in the same way.
			try
			{
				// Because this returns before the switch, base.InternalCheckValue is never
				// consulted for a null value.
				if (value == null) return true; // der Null-Wert ist grundsätzlich gestattet
				// The parameter name is upper-cased to match the labels, so "Jahr", "jahr" and
				// "JAHR" all reach the same case. A null paramName throws inside the try, and the
				// check returns false.
				switch (paramName.ToUpper())
				{
          // Convert.ToDateTime accepts a DateTime or a parseable string, so "1939-12-31" parses to
          // 1939 and fails. An int value throws InvalidCastException and fails through the catch.
          case "BEARBEITUNG": return (Convert.ToDateTime(value).Year >= 1940);

          case "MODUS":
						{
							// Convert.ToInt16 accepts numeric types and numeric strings: "7" gives
							// 7 and passes, 12.6 rounds to 13 and fails, and 40000 overflows and
							// fails through the catch.
							var tval = Convert.ToInt16(value);
							return (tval >= 0 && tval <= 12);
						}

          case "AUFNAHME": return (Convert.ToDateTime(value).Year >= 1940);

          case "FEUERBESCHAU": return (Convert.ToDateTime(value).Year >= 1940);

          case "MESSUNG": return (Convert.ToDateTime(value).Year >= 1940);

          case "JAHR":
						{
							var tval = Convert.ToInt16(value);
							// Both bounds are inclusive: 1800 and 2200 pass, while 1799 and 2201
							// fail.
							return (tval >= 1800 && tval <= 2200);
						}

          case "LETZTERTERMIN1": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN2": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN3": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN4": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN5": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN6": return (Convert.ToDateTime(value).Year >= 1940);

          case "LETZTERTERMIN7": return (Convert.ToDateTime(value).Year >= 1940);

          // Same minimum-year rule as the other dates; a DateTime.MinValue placeholder has year 1
          // and fails.
          case "LASTCHANGED": return (Convert.ToDateTime(value).Year >= 1940);

          case "VONMONAT":
						{
							var tval = Convert.ToInt16(value);
							// Month rule shared by Vonmonat, Abrmonat, Abrmonatmax and
							// Objgebmonat: 0 passes and 13 fails. Each case repeats the same two
							// lines.
							return (tval >= 0 && tval <= 12);
						}

          case "ABRMONAT":
						{
							var tval = Convert.ToInt16(value);
							return (tval >= 0 && tval <= 12);
						}

          case "ABRMONATMAX":
						{
							var tval = Convert.ToInt16(value);
							return (tval >= 0 && tval <= 12);
						}

          case "OBJGEBMONAT":
						{
							var tval = Convert.ToInt16(value);
							return (tval >= 0 && tval <= 12);
						}

          // Checked separately from BEARBEITUNG because the key must match the whole name.
          case "BEARBEITUNGDATUM": return (Convert.ToDateTime(value).Year >= 1940);

          // Fields without a rule here, such as the flags or the B, Z and Frei groups, are judged
          // by the base class, and its answer is returned unchanged.
          default: return base.InternalCheckValue(value, paramName);
				}
			}
			catch { return false; } // Falls der Datentyp abweichend ist, gibt es auch eine Ausnahme
		}
		#endregion
	}
}
