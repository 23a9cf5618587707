/*
 * A plain record with one public auto-property per database column, each tagged with `DbProperty`
 * from `MeldaVex.DBConnection`. It inherits from `DiId` and adds no logic, so every value is
 * simply what was last set or loaded. Strings, numbers and dates are nullable, while the flag
 * properties are non-nullable `bool` values that also pass `DataBaseTypes.sqlite` to the
 * attribute.
 */
using System;
using MeldaVex.DBConnection;

#nullable enable
namespace QuaneNo.Base;

/// <summary>
/// Declares no constructor or method, so a new instance has every nullable property at null and
/// every bool flag at false until the data layer or caller fills them.
/// </summary>
public class DiVwObjektjahr : DiId {
		/// <summary>
		/// With `#nullable enable` in effect, the `?` marks each string as allowed to be null;
		/// nothing here trims the text or limits its length.
		/// </summary>
		[DbProperty] public string?	Objekt { get; set; }
		[DbProperty] public string?	Kunde { get; set; }
		[DbProperty] public string?	Kennung { get; set; }
		/// <summary>
		/// Like the other numeric columns, this is nullable, so a missing value stays null instead
		/// of becoming 0.
		/// </summary>
		[DbProperty] public int?		Oj_id { get; set; }
		[DbProperty] public int?		Bewohner { get; set; }
		[DbProperty] public short?		Preisklasse { get; set; }
		[DbProperty] public DateTime?	Bearbeitung { get; set; }
		/// <summary>
		/// Unlike the plain `DbProperty` tags, the bool flags pass `DataBaseTypes.sqlite` and are
		/// not nullable. A flag that was never set reads false, so it cannot be told apart from an
		/// explicit false.
		/// </summary>
		[DbProperty(DataBaseTypes.sqlite)] public bool	Aliquot { get; set; }
		[DbProperty] public short?		Firma { get; set; }
		[DbProperty] public short?		Modus { get; set; }
		[DbProperty] public string?	Kehrbuch { get; set; }
		[DbProperty] public string?	Mitarbeiter { get; set; }
		[DbProperty] public string?	Mitarbeiter2 { get; set; }
		[DbProperty] public string?	Mitarbeiter3 { get; set; }
		/// <summary>
		/// This is a `float`, about seven significant digits, while `Pauschalbetrag` below is a
		/// `double`. Values copied between the two can lose precision.
		/// </summary>
		[DbProperty] public float?		Wegzeit { get; set; }
		[DbProperty] public double?	Pauschalbetrag { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool	Abrechnen { get; set; }
		[DbProperty] public string?	Suchcode { get; set; }
		[DbProperty] public string?	Freitext { get; set; }
		[DbProperty] public string?	Jahrestext { get; set; }
		[DbProperty] public int? Baujahr { get; set; }
		[DbProperty] public short? Geohoehe { get; set; }
		[DbProperty] public string?	Objekttyp { get; set; }
		[DbProperty] public int? Besitzer { get; set; }
		[DbProperty] public float?		Objgeb { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool	Kehrkarte { get; set; }
		[DbProperty] public string?	Text { get; set; }
		[DbProperty] public DateTime?	Aufnahme { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool	Jahresabschluss { get; set; }
		/// <summary>
		/// `Route`, `Route2` and `Route3` are three independent properties with no rule linking
		/// them; any may be null while another is set.
		/// </summary>
		[DbProperty] public int?		Route { get; set; }
		[DbProperty] public int?		Route2 { get; set; }
		[DbProperty] public int?		Route3 { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Quittierung { get; set; }
		[DbProperty] public int?		Gemeindenr { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Drucktermine { get; set; }
		[DbProperty] public DateTime?	Feuerbeschau { get; set; }
		[DbProperty] public DateTime?	Messung { get; set; }
		[DbProperty] public string?	Vereinbarung { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Druckkehrtermine { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Ktmail { get; set; }
		[DbProperty] public int?		Gwz1 { get; set; }
		[DbProperty] public int?		Gwz2 { get; set; }
		[DbProperty] public int?		Gwz3 { get; set; }
		[DbProperty] public string?	Stringfeld { get; set; }
		[DbProperty] public short?		Hk { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Aktiviert { get; set; }
		/// <summary>
		/// `short?` holds -32768 to 32767, and this class performs no range check on the stored
		/// year.
		/// </summary>
		[DbProperty] public short?		Jahr { get; set; }
		[DbProperty] public string?	Sammelnr { get; set; }
		[DbProperty] public string?	Objektart { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Peradresse { get; set; }
		[DbProperty] public string?	Internebezeichnung { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Kehrkunde { get; set; }
		/// <summary>
		/// `Vonzeit` and `Biszeit` are stored separately; nothing here requires `Vonzeit` to be
		/// less than or equal to `Biszeit`.
		/// </summary>
		[DbProperty] public short?		Vonzeit { get; set; }
		[DbProperty] public short?		Biszeit { get; set; }
		[DbProperty] public short?		Fbjahr { get; set; }
		[DbProperty] public string?	Fbart { get; set; }
		[DbProperty] public int?		Kennfarbe { get; set; }
		[DbProperty] public string?	Arbeitsstatus { get; set; }
		[DbProperty] public string?	Terminstatus { get; set; }
		[DbProperty] public short?		Terminfixierung { get; set; }
		[DbProperty] public short?		Kontrollekehrung { get; set; }
		[DbProperty] public string?	Selektion { get; set; }
		/// <summary>
		/// Seven separate `Letztertermin` properties rather than a collection, so code that scans
		/// them must name each one. A null entry sits between filled ones unchanged.
		/// </summary>
		[DbProperty] public DateTime? Letztertermin1 { get; set; }
		[DbProperty] public DateTime? Letztertermin2 { get; set; }
		[DbProperty] public DateTime? Letztertermin3 { get; set; }
		[DbProperty] public DateTime? Letztertermin4 { get; set; }
		[DbProperty] public DateTime? Letztertermin5 { get; set; }
		[DbProperty] public DateTime? Letztertermin6 { get; set; }
		[DbProperty] public DateTime? Letztertermin7 { get; set; }
		/// <summary>
		/// Just a settable value; nothing in this class updates it when other properties change.
		/// </summary>
		[DbProperty] public DateTime? Lastchanged { get; set; }
		/// <summary>
		/// The month fields are `short?` with no check, so values outside 1 to 12 are stored as
		/// given.
		/// </summary>
		[DbProperty] public short?		Vonmonat { get; set; }
		[DbProperty] public short?		Abrmonat { get; set; }
		[DbProperty] public short?		Abrmonatmax { get; set; }
		[DbProperty] public short?		Objgebmonat { get; set; }
		/// <summary>
		/// `B01` through `B15` are fifteen parallel string slots, matched by fifteen `float?` slots
		/// `Z01` to `Z15` and fifteen strings `Frei1` to `Frei15` below.
		/// </summary>
		[DbProperty] public string?	B01 { get; set; }
		[DbProperty] public string?	B02 { get; set; }
		[DbProperty] public string?	B03 { get; set; }
		[DbProperty] public string?	B04 { get; set; }
		[DbProperty] public string?	B05 { get; set; }
		[DbProperty] public string?	B06 { get; set; }
		[DbProperty] public string?	B07 { get; set; }
		[DbProperty] public string?	B08 { get; set; }
		[DbProperty] public string?	B09 { get; set; }
		[DbProperty] public string?	B10 { get; set; }
		[DbProperty] public string?	B11 { get; set; }
		[DbProperty] public string?	B12 { get; set; }
		[DbProperty] public string?	B13 { get; set; }
		[DbProperty] public string?	B14 { get; set; }
		[DbProperty] public string?	B15 { get; set; }
		/// <summary>
		/// Same `float` precision applies here as for `Wegzeit`.
		/// </summary>
		[DbProperty] public float?		Z01 { get; set; }
		[DbProperty] public float?		Z02 { get; set; }
		[DbProperty] public float?		Z03 { get; set; }
		[DbProperty] public float?		Z04 { get; set; }
		[DbProperty] public float?		Z05 { get; set; }
		[DbProperty] public float?		Z06 { get; set; }
		[DbProperty] public float?		Z07 { get; set; }
		[DbProperty] public float?		Z08 { get; set; }
		[DbProperty] public float?		Z09 { get; set; }
		[DbProperty] public float?		Z10 { get; set; }
		[DbProperty] public float?		Z11 { get; set; }
		[DbProperty] public float?		Z12 { get; set; }
		[DbProperty] public float?		Z13 { get; set; }
		[DbProperty] public float?		Z14 { get; set; }
		[DbProperty] public float?		Z15 { get; set; }
		[DbProperty] public string?	Frei1 { get; set; }
		[DbProperty] public string?	Frei2 { get; set; }
		[DbProperty] public string?	Frei3 { get; set; }
		[DbProperty] public string?	Frei4 { get; set; }
		[DbProperty] public string?	Frei5 { get; set; }
		[DbProperty] public string?	Frei6 { get; set; }
		[DbProperty] public string?	Frei7 { get; set; }
		[DbProperty] public string?	Frei8 { get; set; }
		[DbProperty] public string?	Frei9 { get; set; }
		[DbProperty] public string?	Frei10 { get; set; }
		[DbProperty] public string?	Frei11 { get; set; }
		[DbProperty] public string?	Frei12 { get; set; }
		[DbProperty] public string?	Frei13 { get; set; }
		[DbProperty] public string?	Frei14 { get; set; }
		[DbProperty] public string?	Frei15 { get; set; }
		/// <summary>
		/// `Subdircreated` is a string, not a flag, so it does not follow the bool pattern used for
		/// the other yes/no-looking columns.
		/// </summary>
		[DbProperty] public string?	Subdir { get; set; }
		[DbProperty] public string?	Subdircreated { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Kehrplanankunde { get; set; }
		[DbProperty] public string?	Terminanmerkung { get; set; }
		[DbProperty] public string?	Kehrplantext { get; set; }
		[DbProperty] public short?		Wunschtag { get; set; }
		[DbProperty] public string?	Mitarbeiternotiz { get; set; }
		/// <summary>
		/// `Tour1` to `Tour6` are six `short?` values paired by number with `Sort1` to `Sort6`,
		/// which are `double?`. This class does not enforce the pairing.
		/// </summary>
		[DbProperty] public short?		Tour1 { get; set; }
		[DbProperty] public short?		Tour2 { get; set; }
		[DbProperty] public short?		Tour3 { get; set; }
		[DbProperty] public short?		Tour4 { get; set; }
		[DbProperty] public short?		Tour5 { get; set; }
		[DbProperty] public short?		Tour6 { get; set; }
		[DbProperty] public string?	Kehrgang { get; set; }
		[DbProperty] public string?	Tourfolge { get; set; }
		[DbProperty] public double? Sort1 { get; set; }
		[DbProperty] public double? Sort2 { get; set; }
		[DbProperty] public double? Sort3 { get; set; }
		[DbProperty] public double? Sort4 { get; set; }
		[DbProperty] public double? Sort5 { get; set; }
		[DbProperty] public double? Sort6 { get; set; }
		[DbProperty(DataBaseTypes.sqlite)] public bool		Insketchchim { get; set; }
		/// <summary>
		/// Independent of `Bearbeitung` above; setting one never changes the other.
		/// </summary>
		[DbProperty] public DateTime?	Bearbeitungdatum { get; set; }
		[DbProperty] public string?	Bearbeitungkz { get; set; }
}
