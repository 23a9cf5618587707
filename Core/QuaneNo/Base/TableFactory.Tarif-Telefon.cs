/*
 * Builds table metadata for the TARIF, TARIFPREIS and TELEFON tables as static members of the
 * partial TableFactory class. The metadata takes two shapes. A TableDescription can carry
 * hand-written SELECT, INSERT, UPDATE and DELETE text along with typed parameter definitions. A
 * DsTable lists each column as a RecordProperty with its SQL type, size and W$ domain name. The
 * non-Fix TableDescription builders hand a DsTable to SqlGenerator, either directly or after
 * TableFactoryLegacy.ConvertTable adapts it to a given DbInfo. No static fields are kept here, so
 * these builders can be called in any order.
 */
using MeldaVex.DBConnection;
using System.Data;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base;

public partial class TableFactory
{
	#region TARIF

	public static TableDescription GetTableTarifFix()
	{
		// Parameters and the Properties lists below use collection-initializer syntax, which calls
		// Add on the collection the constructor already created instead of assigning a new one, so
		// that collection must be non-null after construction. Parameter types follow the column
		// types in GetDsTableTarif: smallint maps to Int16, integer to Int32, numeric of size 4 to
		// Single and decimal of size 8 to Double. String sizes copy the column length, for example
		// @Tarifnr with 20 for varchar(20) TARIFNR, and the text blobs TEXT and TEXTINTERN get
		// @Text and @Textintern with no length at all.
		var desc = new TableDescription("Tarif")
		{
			SqlSelect = @"SELECT  * 
							FROM TARIF",
			SqlInsert = @"INSERT INTO TARIF (
							TARIFNR, NAME2, FIRMA, MITARBEITER, KEHRBUCHDRUCK, KEHRLISTENDRUCK, RECHDRUCK, HAUPTZEIT, NEBENZEIT, VERWENDEMINDEST, JAHRESMODUS, KEHRSCHEMA, ALIQUOT, QUITTIERUNG, VONRECHTS, EINHEITHL, EINHEITNL, NAME, ROUTE, TERMINEVERGEBEN, NAMEKEHRBUCH, KATEGORIE, GRUNDGESCHOSSE, NAMERECH, EXTRA, AKTIVIERT, GRUPPENTEXT, FILTERNR, TARIFTYP, KONTONAME, ARTIKELMATCHCODE, LIEFERID, EKPREIS, EKNEBENPREIS, BESTELLMENGE, LAGERMENGE, LAGERBAR, LAGERORT, ZUSCHLAG, STATUSID, SONDERZEIT, SCHMUTZARBEIT, FUERLEISTUNG, EAN, PALMENGE, RABGRUPPE, GEWICHT, TEXT, TEXTINTERN, ORGTXT1, ORGTXT2, ORGTXT3, ARTTXT1, ARTTXT2, ARTTXT3, LASTCHANGEID, BRENNSTOFF, FUERMOBILE, ID, ROUTENINDEX, RABATTID, MOBILEPFLICHT, VERBUNDTARIF, TERMINTYP, RECHTEXTTYP, FORMULAR, KATART, SORTIERUNG)
							VALUES (
							@Tarifnr, @Name2, @Firma, @Mitarbeiter, @Kehrbuchdruck, @Kehrlistendruck, @Rechdruck, @Hauptzeit, @Nebenzeit, @Verwendemindest, @Jahresmodus, @Kehrschema, @Aliquot, @Quittierung, @Vonrechts, @Einheithl, @Einheitnl, @Name, @Route, @Terminevergeben, @Namekehrbuch, @Kategorie, @Grundgeschosse, @Namerech, @Extra, @Aktiviert, @Gruppentext, @Filternr, @Tariftyp, @Kontoname, @Artikelmatchcode, @Lieferid, @Ekpreis, @Eknebenpreis, @Bestellmenge, @Lagermenge, @Lagerbar, @Lagerort, @Zuschlag, @Statusid, @Sonderzeit, @Schmutzarbeit, @Fuerleistung, @Ean, @Palmenge, @Rabgruppe, @Gewicht, @Text, @Textintern, @Orgtxt1, @Orgtxt2, @Orgtxt3, @Arttxt1, @Arttxt2, @Arttxt3, @Lastchangeid, @Brennstoff, @Fuermobile, @Id, @Routenindex, @Rabattid, @Mobilepflicht, @Verbundtarif, @Termintyp, @Rechtexttyp, @Formular, @Katart, @Sortierung)",
			SqlUpdate = @"UPDATE TARIF SET
							TARIFNR=@Tarifnr, NAME2=@Name2, FIRMA=@Firma, MITARBEITER=@Mitarbeiter, KEHRBUCHDRUCK=@Kehrbuchdruck, KEHRLISTENDRUCK=@Kehrlistendruck, RECHDRUCK=@Rechdruck, HAUPTZEIT=@Hauptzeit, NEBENZEIT=@Nebenzeit, VERWENDEMINDEST=@Verwendemindest, JAHRESMODUS=@Jahresmodus, KEHRSCHEMA=@Kehrschema, ALIQUOT=@Aliquot, QUITTIERUNG=@Quittierung, VONRECHTS=@Vonrechts, EINHEITHL=@Einheithl, EINHEITNL=@Einheitnl, NAME=@Name, ROUTE=@Route, TERMINEVERGEBEN=@Terminevergeben, NAMEKEHRBUCH=@Namekehrbuch, KATEGORIE=@Kategorie, GRUNDGESCHOSSE=@Grundgeschosse, NAMERECH=@Namerech, EXTRA=@Extra, AKTIVIERT=@Aktiviert, GRUPPENTEXT=@Gruppentext, FILTERNR=@Filternr, TARIFTYP=@Tariftyp, KONTONAME=@Kontoname, ARTIKELMATCHCODE=@Artikelmatchcode, LIEFERID=@Lieferid, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, BESTELLMENGE=@Bestellmenge, LAGERMENGE=@Lagermenge, LAGERBAR=@Lagerbar, LAGERORT=@Lagerort, ZUSCHLAG=@Zuschlag, STATUSID=@Statusid, SONDERZEIT=@Sonderzeit, SCHMUTZARBEIT=@Schmutzarbeit, FUERLEISTUNG=@Fuerleistung, EAN=@Ean, PALMENGE=@Palmenge, RABGRUPPE=@Rabgruppe, GEWICHT=@Gewicht, TEXT=@Text, TEXTINTERN=@Textintern, ORGTXT1=@Orgtxt1, ORGTXT2=@Orgtxt2, ORGTXT3=@Orgtxt3, ARTTXT1=@Arttxt1, ARTTXT2=@Arttxt2, ARTTXT3=@Arttxt3, LASTCHANGEID=@Lastchangeid, BRENNSTOFF=@Brennstoff, FUERMOBILE=@Fuermobile, ID=@Id, ROUTENINDEX=@Routenindex, RABATTID=@Rabattid, MOBILEPFLICHT=@Mobilepflicht, VERBUNDTARIF=@Verbundtarif, TERMINTYP=@Termintyp, RECHTEXTTYP=@Rechtexttyp, FORMULAR=@Formular, KATART=@Katart, SORTIERUNG=@Sortierung
							WHERE TARIFNR=@Tarifnr",
			SqlDelete = @"DELETE FROM TARIF WHERE TARIFNR=@Tarifnr",
			AutoGenerateChangeSql = true,
			Parameters = {
				new SqlParameterData("@Tarifnr", DbType.String, 20),
				new SqlParameterData("@Name2", DbType.String, 80),
				new SqlParameterData("@Firma", DbType.Int16),
				new SqlParameterData("@Mitarbeiter", DbType.String, 1),
				new SqlParameterData("@Kehrbuchdruck", DbType.String, 1),
				new SqlParameterData("@Kehrlistendruck", DbType.String, 1),
				new SqlParameterData("@Rechdruck", DbType.String, 1),
				new SqlParameterData("@Hauptzeit", DbType.Single),
				new SqlParameterData("@Nebenzeit", DbType.Single),
				new SqlParameterData("@Verwendemindest", DbType.String, 1),
				new SqlParameterData("@Jahresmodus", DbType.Int16),
				new SqlParameterData("@Kehrschema", DbType.String, 12),
				new SqlParameterData("@Aliquot", DbType.String, 1),
				new SqlParameterData("@Quittierung", DbType.String, 1),
				new SqlParameterData("@Vonrechts", DbType.String, 1),
				new SqlParameterData("@Einheithl", DbType.String, 10),
				new SqlParameterData("@Einheitnl", DbType.String, 10),
				new SqlParameterData("@Name", DbType.String, 80),
				new SqlParameterData("@Route", DbType.Int32),
				new SqlParameterData("@Terminevergeben", DbType.String, 1),
				new SqlParameterData("@Namekehrbuch", DbType.String, 80),
				new SqlParameterData("@Kategorie", DbType.String, 255),
				new SqlParameterData("@Grundgeschosse", DbType.Int16),
				new SqlParameterData("@Namerech", DbType.String, 80),
				new SqlParameterData("@Sorttarif", DbType.String, 0),
				new SqlParameterData("@Extra", DbType.String, 1),
				new SqlParameterData("@Aktiviert", DbType.String, 1),
				new SqlParameterData("@Gruppentext", DbType.String, 255),
				new SqlParameterData("@Filternr", DbType.Int16),
				new SqlParameterData("@Tariftyp", DbType.Int16),
				new SqlParameterData("@Kontoname", DbType.Int32),
				new SqlParameterData("@Artikelmatchcode", DbType.String, 40),
				new SqlParameterData("@Lieferid", DbType.Int32),
				new SqlParameterData("@Ekpreis", DbType.Double),
				new SqlParameterData("@Eknebenpreis", DbType.Double),
				new SqlParameterData("@Bestellmenge", DbType.Int16),
				new SqlParameterData("@Lagermenge", DbType.Int16),
				new SqlParameterData("@Lagerbar", DbType.String, 1),
				new SqlParameterData("@Lagerort", DbType.String, 255),
				new SqlParameterData("@Zuschlag", DbType.Single),
				new SqlParameterData("@Statusid", DbType.Int32),
				new SqlParameterData("@Sonderzeit", DbType.Single),
				new SqlParameterData("@Schmutzarbeit", DbType.Single),
				new SqlParameterData("@Fuerleistung", DbType.String, 1),
				new SqlParameterData("@Ean", DbType.String, 40),
				new SqlParameterData("@Palmenge", DbType.Int16),
				new SqlParameterData("@Rabgruppe", DbType.Int16),
				new SqlParameterData("@Gewicht", DbType.Single),
				new SqlParameterData("@Text", DbType.String),
				new SqlParameterData("@Textintern", DbType.String),
				new SqlParameterData("@Orgtxt1", DbType.String, 255),
				new SqlParameterData("@Orgtxt2", DbType.String, 255),
				new SqlParameterData("@Orgtxt3", DbType.String, 255),
				new SqlParameterData("@Arttxt1", DbType.String, 255),
				new SqlParameterData("@Arttxt2", DbType.String, 255),
				new SqlParameterData("@Arttxt3", DbType.String, 255),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Brennstoff", DbType.String, 2),
				new SqlParameterData("@Fuermobile", DbType.String, 1),
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Routenindex", DbType.String, 1),
				new SqlParameterData("@Rabattid", DbType.Int32),
				new SqlParameterData("@Mobilepflicht", DbType.String, 1),
				new SqlParameterData("@Verbundtarif", DbType.String, 20),
				new SqlParameterData("@Termintyp", DbType.Int16),
				new SqlParameterData("@Rechtexttyp", DbType.Int16),
				new SqlParameterData("@Formular", DbType.String, 255),
				new SqlParameterData("@Katart", DbType.Int16),
				new SqlParameterData("@Sortierung", DbType.Int16),
			},
			ParameterCreated = true
		};
		return desc;
	}

	/// <summary>
	/// Describes TARIF column by column for SQL generated from metadata. Each RecordProperty takes
	/// the column name, SQL type, size, a W$ domain name and three flags. TARIFNR is the only entry
	/// whose first flag is true, matching the key that GetTableTarifFix uses in its WHERE clauses,
	/// just as ID is in GetDsTableTarifpreis. Numeric sizes equal the type's width in bytes (2 for
	/// smallint, 4 for integer and numeric, 8 for decimal), string sizes are character lengths, and
	/// the text blobs use int.MaxValue, the largest value the size argument can hold.
	/// </summary>
	public static DsTable GetDsTableTarif()
	{
		// The DsTable takes the uppercase table name, while the TableDescription builders use
		// "Tarif". Apart from SORTTARIF, which neither statement in GetTableTarifFix names,
		// columns appear in the same order as that INSERT list, so keep the two in step when
		// adding or moving a column.
		var desc = new DsTable("TARIF")
		{
			Properties =
			{
				new RecordProperty("TARIFNR",            "varchar",       20,             "W$TARNR",          true,  false, false),
				new RecordProperty("NAME2",              "varchar",       80,             "W$TEXT80",         false, true,  false),
				new RecordProperty("FIRMA",              "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("MITARBEITER",        "char",          1,              "W$GESELLE_N",      false, true,  false),
				new RecordProperty("KEHRBUCHDRUCK",      "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("KEHRLISTENDRUCK",    "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("RECHDRUCK",          "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("HAUPTZEIT",          "numeric",       4,              "W$KOMMA",          false, true,  false),
				new RecordProperty("NEBENZEIT",          "numeric",       4,              "W$KOMMA",          false, true,  false),
				new RecordProperty("VERWENDEMINDEST",    "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("JAHRESMODUS",        "smallint",      2,              "W$JAHRESMODUS",    false, false, false),
				new RecordProperty("KEHRSCHEMA",         "char",          12,             "W$KEHRSCHEMA",     false, false, false),
				new RecordProperty("ALIQUOT",            "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("QUITTIERUNG",        "char",          1,              "W$BOOL_F",         false, false, false),
				new RecordProperty("VONRECHTS",          "char",          1,              "W$BOOL_F",         false, false, false),
				new RecordProperty("EINHEITHL",          "varchar",       10,             "W$EINHEIT",        false, true,  false),
				new RecordProperty("EINHEITNL",          "varchar",       10,             "W$EINHEIT",        false, true,  false),
				new RecordProperty("NAME",               "varchar",       80,             "W$TEXT80",         false, true,  false),
				new RecordProperty("ROUTE",              "integer",       4,              "W$REFID",          false, true,  false),
				new RecordProperty("TERMINEVERGEBEN",    "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("NAMEKEHRBUCH",       "varchar",       80,             "W$TEXT80",         false, true,  false),
				new RecordProperty("KATEGORIE",          "varchar",       255,            "W$EINGABE",        false, true,  false),
				new RecordProperty("GRUNDGESCHOSSE",     "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("NAMERECH",           "varchar",       80,             "W$TEXT80",         false, true,  false),
				new RecordProperty("SORTTARIF",          "char",          0,              "",                 false, true,  true),
				new RecordProperty("EXTRA",              "char",          1,              "W$BOOLX",          false, true,  false),
				new RecordProperty("AKTIVIERT",          "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("GRUPPENTEXT",        "varchar",       255,            "W$EINGABE",        false, true,  false),
				new RecordProperty("FILTERNR",           "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("TARIFTYP",           "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("KONTONAME",          "integer",       4,              "W$ID",             false, false, false),
				new RecordProperty("ARTIKELMATCHCODE",   "varchar",       40,             "W$NAME",           false, false, false),
				new RecordProperty("LIEFERID",           "integer",       4,              "W$REFID",          false, true,  false),
				new RecordProperty("EKPREIS",            "decimal",       8,              "W$CURRENCY",       false, false, false),
				new RecordProperty("EKNEBENPREIS",       "decimal",       8,              "W$CURRENCY",       false, false, false),
				new RecordProperty("BESTELLMENGE",       "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("LAGERMENGE",         "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("LAGERBAR",           "char",          1,              "W$BOOL_F",         false, false, false),
				new RecordProperty("LAGERORT",           "varchar",       255,            "W$EINGABE",        false, true,  false),
				new RecordProperty("ZUSCHLAG",           "numeric",       4,              "W$PROZENT",        false, false, false),
				new RecordProperty("STATUSID",           "integer",       4,              "W$REFID",          false, true,  false),
				new RecordProperty("SONDERZEIT",         "numeric",       4,              "W$KOMMA",          false, true,  false),
				new RecordProperty("SCHMUTZARBEIT",      "numeric",       4,              "W$PROZENT",        false, false, false),
				new RecordProperty("FUERLEISTUNG",       "char",          1,              "W$BOOL_T",         false, false, false),
				new RecordProperty("EAN",                "varchar",       40,             "W$TEXT40",         false, true,  false),
				new RecordProperty("PALMENGE",           "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("RABGRUPPE",          "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("GEWICHT",            "numeric",       4,              "W$KOMMA",          false, true,  false),
				new RecordProperty("TEXT",               "blob sub_type 1", int.MaxValue, "",              false, true,  false),
				new RecordProperty("TEXTINTERN",         "blob sub_type 1", int.MaxValue, "",              false, true,  false),
				new RecordProperty("ORGTXT1",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("ORGTXT2",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("ORGTXT3",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("ARTTXT1",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("ARTTXT2",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("ARTTXT3",            "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("LASTCHANGEID",       "integer",       4,              "W$REFID",          false, true,  false),
				new RecordProperty("BRENNSTOFF",         "varchar",       2,              "",                 false, true,  false),
				new RecordProperty("FUERMOBILE",         "char",          1,              "W$BOOL_F",         false, false, false),
				new RecordProperty("ID",                 "integer",       4,              "W$INTEGER",        false, false, false),
				new RecordProperty("ROUTENINDEX",        "char",          1,              "W$ROUTENINDEX",    false, true,  false),
				new RecordProperty("RABATTID",           "integer",       4,              "W$REFID",          false, true,  false),
				new RecordProperty("MOBILEPFLICHT",      "char",          1,              "W$BOOLCHAR",       false, false, false),
				new RecordProperty("VERBUNDTARIF",       "varchar",       20,             "W$TARNR_N",        false, true,  false),
				new RecordProperty("TERMINTYP",          "smallint",      2,              "",                 false, true,  false),
				new RecordProperty("RECHTEXTTYP",        "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("FORMULAR",           "varchar",       255,            "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("KATART",             "smallint",      2,              "",                 false, true,  false),
				new RecordProperty("SORTIERUNG",         "smallint",      2,              "W$SHORTNUM_N",     false, true,  false),
			}
		};
		return desc;
	}
	#endregion

	#region TARIFPREIS

	/// <summary>
	/// Builds the TARIFPREIS description from metadata for a specific database. The DsTable from
	/// GetDsTableTarifpreis is first passed through TableFactoryLegacy.ConvertTable with dbVersion,
	/// and the result becomes the SqlGenerator, so no statement text is written out here. The
	/// parameterless overload below skips this conversion.
	/// </summary>
	public static TableDescription GetTableTarifpreis(DbInfo dbVersion)
		=> new("Tarifpreis")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTarifpreis()),
			AutoGenerateChangeSql = true
		};

	/// <summary>
	/// Same as the DbInfo overload, but assigns the DsTable to SqlGenerator exactly as
	/// GetDsTableTarifpreis returns it, with no TableFactoryLegacy conversion.
	/// </summary>
	public static TableDescription GetTableTarifpreis()
		=> new("Tarifpreis")
		{
			SqlGenerator = GetDsTableTarifpreis(),
			AutoGenerateChangeSql = true
		};

	/// <summary>
	/// Converts the metadata-driven description from GetTableTarifpreis, not the hand-written one
	/// from GetTableTarifpreisFix. It goes through the TableFactoryLegacy.ConvertTable overload
	/// that takes a whole TableDescription rather than a DsTable.
	/// </summary>
	public static TableDescription GetTableTarifpreisFix(DbInfo dbVersion)
		=> TableFactoryLegacy.ConvertTable(dbVersion, GetTableTarifpreis());

	public static TableDescription GetTableTarifpreisFix()
	{
		// Type mapping mirrors GetDsTableTarifpreis. The decimal(8) columns HAUPTBETRAG through
		// OBJEKTBETRAG and PREIS1 through PREIS4 go as Double, EINZELZUSCHLAG, a numeric(4), goes
		// as Single, and the timestamp DATUM goes as DateTime. String lengths equal the column
		// lengths, for example @Name with 40 for varchar(40) NAME and @Tarif with 20 for
		// varchar(20) TARIF.
		var desc = new TableDescription("Tarifpreis")
		{
			SqlSelect = @"SELECT  * 
							FROM TARIFPREIS",
			SqlInsert = @"INSERT INTO TARIFPREIS (
							TARIF, PREISKLASSE, DATUM, HAUPTBETRAG, NEBENBETRAG, MINDESTBETRAG, ZUSATZBETRAG, OBJEKTBETRAG, PREIS1, PREIS2, PREIS3, EINZELZUSCHLAG, TARIFTYP, GRUNDGESCHOSSE, SORTNR, NAME, GESETZESTEXT, GESETZESZUSATZ, LASTCHANGEID, ID, PREIS4)
							VALUES (
							@Tarif, @Preisklasse, @Datum, @Hauptbetrag, @Nebenbetrag, @Mindestbetrag, @Zusatzbetrag, @Objektbetrag, @Preis1, @Preis2, @Preis3, @Einzelzuschlag, @Tariftyp, @Grundgeschosse, @Sortnr, @Name, @Gesetzestext, @Gesetzeszusatz, @Lastchangeid, @Id, @Preis4)",
			SqlUpdate = @"UPDATE TARIFPREIS SET
							TARIF=@Tarif, PREISKLASSE=@Preisklasse, DATUM=@Datum, HAUPTBETRAG=@Hauptbetrag, NEBENBETRAG=@Nebenbetrag, MINDESTBETRAG=@Mindestbetrag, ZUSATZBETRAG=@Zusatzbetrag, OBJEKTBETRAG=@Objektbetrag, PREIS1=@Preis1, PREIS2=@Preis2, PREIS3=@Preis3, EINZELZUSCHLAG=@Einzelzuschlag, TARIFTYP=@Tariftyp, GRUNDGESCHOSSE=@Grundgeschosse, SORTNR=@Sortnr, NAME=@Name, GESETZESTEXT=@Gesetzestext, GESETZESZUSATZ=@Gesetzeszusatz, LASTCHANGEID=@Lastchangeid, ID=@Id, PREIS4=@Preis4
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM TARIFPREIS WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters = {
				new SqlParameterData("@Tarif", DbType.String, 20),
				new SqlParameterData("@Preisklasse", DbType.Int16),
				new SqlParameterData("@Datum", DbType.DateTime),
				new SqlParameterData("@Hauptbetrag", DbType.Double),
				new SqlParameterData("@Nebenbetrag", DbType.Double),
				new SqlParameterData("@Mindestbetrag", DbType.Double),
				new SqlParameterData("@Zusatzbetrag", DbType.Double),
				new SqlParameterData("@Objektbetrag", DbType.Double),
				new SqlParameterData("@Preis1", DbType.Double),
				new SqlParameterData("@Preis2", DbType.Double),
				new SqlParameterData("@Preis3", DbType.Double),
				new SqlParameterData("@Einzelzuschlag", DbType.Single),
				new SqlParameterData("@Tariftyp", DbType.Int16),
				new SqlParameterData("@Grundgeschosse", DbType.Int16),
				new SqlParameterData("@Sortnr", DbType.Int16),
				new SqlParameterData("@Name", DbType.String, 40),
				new SqlParameterData("@Gesetzestext", DbType.String, 255),
				new SqlParameterData("@Gesetzeszusatz", DbType.String, 255),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Preis4", DbType.Double),
			},
			ParameterCreated = true
		};
		return desc;
	}

	public static DsTable GetDsTableTarifpreis()
	{
		// A new DsTable with new RecordProperty objects is created on every call, so descriptions
		// built from separate calls never share a column list, and changing one does not affect
		// another.
		var desc = new DsTable("TARIFPREIS")
		{
			Properties =
			{
				new RecordProperty("TARIF",              "varchar",  20,  "W$TARNR",          false, false, false),
				new RecordProperty("PREISKLASSE",        "smallint", 2,   "W$SHORTID",        false, false, false),
				new RecordProperty("DATUM",              "timestamp",8,   "W$DATUM_NOW",      false, false, false),
				new RecordProperty("HAUPTBETRAG",        "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("NEBENBETRAG",        "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("MINDESTBETRAG",      "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("ZUSATZBETRAG",       "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("OBJEKTBETRAG",       "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("PREIS1",             "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("PREIS2",             "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("PREIS3",             "decimal",  8,   "W$CURRENCY",       false, false, false),
				new RecordProperty("EINZELZUSCHLAG",     "numeric",  4,   "W$PROZENT",        false, false, false),
				new RecordProperty("TARIFTYP",           "smallint", 2,   "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("GRUNDGESCHOSSE",     "smallint", 2,   "W$SHORTNUM_N",     false, true,  false),
				new RecordProperty("SORTNR",             "smallint", 2,   "W$SHORTNUM",       false, false, false),
				new RecordProperty("NAME",               "varchar",  40,  "W$TEXT40",         false, true,  false),
				new RecordProperty("GESETZESTEXT",       "varchar",  255, "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("GESETZESZUSATZ",     "varchar",  255, "W$TEXTLARGE",      false, true,  false),
				new RecordProperty("LASTCHANGEID",       "integer",  4,   "W$REFID",          false, true,  false),
				new RecordProperty("ID",                 "integer",  4,   "W$INTEGER",        true, false,  false),
				new RecordProperty("PREIS4",             "decimal",  8,   "W$CURRENCY",       false, false, false),
			}
		};
		return desc;
	}
	#endregion

	#region TELEFON

	/// <summary>
	/// Builds the TELEFON description for a given DbInfo the same way GetTableTarifpreis(DbInfo)
	/// does. GetDsTableTelefon supplies the column metadata, TableFactoryLegacy.ConvertTable adapts
	/// it to dbVersion, and the result becomes the SqlGenerator.
	/// </summary>
	public static TableDescription GetTableTelefon(DbInfo dbVersion)
		=> new("Telefon")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTelefon()),
			AutoGenerateChangeSql = true
		};

	/// <summary>
	/// Variant without DbInfo: the DsTable from GetDsTableTelefon is assigned to SqlGenerator as
	/// returned, with no conversion step.
	/// </summary>
	public static TableDescription GetTableTelefon()
		=> new("Telefon")
		{
			SqlGenerator = GetDsTableTelefon(),
			AutoGenerateChangeSql = true
		};

	/// <summary>
	/// Passes the metadata-driven description from GetTableTelefon through ConvertTable for
	/// dbVersion, mirroring GetTableTarifpreisFix(DbInfo). It therefore builds on the SqlGenerator
	/// set in GetTableTelefon rather than on hand-written statements.
	/// </summary>
	public static TableDescription GetTableTelefonFix(DbInfo dbVersion)
		=> TableFactoryLegacy.ConvertTable(dbVersion, GetTableTelefon());

	#endregion
}
