/*
 * Mirrors one row of an object view as a flat set of DbProperty-marked properties on DiId, with no
 * methods and no logic. Its columns cover object data, scheduling, routes, staff, dates and
 * several numbered groups of generic fields. A record wrapper in the style of EVwFeuerbetreiber
 * would move these values to and from the database. Nullable types let missing values stay null.
 * The bool properties are the exception, because they are backed by smallint columns.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public class DiVwObjekt : DiId
	{
		[DbProperty()]
		public string Nummer { get; set; }

		[DbProperty()]
		public string Objekt { get; set; }

		[DbProperty()]
		public int? Bewohner { get; set; }

		[DbProperty()]
		public string Kunde { get; set; }

		[DbProperty()]
		public short? Preisklasse { get; set; }

		[DbProperty()]
		public DateTime? Bearbeitung { get; set; }

		/// <summary>
		/// Each bool property in this class carries DataBaseTypes.Smallint, because the column type
		/// differs from the property type. Being non-nullable, an unset value reads false. The same
		/// holds for Abrechnen, Kehrkarte, Aktiviert, Ktmail and the other bools below.
		/// </summary>
		[DbProperty(DataBaseTypes.Smallint)]
		public bool Aliquot { get; set; }

		[DbProperty()]
		public short? Firma { get; set; }

		[DbProperty()]
		public short? Modus { get; set; }

		[DbProperty()]
		public string Kehrbuch { get; set; }

		/// <summary>
		/// Wegzeit is single-precision float? while Pauschalbetrag is double?. Keep each as
		/// declared, since changing the type alters the precision stored and read back.
		/// </summary>
		[DbProperty()]
		public float? Wegzeit { get; set; }

		[DbProperty()]
		public double? Pauschalbetrag { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Abrechnen { get; set; }

		[DbProperty()]
		public string Suchcode { get; set; }

		[DbProperty()]
		public string Freitext { get; set; }

		/// <summary>
		/// Baujahr is int? while Geohoehe just below is short?, so the two hold different ranges
		/// and a value beyond the short range cannot go into Geohoehe.
		/// </summary>
		[DbProperty()]
		public int? Baujahr { get; set; }

		[DbProperty()]
		public short? Geohoehe { get; set; }

		[DbProperty()]
		public string Objekttyp { get; set; }

		[DbProperty()]
		public int? Besitzer { get; set; }

		[DbProperty()]
		public float? Objgeb { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Kehrkarte { get; set; }

		[DbProperty()]
		public string Text { get; set; }

		[DbProperty()]
		public DateTime? Aufnahme { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Jahresabschluss { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Quittierung { get; set; }

		[DbProperty()]
		public int? Gemeindenr { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Drucktermine { get; set; }

		[DbProperty()]
		public DateTime? Feuerbeschau { get; set; }

		[DbProperty()]
		public DateTime? Messung { get; set; }

		[DbProperty()]
		public string Vereinbarung { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Druckkehrtermine { get; set; }

		[DbProperty()]
		public short? Hk { get; set; }

		/// <summary>
		/// Aktiviert and Jahr have the same names and types as in DiVwLeistung. Keeping those types
		/// aligned avoids conversions when values from both rows meet.
		/// </summary>
		[DbProperty(DataBaseTypes.Smallint)]
		public bool Aktiviert { get; set; }

		[DbProperty()]
		public short? Jahr { get; set; }

		[DbProperty()]
		public string Sammelnr { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Kehrkunde { get; set; }

		/// <summary>
		/// Vonzeit and Biszeit are short? columns that form a pair. The code gives no unit, so read
		/// them only as numbers.
		/// </summary>
		[DbProperty()]
		public short? Vonzeit { get; set; }

		[DbProperty()]
		public short? Biszeit { get; set; }

		[DbProperty()]
		public string Outlookid { get; set; }

		[DbProperty()]
		public string Objektart { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Peradresse { get; set; }

		[DbProperty()]
		public string Internebezeichnung { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Ktmail { get; set; }

		[DbProperty()]
		public int? Lastchangeid { get; set; }

		[DbProperty()]
		public string Stringfeld { get; set; }

		/// <summary>
		/// Letztekehrung is DateTime? here as well as in DiVwLeistung.
		/// </summary>
		[DbProperty()]
		public DateTime? Letztekehrung { get; set; }

		[DbProperty()]
		public int? Statusid { get; set; }

		/// <summary>
		/// Route, Route2 and Route3 form a parallel set of int? columns. Mitarbeiter, Mitarbeiter2
		/// and Mitarbeiter3 below follow the same pattern as strings, so a change to one slot
		/// usually has to be repeated in its siblings.
		/// </summary>
		[DbProperty()]
		public int? Route { get; set; }

		[DbProperty()]
		public int? Route2 { get; set; }

		[DbProperty()]
		public int? Route3 { get; set; }

		[DbProperty()]
		public string Mitarbeiter { get; set; }

		[DbProperty()]
		public string Mitarbeiter2 { get; set; }

		[DbProperty()]
		public string Mitarbeiter3 { get; set; }

		[DbProperty()]
		public int? Kennfarbe { get; set; }

		[DbProperty()]
		public short? Fbjahr { get; set; }

		[DbProperty()]
		public string Fbart { get; set; }

		[DbProperty()]
		public short? Fbintervall { get; set; }

		/// <summary>
		/// Gwz1 to Gwz3 are three int? slots with no further structure in this class.
		/// </summary>
		[DbProperty()]
		public int? Gwz1 { get; set; }

		[DbProperty()]
		public int? Gwz2 { get; set; }

		[DbProperty()]
		public int? Gwz3 { get; set; }

		[DbProperty()]
		public string Kehrbuchtext { get; set; }

		[DbProperty()]
		public string Arbeitsstatus { get; set; }

		[DbProperty()]
		public string Terminstatus { get; set; }

		[DbProperty()]
		public short? Terminfixierung { get; set; }

		[DbProperty()]
		public short? Kontrollekehrung { get; set; }

		[DbProperty()]
		public string Selektion { get; set; }

		/// <summary>
		/// Letztertermin1 through Letztertermin7 are seven nullable dates with identical shape,
		/// each mapped as its own column rather than as a collection.
		/// </summary>
		[DbProperty()]
		public DateTime? Letztertermin1 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin2 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin3 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin4 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin5 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin6 { get; set; }

		[DbProperty()]
		public DateTime? Letztertermin7 { get; set; }

		/// <summary>
		/// Oj_id keeps an underscore, unlike the other names here. Keep the name as it stands so it
		/// still matches its column.
		/// </summary>
		[DbProperty()]
		public int? Oj_id { get; set; }

		/// <summary>
		/// B01 to B15 are fifteen string slots with zero-padded two-digit suffixes. The float group
		/// Z01 to Z15 below uses the same suffixes, so slot numbers line up between the two groups.
		/// </summary>
		[DbProperty()]
		public string B01 { get; set; }

		[DbProperty()]
		public string B02 { get; set; }

		[DbProperty()]
		public string B03 { get; set; }

		[DbProperty()]
		public string B04 { get; set; }

		[DbProperty()]
		public string B05 { get; set; }

		[DbProperty()]
		public string B06 { get; set; }

		[DbProperty()]
		public string B07 { get; set; }

		[DbProperty()]
		public string B08 { get; set; }

		[DbProperty()]
		public string B09 { get; set; }

		[DbProperty()]
		public string B10 { get; set; }

		[DbProperty()]
		public string B11 { get; set; }

		[DbProperty()]
		public string B12 { get; set; }

		[DbProperty()]
		public string B13 { get; set; }

		[DbProperty()]
		public string B14 { get; set; }

		[DbProperty()]
		public string B15 { get; set; }

		/// <summary>
		/// Z01 to Z15 are float? values numbered like B01 to B15. Single precision limits how
		/// exactly each one is stored.
		/// </summary>
		[DbProperty()]
		public float? Z01 { get; set; }

		[DbProperty()]
		public float? Z02 { get; set; }

		[DbProperty()]
		public float? Z03 { get; set; }

		[DbProperty()]
		public float? Z04 { get; set; }

		[DbProperty()]
		public float? Z05 { get; set; }

		[DbProperty()]
		public float? Z06 { get; set; }

		[DbProperty()]
		public float? Z07 { get; set; }

		[DbProperty()]
		public float? Z08 { get; set; }

		[DbProperty()]
		public float? Z09 { get; set; }

		[DbProperty()]
		public float? Z10 { get; set; }

		[DbProperty()]
		public float? Z11 { get; set; }

		[DbProperty()]
		public float? Z12 { get; set; }

		[DbProperty()]
		public float? Z13 { get; set; }

		[DbProperty()]
		public float? Z14 { get; set; }

		[DbProperty()]
		public float? Z15 { get; set; }

		/// <summary>
		/// Frei1 to Frei15 are string slots whose suffixes are not zero-padded, unlike the B and Z
		/// groups. Names must stay exactly as written.
		/// </summary>
		[DbProperty()]
		public string Frei1 { get; set; }

		[DbProperty()]
		public string Frei2 { get; set; }

		[DbProperty()]
		public string Frei3 { get; set; }

		[DbProperty()]
		public string Frei4 { get; set; }

		[DbProperty()]
		public string Frei5 { get; set; }

		[DbProperty()]
		public string Frei6 { get; set; }

		[DbProperty()]
		public string Frei7 { get; set; }

		[DbProperty()]
		public string Frei8 { get; set; }

		[DbProperty()]
		public string Frei9 { get; set; }

		[DbProperty()]
		public string Frei10 { get; set; }

		[DbProperty()]
		public string Frei11 { get; set; }

		[DbProperty()]
		public string Frei12 { get; set; }

		[DbProperty()]
		public string Frei13 { get; set; }

		[DbProperty()]
		public string Frei14 { get; set; }

		[DbProperty()]
		public string Frei15 { get; set; }

		[DbProperty()]
		public string Subdir { get; set; }

		/// <summary>
		/// Subdircreated is a string, not a bool or a date, so whatever it records is kept as text.
		/// </summary>
		[DbProperty()]
		public string Subdircreated { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Kehrplanankunde { get; set; }

		[DbProperty()]
		public string Terminanmerkung { get; set; }

		[DbProperty()]
		public string Kehrplantext { get; set; }

		[DbProperty()]
		public short? Wunschtag { get; set; }

		[DbProperty()]
		public string Mitarbeiternotiz { get; set; }

		/// <summary>
		/// Tour1 to Tour6 are short? columns. Sort1 to Sort6 further down form a parallel group of
		/// six double? values.
		/// </summary>
		[DbProperty()]
		public short? Tour1 { get; set; }

		[DbProperty()]
		public short? Tour2 { get; set; }

		[DbProperty()]
		public short? Tour3 { get; set; }

		[DbProperty()]
		public short? Tour4 { get; set; }

		[DbProperty()]
		public short? Tour5 { get; set; }

		[DbProperty()]
		public short? Tour6 { get; set; }

		[DbProperty()]
		public string Kehrgang { get; set; }

		[DbProperty()]
		public string Tourfolge { get; set; }

		/// <summary>
		/// Sort1 to Sort6 use double?, which gives more precision than the float groups above.
		/// </summary>
		[DbProperty()]
		public double? Sort1 { get; set; }

		[DbProperty()]
		public double? Sort2 { get; set; }

		[DbProperty()]
		public double? Sort3 { get; set; }

		[DbProperty()]
		public double? Sort4 { get; set; }

		[DbProperty()]
		public double? Sort5 { get; set; }

		[DbProperty()]
		public double? Sort6 { get; set; }

		[DbProperty(DataBaseTypes.Smallint)]
		public bool Insketchchim { get; set; }

		/// <summary>
		/// Bearbeitungdatum is a DateTime? column separate from Bearbeitung declared near the top,
		/// and Bearbeitungkz follows it as a string.
		/// </summary>
		[DbProperty()]
		public DateTime? Bearbeitungdatum { get; set; }

		[DbProperty()]
		public string Bearbeitungkz { get; set; }

	}
}
