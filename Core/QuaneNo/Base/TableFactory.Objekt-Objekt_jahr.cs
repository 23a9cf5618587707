/*
 * Describes three database tables through static factory methods on the partial TableFactory
 * class: a full column schema for OBJEKT, a column schema plus a hand-written SQL description for
 * OBJEKTABRECHNUNG, and description wrappers for Objekt_jahr. Each column schema is a DsTable
 * holding one RecordProperty per column, with a name, SQL type, size, domain name and three
 * boolean flags. Callers get a TableDescription in one of three ways: with the DsTable itself as
 * its SqlGenerator, with a DsTable converted by TableFactoryLegacy.ConvertTable for a given
 * DbInfo, or, for OBJEKTABRECHNUNG, with fixed statement text and a prebuilt parameter list. The
 * methods keep no fields, so call order does not matter.
 */
using System;
using System.Data;
using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
		/// <summary>
		/// Builds the column schema of the OBJEKT table. Only NUMMER has the first flag set, just
		/// as in OBJEKTABRECHNUNG only OBJEKT and RECHNUNG have it, and those two are exactly the
		/// columns the hand-written UPDATE and DELETE filter on. The third flag is false on every
		/// column here. The numbered families (ROUTE2 and ROUTE3, MITARBEITER2 and MITARBEITER3,
		/// GWZ1 to GWZ3, LETZTERTERMIN1 to 7, B01 to B15, Z01 to Z15, FREI1 to FREI15, BESTELLUNG1
		/// to 4) are separate columns, so adding a slot means adding a RecordProperty.
		/// </summary>
		public static DsTable GetDsTableObjekt()
		{
			// Properties is filled by a collection initializer, which calls Add on the collection
			// the DsTable constructor already holds, so that constructor must create it or this
			// line throws. The size argument is the byte width for fixed types (integer 4,
			// smallint 2, timestamp and double precision 8) and the declared length for char and
			// varchar. The "blob sub_type 1" text columns carry 2147483647, which is int.MaxValue,
			// in place of a real width. Entry order is the column order of the schema.
			return new DsTable("OBJEKT")
			{
				Properties = 
				{
					new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", true, false, false), 
					new RecordProperty("ID", "integer", 4, "W$ID", false, false, false), 
					new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false), 
					new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false), 
					new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false), 
					new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false), 
					new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false), 
					new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false), 
					new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false), 
					new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false), 
					new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false), 
					new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false), 
					new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("FREITEXT", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false), 
					new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false), 
					new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false), 
					new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_T", false, false, false), 
					new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false), 
					new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("VEREINBARUNG", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false), 
					new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false), 
					new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false), 
					new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false), 
					new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("OUTLOOKID", "varchar", 255, "W$OUTLOOKID", false, true, false), 
					new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false), 
					new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false), 
					new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true, false), 
					new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true, false), 
					new RecordProperty("FBART", "varchar", 1, "", false, true, false), 
					new RecordProperty("FBINTERVALL", "smallint", 2, "W$FBINTERVALL", false, false, false), 
					new RecordProperty("GWZ1", "integer", 4, "W$GWZ1", false, true, false), 
					new RecordProperty("GWZ2", "integer", 4, "W$GWZ2", false, true, false), 
					new RecordProperty("GWZ3", "integer", 4, "W$GWZ3", false, true, false), 
					new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false), 
					new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false), 
					new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false), 
					new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true, false), 
					new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true, false), 
					new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("BEZIRKSKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false), 
					new RecordProperty("GWRCODE", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", 2147483647, "", false, true, false), 
					new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("AGWROBJNR", "varchar", 10, "", false, true, false), 
					new RecordProperty("AGWRSUBCODE", "varchar", 4, "", false, true, false), 
					new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F", false, false, false), 
					new RecordProperty("LATITUDE", "double precision", 8, "", false, true, false), 
					new RecordProperty("LONGITUDE", "double precision", 8, "", false, true, false), 
					new RecordProperty("BEARBEITUNGDATUM", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("BEARBEITUNGKZ", "char", 2, "W$KENNUNG", false, true, false)
				}
			};
		}

		/// <summary>
		/// Description of OBJEKTABRECHNUNG for a given database. A new schema from
		/// GetDsTableObjektabrechnung is passed with dbVersion to TableFactoryLegacy.ConvertTable,
		/// and the result becomes the SqlGenerator. The description is named "Objektabrechnung",
		/// while the DsTable and the SQL text use the upper-case OBJEKTABRECHNUNG.
		/// </summary>
		public static TableDescription GetTableObjektabrechnung(DbInfo dbVersion)
		{
			// Each call builds its own DsTable before converting it, so two descriptions made here
			// never work on the same schema object.
			return new TableDescription("Objektabrechnung")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableObjektabrechnung()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Variant without a DbInfo. The raw DsTable itself is the SqlGenerator, and no conversion
		/// takes place. It has the same name and AutoGenerateChangeSql setting as the dbVersion
		/// overload, so the two differ only in whether ConvertTable runs.
		/// </summary>
		public static TableDescription GetTableObjektabrechnung()
		{
			return new TableDescription("Objektabrechnung")
			{
				SqlGenerator = GetDsTableObjektabrechnung(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts a whole TableDescription rather than a DsTable, using the ConvertTable overload
		/// that takes and returns a TableDescription. The input is the parameterless
		/// GetTableObjektabrechnung, whose SqlGenerator is the DsTable, not the hand-written
		/// statements of the parameterless GetTableObjektabrechnungFix. Whatever ConvertTable
		/// returns is handed back unchanged.
		/// </summary>
		public static TableDescription GetTableObjektabrechnungFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableObjektabrechnung());
		}

		/// <summary>
		/// Describes OBJEKTABRECHNUNG with fixed SQL text instead of a generator. The statements,
		/// the parameter list and the DsTable columns are kept in step only by hand. Each of the 24
		/// columns appears once in the INSERT column list, once in the VALUES list, once in the
		/// UPDATE SET list and once in Parameters, all in the same order as
		/// GetDsTableObjektabrechnung. Adding or renaming a column means editing all four places
		/// and the DsTable.
		/// </summary>
		public static TableDescription GetTableObjektabrechnungFix()
		{
			// UPDATE and DELETE find the row by OBJEKT and RECHNUNG. The SET list writes those two
			// as well, but from the same parameters used in WHERE, so a row keeps its key: with
			// @Objekt "A1" and @Rechnung 7 only that row changes, and it stays at A1/7. An UPDATE
			// or DELETE for a key pair with no row affects nothing. Parameter types follow the
			// column types: varchar maps to String of the same length, integer to Int32, smallint
			// HNR to Int16, timestamp to DateTime, and BETRAG and UST go as Double. The embedded
			// carriage returns and tabs only lay out the SQL text.
			return new TableDescription("Objektabrechnung")
			{
				SqlSelect = "SELECT  * \r\n\t\t\t\t\t\t\tFROM OBJEKTABRECHNUNG",
				SqlInsert = "INSERT INTO OBJEKTABRECHNUNG (\r\n\t\t\t\t\t\t\tOBJEKT, RECHNUNG, BETRAG, UST, ARBEITSGRUPPE, ANREDE, TITEL, VORNAME, NAME1, NAME2, NAME3, STRASSE, HNR, HNRTXT, PLZ, ORT, STAAT, LASTCHANGEID, ID, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Objekt, @Rechnung, @Betrag, @Ust, @Arbeitsgruppe, @Anrede, @Titel, @Vorname, @Name1, @Name2, @Name3, @Strasse, @Hnr, @Hnrtxt, @Plz, @Ort, @Staat, @Lastchangeid, @Id, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4)",
				SqlUpdate = "UPDATE OBJEKTABRECHNUNG SET\r\n\t\t\t\t\t\t\tOBJEKT=@Objekt, RECHNUNG=@Rechnung, BETRAG=@Betrag, UST=@Ust, ARBEITSGRUPPE=@Arbeitsgruppe, ANREDE=@Anrede, TITEL=@Titel, VORNAME=@Vorname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, LASTCHANGEID=@Lastchangeid, ID=@Id, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4\r\n\t\t\t\t\t\t\tWHERE OBJEKT=@Objekt AND RECHNUNG=@Rechnung",
				SqlDelete = "DELETE FROM OBJEKTABRECHNUNG WHERE OBJEKT=@Objekt AND RECHNUNG=@Rechnung",
				AutoGenerateChangeSql = true,
				Parameters = 
				{
					new SqlParameterData("@Objekt", DbType.String, 10), 
					new SqlParameterData("@Rechnung", DbType.Int32), 
					new SqlParameterData("@Betrag", DbType.Double), 
					new SqlParameterData("@Ust", DbType.Double), 
					new SqlParameterData("@Arbeitsgruppe", DbType.String, 10), 
					new SqlParameterData("@Anrede", DbType.String, 255), 
					new SqlParameterData("@Titel", DbType.String, 40), 
					new SqlParameterData("@Vorname", DbType.String, 40), 
					new SqlParameterData("@Name1", DbType.String, 40), 
					new SqlParameterData("@Name2", DbType.String, 80), 
					new SqlParameterData("@Name3", DbType.String, 255), 
					new SqlParameterData("@Strasse", DbType.String, 255), 
					new SqlParameterData("@Hnr", DbType.Int16), 
					new SqlParameterData("@Hnrtxt", DbType.String, 40), 
					new SqlParameterData("@Plz", DbType.String, 6), 
					new SqlParameterData("@Ort", DbType.String, 40), 
					new SqlParameterData("@Staat", DbType.String, 3), 
					new SqlParameterData("@Lastchangeid", DbType.Int32), 
					new SqlParameterData("@Id", DbType.Int32), 
					new SqlParameterData("@Bestelldatum", DbType.DateTime), 
					new SqlParameterData("@Bestellung1", DbType.String, 255), 
					new SqlParameterData("@Bestellung2", DbType.String, 255), 
					new SqlParameterData("@Bestellung3", DbType.String, 255), 
					new SqlParameterData("@Bestellung4", DbType.String, 255)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Column schema of OBJEKTABRECHNUNG. The pair OBJEKT and RECHNUNG carries the first flag.
		/// OBJEKT has the same varchar(10) type and W$OBJNR domain as NUMMER in OBJEKT. The second
		/// flag is false only on OBJEKT, RECHNUNG, BETRAG, UST, STAAT and ID. The third flag is
		/// false on every column.
		/// </summary>
		public static DsTable GetDsTableObjektabrechnung()
		{
			// The varchar widths here match the lengths given to the SqlParameterData entries in
			// GetTableObjektabrechnungFix, for example 10 for OBJEKT, 80 for NAME2, 6 for PLZ and
			// 3 for STAAT. A width changed here must be changed there too, or the generated path
			// and the hand-written path will size the values differently.
			return new DsTable("OBJEKTABRECHNUNG")
			{
				Properties = 
				{
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", true, false, false), 
					new RecordProperty("RECHNUNG", "integer", 4, "W$ID", true, false, false), 
					new RecordProperty("BETRAG", "decimal", 8, "", false, false, false), 
					new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false), 
					new RecordProperty("ARBEITSGRUPPE", "varchar", 10, "W$SHORTNAME_N", false, true, false), 
					new RecordProperty("ANREDE", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("NAME1", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false), 
					new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("STRASSE", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false), 
					new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("PLZ", "varchar", 6, "", false, true, false), 
					new RecordProperty("ORT", "varchar", 40, "W$TEXT40", false, true, false), 
					new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false), 
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false), 
					new RecordProperty("ID", "integer", 4, "W$INTEGER", false, false, false), 
					new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false), 
					new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false), 
					new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false)
				}
			};
		}

		/// <summary>
		/// Description of Objekt_jahr for a given database. It follows the same pattern as
		/// GetTableObjektabrechnung(DbInfo): a new schema from GetDsTableObjekt_jahr is converted
		/// with dbVersion by TableFactoryLegacy.ConvertTable, and the result becomes the
		/// SqlGenerator.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr(DbInfo dbVersion)
		{
			return new TableDescription("Objekt_jahr")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableObjekt_jahr()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Variant without a DbInfo. The unconverted DsTable from GetDsTableObjekt_jahr serves
		/// directly as the generator.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr()
		{
			return new TableDescription("Objekt_jahr")
			{
				SqlGenerator = GetDsTableObjekt_jahr(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Same shape as GetTableObjektabrechnungFix(DbInfo): the input is the DsTable-backed
		/// description from the parameterless GetTableObjekt_jahr, and the ConvertTable result is
		/// returned as it is.
		/// </summary>
		public static TableDescription GetTableObjekt_jahrFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableObjekt_jahr());
		}
	}
}
