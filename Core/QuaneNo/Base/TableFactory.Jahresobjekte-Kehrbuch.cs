/*
 * Builds schema descriptions for the JAHRESOBJEKTE, KALENDER and Kehrbuch tables and wraps them
 * into TableDescription objects. Each schema is a DsTable whose RecordProperty entries give a
 * column name, an SQL type, a size and a W$ domain name, plus two optional boolean flags. The
 * GetTable methods place a DsTable in a TableDescription as its SqlGenerator with
 * AutoGenerateChangeSql set to true. The overloads that take a DbInfo route either the DsTable or
 * the finished description through TableFactoryLegacy.ConvertTable for that database. Calendar
 * data also has a variant with hand-written SELECT, INSERT, UPDATE and DELETE text and typed
 * parameters. Each method builds its objects with new on every call, and no static field holds
 * state between calls.
 */
using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		/// <summary>
		/// Jahresobjekte
		/// </summary>
		public static DsTable GetDsTableJahresobjekte()
		{
			// The size argument follows the SQL type: 4 for integer, 2 for smallint, 8 for
			// timestamp, 8 for the currency decimals, 4 for the SORT decimals, and the character
			// length for varchar and char. Blob sub_type 1 columns, which Firebird treats as text
			// blobs, use int.MaxValue as their size. No entry sets the fifth flag to true. Every
			// W$BOOL_F, W$BOOL_T, W$MONAT and W$ID column uses the four-argument form, while every
			// W$DATUM column passes false, true. Numbered groups such as FREI1 to FREI15, Z01 to
			// Z15, B01 to B15 and TOUR1 to TOUR6 share one type and domain per group, so an added
			// member should copy its siblings.
			return new DsTable("JAHRESOBJEKTE")
			{
				Properties =
					{
						new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR"),
						new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR"),
						new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR"),
						new RecordProperty("ID", "integer", 4, "W$ID"),
						new RecordProperty("OJ_ID", "integer", 4, "W$ID"),
						new RecordProperty("AID", "integer", 4, "W$ID"),
						new RecordProperty("BEWOHNER", "integer", 4, "W$ID"),
						new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID"),
						new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW"),
						new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F"),
						new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM"),
						new RecordProperty("MODUS", "smallint", 2, "W$MODUS"),
						new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true),
						new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true),
						new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true),
						new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true),
						new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T"),
						new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("FREITEXT", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("JAHRESTEXT", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("BAUJAHR", "integer", 4, "", false, true),
						new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true),
						new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true),
						new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T"),
						new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_F"),
						new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true),
						new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true),
						new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true),
						new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F"),
						new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true),
						new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F"),
						new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("VEREINBARUNG", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F"),
						new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F"),
						new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T"),
						new RecordProperty("JAHR", "smallint", 2, "W$JAHR"),
						new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR"),
						new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F"),
						new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T"),
						new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("GWZ1", "integer", 4, "W$GWZ1", false, true),
						new RecordProperty("GWZ2", "integer", 4, "W$GWZ2", false, true),
						new RecordProperty("GWZ3", "integer", 4, "W$GWZ3", false, true),
						new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("KEHRBUCHTEXT", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("VONMONAT", "smallint", 2, "W$MONAT"),
						new RecordProperty("ABRMONAT", "smallint", 2, "W$MONAT"),
						new RecordProperty("ABRMONATMAX", "smallint", 2, "W$MONAT"),
						new RecordProperty("OBJGEBMONAT", "smallint", 2, "W$MONAT"),
						new RecordProperty("TITELNAME", "varchar", 254, "", false, true),
						new RecordProperty("NAME1", "varchar", 40, "W$NAME"),
						new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true),
						new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("ADRESSEID", "integer", 4, "W$ID"),
						new RecordProperty("VORWAHL", "varchar", 20, "W$TEXT20", false, true),
						new RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true),
						new RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true),
						new RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true),
						new RecordProperty("WWW", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true),
						new RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true),
						new RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true),
						new RecordProperty("BLZ", "integer", 4, "W$BLZ_N", false, true),
						new RecordProperty("KTONR", "varchar", 15, "W$KTONR", false, true),
						new RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true),
						new RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true),
						new RecordProperty("STRASSE", "varchar", 40, "W$NAME"),
						new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("ADRESSE", "varchar", 255, "", false, true),
						new RecordProperty("GEBIET", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("ORTID", "integer", 4, "W$ID"),
						new RecordProperty("PLZ", "varchar", 6, "W$PLZ"),
						new RecordProperty("ORT", "varchar", 40, "W$NAME"),
						new RecordProperty("STAAT", "varchar", 3, "W$STAAT"),
						new RecordProperty("ORTGEMEINDENR", "integer", 4, "W$GEMEINDE", false, true),
						new RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true),
						new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true),
						new RecordProperty("FBART", "varchar", 1, "", false, true),
						new RecordProperty("FBINTERVALL", "smallint", 2, "W$FBINTERVALL"),
						new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true),
						new RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("ARBEITSSTATUS", "varchar", 12, "", false, true),
						new RecordProperty("TERMINSTATUS", "varchar", 7, "", false, true),
						new RecordProperty("TERMINFIXIERUNG", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("KONTROLLEKEHRUNG", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("SELEKTION", "varchar", 1024, "", false, true),
						new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("LASTCHANGED", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true),
						new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true),
						new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true),
						new RecordProperty("B01", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B02", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B03", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B04", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B05", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B06", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B07", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B08", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B09", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B10", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B11", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B12", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B13", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B14", "char", 1, "W$CHAR", false, true),
						new RecordProperty("B15", "char", 1, "W$CHAR", false, true),
						new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("BETRAG0", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("BETRAG1", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("BETRAG2", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("BETRAG3", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("BETRAG4", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("BETRAG5", "decimal", 8, "W$CURRENCY_N", false, true),
						new RecordProperty("ANZ0", "numeric", 4, "", false, true),
						new RecordProperty("ANZ1", "numeric", 4, "", false, true),
						new RecordProperty("ANZ2", "numeric", 4, "", false, true),
						new RecordProperty("ANZ3", "numeric", 4, "", false, true),
						new RecordProperty("ANZ4", "numeric", 4, "", false, true),
						new RecordProperty("ANZ5", "numeric", 4, "", false, true),
						new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true),
						new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true),
						new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F"),
						new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true),
						new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true),
						new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", int.MaxValue, "", false, true),
						new RecordProperty("TOUR1", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("TOUR2", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("TOUR3", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("TOUR4", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("TOUR5", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("TOUR6", "smallint", 2, "W$SHORTID_REF", false, true),
						new RecordProperty("KEHRGANG", "varchar", 12, "", false, true),
						new RecordProperty("TOURFOLGE", "varchar", 10, "W$KEHRBUCH", false, true),
						new RecordProperty("SORT1", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("SORT2", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("SORT3", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("SORT4", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("SORT5", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("SORT6", "decimal", 4, "W$SORT", false, true),
						new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F"),
						new RecordProperty("BEARBEITUNGDATUM", "timestamp", 8, "W$DATUM", false, true),
						new RecordProperty("BEARBEITUNGKZ", "char", 2, "W$KENNUNG", false, true)
					}
			};
		}
		#region Kalender
		#region Kalender
		/// <summary>
		/// Kalender
		/// </summary>
		public static TableDescription GetTableKalender(DbInfo dbVersion)
		{
			// Passes the freshly built KALENDER DsTable together with dbVersion to
			// TableFactoryLegacy.ConvertTable and stores the result as SqlGenerator. The column
			// definitions therefore reach this description only after that conversion. The
			// parameterless GetTableKalender skips this step and stores the DsTable unchanged. The
			// table name string "Kalender" must stay the same in every Kalender overload, because
			// they all describe the same table.
			return new TableDescription("Kalender")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKalender()),
				AutoGenerateChangeSql = true,
			};
		}
		#endregion

		/// <summary>
		/// Kalender
		/// </summary>
		public static TableDescription GetTableKalender()
		{
			// The SqlGenerator here is the unconverted DsTable from GetDsTableKalender. No
			// SqlSelect, SqlInsert, SqlUpdate or SqlDelete text is set, so unlike
			// GetTableKalenderFix() this description carries only the generator and the
			// AutoGenerateChangeSql flag. GetTableKalenderFix(DbInfo) builds on this overload, so
			// a change here also changes what that method converts.
			return new TableDescription("Kalender")
			{
				SqlGenerator = GetDsTableKalender(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Kalender
		/// </summary>
		public static TableDescription GetTableKalenderFix(DbInfo dbVersion)
		{
			// Converts the generator-based description from the parameterless GetTableKalender,
			// not the hand-written SQL description from GetTableKalenderFix(). Unlike
			// GetTableKalender(DbInfo), it hands ConvertTable a whole TableDescription rather than
			// a DsTable. It returns whatever ConvertTable produces, so its result depends entirely
			// on that call.
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableKalender());
		}

		/// <summary>
		/// Kalender
		/// </summary>
		public static TableDescription GetTableKalenderFix()
		{
			// The statements name each KALENDER column explicitly, so a column added to
			// GetDsTableKalender must also be added to the INSERT column list, the VALUES list,
			// the UPDATE SET list and Parameters. Otherwise inserts and updates would leave it
			// out, while SELECT * would still return it. The UPDATE assigns ID=@Id and also
			// matches on WHERE ID=@Id, so the key keeps its value. The parameter types mirror the
			// DsTable: integer becomes Int32, smallint becomes Int16, the plain blob DATEN becomes
			// Binary, and the char(1) columns become String with size 1. ParameterCreated is set
			// because the list is filled here.
			return new TableDescription("Kalender")
			{
				SqlSelect = @"SELECT  * 
							FROM KALENDER",
				SqlInsert = @"INSERT INTO KALENDER (
							ID, JAHR, DATEN, GESELLE, VERERBT, LASTCHANGEID)
							VALUES (
							@Id, @Jahr, @Daten, @Geselle, @Vererbt, @Lastchangeid)",
				SqlUpdate = @"UPDATE KALENDER SET
							ID=@Id, JAHR=@Jahr, DATEN=@Daten, GESELLE=@Geselle, VERERBT=@Vererbt, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KALENDER WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Jahr", DbType.Int16),
					new SqlParameterData("@Daten", DbType.Binary),
					new SqlParameterData("@Geselle", DbType.String, 1),
					new SqlParameterData("@Vererbt", DbType.String, 1),
					new SqlParameterData("@Lastchangeid", DbType.Int32)
				},
				ParameterCreated = true
			};
		}

		#endregion
		/// <summary>
		/// Kalender
		/// </summary>
		public static DsTable GetDsTableKalender()
		{
			// ID is the only property in this file given true as the fifth argument. DATEN is a
			// plain blob and not blob sub_type 1 like the text columns of JAHRESOBJEKTE, and
			// GetTableKalenderFix() binds it as DbType.Binary. The column names and their order
			// match the hand-written INSERT in GetTableKalenderFix(), so both must be edited
			// together. VERERBT uses the four-argument form with W$BOOL_T, while GESELLE and
			// LASTCHANGEID pass false, true.
			return new DsTable("KALENDER")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", true),
					new RecordProperty("JAHR", "smallint", 2, "W$JAHR"),
					new RecordProperty("DATEN", "blob", int.MaxValue, "", false, true),
					new RecordProperty("GESELLE", "char", 1, "W$GESELLE_N", false, true),
					new RecordProperty("VERERBT", "char", 1, "W$BOOL_T"),
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true)
				}
			};
		}
		#region Kehrbuch
		#region Kehrbuch
		/// <summary>
		/// Kehrbuch
		/// </summary>
		public static TableDescription GetTableKehrbuch(DbInfo dbVersion)
		{
			// Follows the same pattern as GetTableKalender(DbInfo). It converts the DsTable from
			// GetDsTableKehrbuch with dbVersion through TableFactoryLegacy.ConvertTable and stores
			// the result as SqlGenerator, with AutoGenerateChangeSql set to true.
			return new TableDescription("Kehrbuch")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKehrbuch()),
				AutoGenerateChangeSql = true,
			};
		}
		#endregion

		/// <summary>
		/// Kehrbuch
		/// </summary>
		public static TableDescription GetTableKehrbuch()
		{
			// Stores the unconverted DsTable from GetDsTableKehrbuch as SqlGenerator, and a fresh
			// one is built on each call. No explicit SQL text is set, so this description depends
			// only on the generator and the AutoGenerateChangeSql flag.
			// GetTableKehrbuchFix(DbInfo) wraps this overload.
			return new TableDescription("Kehrbuch")
			{
				SqlGenerator = GetDsTableKehrbuch(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Kehrbuch
		/// </summary>
		public static TableDescription GetTableKehrbuchFix(DbInfo dbVersion)
		{
			// Hands the whole description from the parameterless GetTableKehrbuch to ConvertTable,
			// in the same way GetTableKalenderFix(DbInfo) does for the calendar. It differs from
			// GetTableKehrbuch(DbInfo), which converts only the DsTable and then wraps it in a new
			// description.
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableKehrbuch());
		}
		#endregion
	}
}
