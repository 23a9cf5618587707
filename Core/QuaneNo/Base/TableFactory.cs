/*
 * Each table here gets a TableDescription built in one of two ways. The first uses column
 * definitions (a DsTable of RecordProperty entries) placed in SqlGenerator, optionally run through
 * TableFactoryLegacy.ConvertTable for a DbInfo database version. The second uses hand-written
 * SELECT, INSERT, UPDATE and DELETE text with a prebuilt parameter list. For each table,
 * GetDsTableX defines the columns, GetTableX wraps them as the generator, and GetTableXFix(DbInfo)
 * converts the result of GetTableX() for a version, while the parameterless GetTableXFix stands on
 * its own. Every method is static and builds new objects with new on each call, so no state is
 * shared and call order does not matter.
 */
using System.Data;
using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public partial class TableFactory
{
	#region Daten

	/// <summary>
	/// Builds Daten with SQL generated from the column definitions after converting them for the
	/// given database version. AutoGenerateChangeSql is set, so change statements come from the
	/// generator, not from literal SQL.
	/// </summary>
	public static TableDescription GetTableDaten(DbInfo dbVersion)
	{
		// The DsTable is converted with dbVersion on every call before it is attached as the
		// generator, so nothing is cached and repeated calls return separate objects.
		return new TableDescription("Daten")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableDaten()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Same as the overload above, but uses the column definitions unconverted.
	/// </summary>
	public static TableDescription GetTableDaten()
	{
		// Without a version, the raw DsTable becomes the generator, so the column types stay as
		// written in GetDsTableDaten (integer, varchar, timestamp, blob) rather than whatever
		// ConvertTable would map them to.
		return new TableDescription("Daten")
		{
			SqlGenerator = GetDsTableDaten(),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Converts the generator-based description for the given version, not the hand-written one
	/// from GetTableDatenFix().
	/// </summary>
	public static TableDescription GetTableDatenFix(DbInfo dbVersion)
	{
		// ConvertTable works on a whole TableDescription here, whereas GetTableDaten(DbInfo)
		// converts only the DsTable before wrapping it. Both paths start from GetDsTableDaten, so
		// a column change made there reaches both.
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableDaten());
	}

	/// <summary>
	/// Hand-written SQL for Daten. Each column named in INSERT and UPDATE needs a matching entry in
	/// Parameters, because ParameterCreated = true marks the list as already built here. Adding a
	/// column means editing the SELECT, INSERT, UPDATE and the parameter list together.
	/// </summary>
	public static TableDescription GetTableDatenFix()
	{
		// The statements list the eight columns in the same order as GetDsTableDaten. The
		// parameter types follow those column types: integer to Int32, varchar to String,
		// timestamp to DateTime and blob to Binary.
		return new TableDescription("Daten")
		{
			SqlSelect = @"SELECT ID, OBJEKT, DATUM, BLOBTYP, NAME, EXTENSION, DATA, STEUER
							FROM Daten",
			SqlInsert = @"INSERT INTO Daten (ID, OBJEKT, DATUM, BLOBTYP, NAME, EXTENSION, DATA, STEUER)
							VALUES (
							@ID, @OBJEKT, @DATUM, @BLOBTYP, @NAME, @EXTENSION, @DATA, @STEUER)",
			SqlUpdate = @"UPDATE Daten SET
							OBJEKT=@OBJEKT, DATUM=@DATUM, BLOBTYP=@BLOBTYP, NAME=@NAME, EXTENSION=@EXTENSION, DATA=@DATA, STEUER=@STEUER
							WHERE ID=@ID",
			SqlDelete = "DELETE FROM Daten WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Objekt", DbType.String, 10),
				new SqlParameterData("@Datum", DbType.DateTime),
				new SqlParameterData("@Blobtyp", DbType.Int32),
				new SqlParameterData("@Name", DbType.String, 256),
				new SqlParameterData("@Extension", DbType.String, 10),
				new SqlParameterData("@Data", DbType.Binary),
				new SqlParameterData("@Steuer", DbType.Binary),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// Column definitions for Daten, in the order the hand-written SELECT lists them. Only ID has
	/// the first flag set. DATA and STEUER are given int.MaxValue as their size rather than a
	/// bounded length like the varchar columns of 10 and 255.
	/// </summary>
	public static DsTable GetDsTableDaten()
	{
		// Each RecordProperty gives the column name, SQL type, byte size and domain, then three
		// flags and a null. Integer columns use size 4 and the timestamp uses 8, matching the byte
		// widths of those types.
		return new DsTable("Daten")
		{
			Properties =
			{
				new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
				new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, true, false, null),
				new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, true, false, null),
				new RecordProperty("BLOBTYP", "integer", 4, "", false, false, false, null),
				new RecordProperty("NAME", "varchar", 255, "", false, true, false, null),
				new RecordProperty("EXTENSION", "varchar", 10, "W$EXTENSION", false, true, false, null),
				new RecordProperty("DATA", "blob", int.MaxValue, "", false, true, false, null),
				new RecordProperty("STEUER", "blob", int.MaxValue, "", false, true, false, null),
			}
		};
	}

	#endregion

	#region Adressbuch

	/// <summary>
	/// Adressbuch with SQL generated from column definitions converted for the given database
	/// version.
	/// </summary>
	public static TableDescription GetTableAdressbuch(DbInfo dbVersion)
	{
		// Same shape as the versioned Daten overload: the ADRESSBUCH definitions are converted for
		// dbVersion on each call and placed in SqlGenerator. The description is named "Adressbuch"
		// while its DsTable is named "ADRESSBUCH".
		return new TableDescription("Adressbuch")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableAdressbuch()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Adressbuch from the unconverted column definitions.
	/// </summary>
	public static TableDescription GetTableAdressbuch()
	{
		// The raw definitions from GetDsTableAdressbuch become the generator, so types such as
		// char for AKTIVIERT reach it exactly as written.
		return new TableDescription("Adressbuch")
		{
			SqlGenerator = GetDsTableAdressbuch(),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Converts the generator-based Adressbuch description, not the hand-written one.
	/// </summary>
	public static TableDescription GetTableAdressbuchFix(DbInfo dbVersion)
	{
		// Because the input is GetTableAdressbuch(), edits to GetDsTableAdressbuch show up in this
		// result once ConvertTable has applied the version's rules.
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableAdressbuch());
	}

	/// <summary>
	/// Hand-written statements for ADRESSBUCH with a prebuilt list of eight parameters, one per
	/// INSERT column. The types mirror GetDsTableAdressbuch: integer columns map to Int32,
	/// BEZEICHNUNG and EINTRAGSTYP to String of 40, and AKTIVIERT, a char of 1, to String of length
	/// 1.
	/// </summary>
	public static TableDescription GetTableAdressbuchFix()
	{
		// SELECT * returns columns in the table's own order, not the order written in the INSERT.
		// UPDATE sets ID=@Id and filters on WHERE ID=@Id with the same parameter, so the matched
		// row keeps its ID. For example, with @Id = 7 the row with ID 7 is rewritten and still has
		// ID 7 afterwards.
		return new TableDescription("Adressbuch")
		{
			SqlSelect = @"SELECT  * 
							FROM ADRESSBUCH",
			SqlInsert = @"INSERT INTO ADRESSBUCH (
							ID, BEZEICHNUNG, PERSON, EINTRAGSTYP, LASTCHANGEID, PERSONHISTORYID, VERWENDUNG, AKTIVIERT)
							VALUES (
							@Id, @Bezeichnung, @Person, @Eintragstyp, @Lastchangeid, @Personhistoryid, @Verwendung, @Aktiviert)",
			SqlUpdate = @"UPDATE ADRESSBUCH SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, PERSON=@Person, EINTRAGSTYP=@Eintragstyp, LASTCHANGEID=@Lastchangeid, PERSONHISTORYID=@Personhistoryid, VERWENDUNG=@Verwendung, AKTIVIERT=@Aktiviert
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM ADRESSBUCH WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Bezeichnung", DbType.String, 40),
				new SqlParameterData("@Person", DbType.Int32),
				new SqlParameterData("@Eintragstyp", DbType.String, 40),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Personhistoryid", DbType.Int32),
				new SqlParameterData("@Verwendung", DbType.Int32),
				new SqlParameterData("@Aktiviert", DbType.String, 1),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// Column definitions for ADRESSBUCH. The fourth argument is a domain name kept as it stands.
	/// The first flag is true only on ID, the column the hand-written UPDATE and DELETE filter on.
	/// </summary>
	public static DsTable GetDsTableAdressbuch()
	{
		// ID, PERSON and PERSONHISTORYID share the W$ID domain, while LASTCHANGEID uses W$REFID.
		// The second flag is true only for EINTRAGSTYP and LASTCHANGEID.
		return new DsTable("ADRESSBUCH")
		{
			Properties =
			{
				new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
				new RecordProperty("BEZEICHNUNG", "varchar", 40, "W$NAME", false, false, false, null),
				new RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false, null),
				new RecordProperty("EINTRAGSTYP", "varchar", 40, "W$TEXT40", false, true, false, null),
				new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
				new RecordProperty("PERSONHISTORYID", "integer", 4, "W$ID", false, false, false, null),
				new RecordProperty("VERWENDUNG", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null),
			}
		};
	}

	#endregion

	#region Adresse

	/// <summary>
	/// Adresse with SQL generated from column definitions converted for the given database version.
	/// </summary>
	public static TableDescription GetTableAdresse(DbInfo dbVersion)
	{
		// Converted on each call like the other versioned overloads, with the DsTable taken from
		// GetDsTableAdresse.
		return new TableDescription("Adresse")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableAdresse()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Adresse from the unconverted column definitions.
	/// </summary>
	public static TableDescription GetTableAdresse()
	{
		// No conversion is applied, so the generator sees the raw types from GetDsTableAdresse.
		return new TableDescription("Adresse")
		{
			SqlGenerator = GetDsTableAdresse(),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Converts the generator-based Adresse description, not the hand-written one.
	/// </summary>
	public static TableDescription GetTableAdresseFix(DbInfo dbVersion)
	{
		// Built from GetTableAdresse(), then converted for dbVersion as a whole description.
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableAdresse());
	}

	/// <summary>
	/// Hand-written ADRESSE statements with seven parameters, one for each INSERT column. ORT is
	/// bound as Int32, following its integer definition, and GEBIET as String of 255.
	/// </summary>
	public static TableDescription GetTableAdresseFix()
	{
		// As with ADRESSBUCH, UPDATE writes ID=@Id and filters on the same parameter, so ID is
		// rewritten with the value it was matched on. The values bound to all seven parameters
		// replace the stored ones on every update, not only the changed columns.
		return new TableDescription("Adresse")
		{
			SqlSelect = @"SELECT  * 
							FROM ADRESSE",
			SqlInsert = @"INSERT INTO ADRESSE (
							ID, STRASSE, ORT, GEBIET, LASTCHANGEID, GEMEINDENR, STRASSENKENNZIFFER)
							VALUES (
							@Id, @Strasse, @Ort, @Gebiet, @Lastchangeid, @Gemeindenr, @Strassenkennziffer)",
			SqlUpdate = @"UPDATE ADRESSE SET
							ID=@Id, STRASSE=@Strasse, ORT=@Ort, GEBIET=@Gebiet, LASTCHANGEID=@Lastchangeid, GEMEINDENR=@Gemeindenr, STRASSENKENNZIFFER=@Strassenkennziffer
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM ADRESSE WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Strasse", DbType.String, 40),
				new SqlParameterData("@Ort", DbType.Int32),
				new SqlParameterData("@Gebiet", DbType.String, 255),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Gemeindenr", DbType.Int32),
				new SqlParameterData("@Strassenkennziffer", DbType.Int32),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// Column definitions for ADRESSE. ORT is an integer with the W$ID domain, as is PERSON in
	/// ADRESSBUCH, while the neighbouring text columns are varchar.
	/// </summary>
	public static DsTable GetDsTableAdresse()
	{
		// The second flag is true for GEBIET, LASTCHANGEID, GEMEINDENR and STRASSENKENNZIFFER, and
		// false for ID, STRASSE and ORT. GEMEINDENR and STRASSENKENNZIFFER are integers of size 4
		// with their own domains, W$GEMEINDE and W$GWZ1.
		return new DsTable("ADRESSE")
		{
			Properties =
			{
				new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
				new RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false, null),
				new RecordProperty("ORT", "integer", 4, "W$ID", false, false, false, null),
				new RecordProperty("GEBIET", "varchar", 255, "W$EINGABE", false, true, false, null),
				new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
				new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null),
				new RecordProperty("STRASSENKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null),
			}
		};
	}

	#endregion

	#region Anwender

	/// <summary>
	/// Anwender with SQL generated from column definitions converted for the given database
	/// version.
	/// </summary>
	public static TableDescription GetTableAnwender(DbInfo dbVersion)
	{
		// The converted definitions carry the first flag on NAME rather than ID, as set in
		// GetDsTableAnwender.
		return new TableDescription("Anwender")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableAnwender()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Anwender from the unconverted column definitions.
	/// </summary>
	public static TableDescription GetTableAnwender()
	{
		// The definitions are used unconverted, so IDRANGE, JAHR and NR stay smallint and LASTSYNC
		// stays timestamp, exactly as written.
		return new TableDescription("Anwender")
		{
			SqlGenerator = GetDsTableAnwender(),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Converts the generator-based Anwender description, not the hand-written one.
	/// </summary>
	public static TableDescription GetTableAnwenderFix(DbInfo dbVersion)
	{
		// Starts from GetTableAnwender(), so ConvertTable receives the NAME-flagged column
		// definitions rather than the hand-written statements.
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableAnwender());
	}

	/// <summary>
	/// Hand-written statements for ANWENDER. UPDATE and DELETE filter on NAME, not ID, so renaming
	/// a user through this UPDATE cannot work: the new NAME would also be the one searched for. ID
	/// is written like any other column.
	/// </summary>
	public static TableDescription GetTableAnwenderFix()
	{
		// The INSERT lists thirty columns in the same order as GetDsTableAnwender, and Parameters
		// follows that order too. Columns defined as smallint (IDRANGE, JAHR, NR) are bound as
		// Int16. The char columns AKTIV, TYP, CHANGED and MITARBEITER are bound as String of
		// length 1.
		return new TableDescription("Anwender")
		{
			SqlSelect = @"SELECT  * 
							FROM ANWENDER",
			SqlInsert = @"INSERT INTO ANWENDER (
							NAME, AKTIV, LASTSYNC, IDRANGE, AKT_B, AKT_CHANGE, AKT_E, AKT_G, AKT_K, AKT_LOG, AKT_REP, AKT_SYS, AKT_U, AKT_UPD, TYP, EXCHANGEPATH, JAHR, ID, DBVERSION, DEVICEID, KASSAKONTO, AUFTRAGLFDNR, NR, CHANGED, MITARBEITER, FARBE, OPTIONS, ARCHIVPFAD, INFO, VISAKONTO)
							VALUES (
							@Name, @Aktiv, @Lastsync, @Idrange, @Akt_b, @Akt_change, @Akt_e, @Akt_g, @Akt_k, @Akt_log, @Akt_rep, @Akt_sys, @Akt_u, @Akt_upd, @Typ, @Exchangepath, @Jahr, @Id, @Dbversion, @Deviceid, @Kassakonto, @Auftraglfdnr, @Nr, @Changed, @Mitarbeiter, @Farbe, @Options, @Archivpfad, @Info, @Visakonto)",
			SqlUpdate = @"UPDATE ANWENDER SET
							NAME=@Name, AKTIV=@Aktiv, LASTSYNC=@Lastsync, IDRANGE=@Idrange, AKT_B=@Akt_b, AKT_CHANGE=@Akt_change, AKT_E=@Akt_e, AKT_G=@Akt_g, AKT_K=@Akt_k, AKT_LOG=@Akt_log, AKT_REP=@Akt_rep, AKT_SYS=@Akt_sys, AKT_U=@Akt_u, AKT_UPD=@Akt_upd, TYP=@Typ, EXCHANGEPATH=@Exchangepath, JAHR=@Jahr, ID=@Id, DBVERSION=@Dbversion, DEVICEID=@Deviceid, KASSAKONTO=@Kassakonto, AUFTRAGLFDNR=@Auftraglfdnr, NR=@Nr, CHANGED=@Changed, MITARBEITER=@Mitarbeiter, FARBE=@Farbe, OPTIONS=@Options, ARCHIVPFAD=@Archivpfad, INFO=@Info, VISAKONTO=@Visakonto
							WHERE NAME=@Name",
			SqlDelete = @"DELETE FROM ANWENDER WHERE NAME=@Name",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Name", DbType.String, 40),
				new SqlParameterData("@Aktiv", DbType.String, 1),
				new SqlParameterData("@Lastsync", DbType.DateTime),
				new SqlParameterData("@Idrange", DbType.Int16),
				new SqlParameterData("@Akt_b", DbType.Int32),
				new SqlParameterData("@Akt_change", DbType.Int32),
				new SqlParameterData("@Akt_e", DbType.Int32),
				new SqlParameterData("@Akt_g", DbType.Int32),
				new SqlParameterData("@Akt_k", DbType.Int32),
				new SqlParameterData("@Akt_log", DbType.Int32),
				new SqlParameterData("@Akt_rep", DbType.Int32),
				new SqlParameterData("@Akt_sys", DbType.Int32),
				new SqlParameterData("@Akt_u", DbType.Int32),
				new SqlParameterData("@Akt_upd", DbType.Int32),
				new SqlParameterData("@Typ", DbType.String, 1),
				new SqlParameterData("@Exchangepath", DbType.String, 255),
				new SqlParameterData("@Jahr", DbType.Int16),
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Dbversion", DbType.String, 20),
				new SqlParameterData("@Deviceid", DbType.String, 40),
				new SqlParameterData("@Kassakonto", DbType.Int32),
				new SqlParameterData("@Auftraglfdnr", DbType.Int32),
				new SqlParameterData("@Nr", DbType.Int16),
				new SqlParameterData("@Changed", DbType.String, 1),
				new SqlParameterData("@Mitarbeiter", DbType.String, 1),
				new SqlParameterData("@Farbe", DbType.Int32),
				new SqlParameterData("@Options", DbType.String, 255),
				new SqlParameterData("@Archivpfad", DbType.String, 255),
				new SqlParameterData("@Info", DbType.String, 255),
				new SqlParameterData("@Visakonto", DbType.Int32),
			},
			ParameterCreated = true,
		};
	}

	public static DsTable GetDsTableAnwender()
	{
		// AKT_B through AKT_UPD are ten integer columns that share W$INTEGER and have the second
		// flag false. KASSAKONTO and VISAKONTO use W$REFID with the second flag true.
		return new DsTable("ANWENDER")
		{
			Properties =
			{
				new RecordProperty("NAME", "varchar", 40, "W$NAME", true, false, false, null),
				new RecordProperty("AKTIV", "char", 1, "W$BOOL_F", false, false, false, null),
				new RecordProperty("LASTSYNC", "timestamp", 8, "W$DATUM", false, true, false, null),
				new RecordProperty("IDRANGE", "smallint", 2, "W$SHORTID", false, false, false, null),
				new RecordProperty("AKT_B", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_CHANGE", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_E", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_G", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_K", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_LOG", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_REP", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_SYS", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_U", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("AKT_UPD", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("TYP", "char", 1, "W$ANWENDERTYP", false, false, false, null),
				new RecordProperty("EXCHANGEPATH", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
				new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null),
				new RecordProperty("ID", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("DBVERSION", "varchar", 20, "W$TEXT20", false, true, false, null),
				new RecordProperty("DEVICEID", "varchar", 40, "W$TEXT40", false, true, false, null),
				new RecordProperty("KASSAKONTO", "integer", 4, "W$REFID", false, true, false, null),
				new RecordProperty("AUFTRAGLFDNR", "integer", 4, "W$INTEGER", false, false, false, null),
				new RecordProperty("NR", "smallint", 2, "W$SHORTNUM", false, false, false, null),
				new RecordProperty("CHANGED", "char", 1, "W$BOOLX", false, true, false, null),
				new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null),
				new RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true, false, null),
				new RecordProperty("OPTIONS", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
				new RecordProperty("ARCHIVPFAD", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
				new RecordProperty("INFO", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
				new RecordProperty("VISAKONTO", "integer", 4, "W$REFID", false, true, false, null),
			}
		};
	}

	#endregion

	#region Arbeit

	/// <summary>
	/// Arbeit with SQL generated from column definitions converted for the given database version.
	/// </summary>
	public static TableDescription GetTableArbeit(DbInfo dbVersion)
	{
		// The DsTable comes from GetDsTableArbeit and is converted for dbVersion on each call
		// before being placed in SqlGenerator.
		return new TableDescription("Arbeit")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableArbeit()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Arbeit from the generator's column definitions without conversion.
	/// </summary>
	public static TableDescription GetTableArbeit()
	{
		// The DsTable from GetDsTableArbeit serves as the generator with no version-specific
		// conversion.
		return new TableDescription("Arbeit")
		{
			SqlGenerator = GetDsTableArbeit(),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Converts the generator-based Arbeit description, not the hand-written one.
	/// </summary>
	public static TableDescription GetTableArbeitFix(DbInfo dbVersion)
	{
		// This method and GetTableArbeit(DbInfo) both start from GetDsTableArbeit but convert at
		// different levels: here the whole TableDescription, there only the DsTable.
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableArbeit());
	}

	/// <summary>
	/// Hand-written ARBEIT statements with twenty-five parameters in INSERT order. HLPREIS,
	/// NLPREIS, EKPREIS and EKNEBENPREIS are bound as Double, while STK, GM, ANZAHL and ZUSCHLAG
	/// are bound as Single. DETAILTEXT is a String with no length, unlike the other text
	/// parameters.
	/// </summary>
	public static TableDescription GetTableArbeitFix()
	{
		// UPDATE rewrites all twenty-five columns, ID included, and filters on ID, so the row
		// matched by @Id keeps that ID. For example, @Id = 12 rewrites row 12 in place. DELETE
		// refers only to @Id, so that parameter alone decides which rows a delete removes.
		return new TableDescription("Arbeit")
		{
			SqlSelect = @"SELECT  * 
							FROM ARBEIT",
			SqlInsert = @"INSERT INTO ARBEIT (
							ID, AUFTRAGID, LFDNR, TARIFTYP, TARIF, KBID, KEHRMONAT, EXTRA, EINHEITHL, BEZEICHNUNG, DETAILTEXT, RECHNUNGSTEXT, STK, GM, ANZAHL, HLPREIS, NLPREIS, EKPREIS, EKNEBENPREIS, ZUSCHLAG, KEHRTAG, MITARBEITER, KONTONAME, LASTCHANGEID, ZEIT)
							VALUES (
							@Id, @Auftragid, @Lfdnr, @Tariftyp, @Tarif, @Kbid, @Kehrmonat, @Extra, @Einheithl, @Bezeichnung, @Detailtext, @Rechnungstext, @Stk, @Gm, @Anzahl, @Hlpreis, @Nlpreis, @Ekpreis, @Eknebenpreis, @Zuschlag, @Kehrtag, @Mitarbeiter, @Kontoname, @Lastchangeid, @Zeit)",
			SqlUpdate = @"UPDATE ARBEIT SET
							ID=@Id, AUFTRAGID=@Auftragid, LFDNR=@Lfdnr, TARIFTYP=@Tariftyp, TARIF=@Tarif, KBID=@Kbid, KEHRMONAT=@Kehrmonat, EXTRA=@Extra, EINHEITHL=@Einheithl, BEZEICHNUNG=@Bezeichnung, DETAILTEXT=@Detailtext, RECHNUNGSTEXT=@Rechnungstext, STK=@Stk, GM=@Gm, ANZAHL=@Anzahl, HLPREIS=@Hlpreis, NLPREIS=@Nlpreis, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, ZUSCHLAG=@Zuschlag, KEHRTAG=@Kehrtag, MITARBEITER=@Mitarbeiter, KONTONAME=@Kontoname, LASTCHANGEID=@Lastchangeid, ZEIT=@Zeit
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM ARBEIT WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Auftragid", DbType.Int32),
				new SqlParameterData("@Lfdnr", DbType.Int16),
				new SqlParameterData("@Tariftyp", DbType.Int16),
				new SqlParameterData("@Tarif", DbType.String, 20),
				new SqlParameterData("@Kbid", DbType.Int32),
				new SqlParameterData("@Kehrmonat", DbType.Int16),
				new SqlParameterData("@Extra", DbType.String, 1),
				new SqlParameterData("@Einheithl", DbType.String, 10),
				new SqlParameterData("@Bezeichnung", DbType.String, 80),
				new SqlParameterData("@Detailtext", DbType.String),
				new SqlParameterData("@Rechnungstext", DbType.String, 255),
				new SqlParameterData("@Stk", DbType.Single),
				new SqlParameterData("@Gm", DbType.Single),
				new SqlParameterData("@Anzahl", DbType.Single),
				new SqlParameterData("@Hlpreis", DbType.Double),
				new SqlParameterData("@Nlpreis", DbType.Double),
				new SqlParameterData("@Ekpreis", DbType.Double),
				new SqlParameterData("@Eknebenpreis", DbType.Double),
				new SqlParameterData("@Zuschlag", DbType.Single),
				new SqlParameterData("@Kehrtag", DbType.String, 60),
				new SqlParameterData("@Mitarbeiter", DbType.String, 12),
				new SqlParameterData("@Kontoname", DbType.Int32),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Zeit", DbType.Int16),
			},
			ParameterCreated = true,
		};
	}

	#endregion

}
