/*
 * Builds the table descriptions for TELEFON, TERMIN, TERMINERLEDIGT, TERMINTYPEN and TEXTE, each a
 * TableDescription that carries the SQL used to read, insert, update and delete rows. A
 * description gets its SQL in one of two ways: written out by hand with a typed parameter list
 * (the "Fix" methods), or generated from a column list, a DsTable of RecordProperty entries set as
 * SqlGenerator. The overloads that take a DbInfo first pass the description or column list through
 * TableFactoryLegacy.ConvertTable for that database version. Every method is static and builds new
 * objects on each call, so there is no shared state and no required call order. For each table
 * with both forms, the hand-written parameters and the column list name the same columns in the
 * same order, so a column change must be made in both places.
 */
using System.Data;

using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{

		/// <returns>a TableDescription for TELEFON</returns>
		public static TableDescription GetTableTelefonFix()
		{
			// The five parameters follow the INSERT column order, and each DbType and size mirrors
			// the column list in GetDsTableTelefon: integer becomes Int32, and varchar(10) becomes
			// String with size 10. UPDATE and DELETE find the row by ID. Because UPDATE also
			// writes ID=@Id with the same @Id value used in its WHERE clause, the key is rewritten
			// to itself and cannot be changed through this statement.
			var result = new TableDescription("Telefon")
			{
				SqlSelect = @"SELECT  * 
							FROM TELEFON",
				SqlInsert = @"INSERT INTO TELEFON (
							ID, OBJEKT, TELNR, PERSON, TYP)
							VALUES (
							@Id, @Objekt, @Telnr, @Person, @Typ)",
				SqlUpdate = @"UPDATE TELEFON SET
							ID=@Id, OBJEKT=@Objekt, TELNR=@Telnr, PERSON=@Person, TYP=@Typ
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM TELEFON WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {
							new SqlParameterData("@Id", DbType.Int32),
							new SqlParameterData("@Objekt", DbType.String, 10),
							new SqlParameterData("@Telnr", DbType.String, 80),
							new SqlParameterData("@Person", DbType.Int32),
							new SqlParameterData("@Typ", DbType.String, 1)
							},
				ParameterCreated = true
			};

			return result;
		}

		/// <summary>
		/// Lists the TELEFON columns in the same order as the hand-written SQL. Each RecordProperty
		/// holds the column name, the SQL type name, a byte size, a W$ string and three flags. The
		/// first flag is set on ID alone.
		/// </summary>
		public static DsTable GetDsTableTelefon()
		{
			var result = new DsTable("TELEFON");
			result.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false));
			result.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false));
			result.Properties.Add(new RecordProperty("TELNR", "varchar", 80, "W$TELNR", false, true, false));
			// PERSON shares ID's W$ string and integer type but has its first flag cleared, so
			// only the ID column carries that flag.
			result.Properties.Add(new RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false));
			result.Properties.Add(new RecordProperty("TYP", "varchar", 1, "", false, true, false));
			return result;
		}

		/// <summary>
		/// Builds the SQL from the TERMIN column list rather than from written-out statements. The
		/// list is first converted for the given database version, and the result becomes the
		/// SqlGenerator.
		/// </summary>
		public static TableDescription GetTableTermin(DbInfo dbVersion)
		{
			return new TableDescription("Termin")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTermin()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Same as the DbInfo overload, but the column list is used unconverted as the
		/// SqlGenerator.
		/// </summary>
		public static TableDescription GetTableTermin()
		{
			return new TableDescription("Termin")
			{
				SqlGenerator = GetDsTableTermin(),
				AutoGenerateChangeSql = true
			};
		}

		/// <returns>a TableDescription for TERMIN</returns>
		public static TableDescription GetTableTerminFix(DbInfo dbVersion)
		{
			// Converts the column-list-based description from GetTableTermin(), not the
			// hand-written one from the parameterless GetTableTerminFix(). ConvertTable is given a
			// whole TableDescription here, whereas GetTableTermin(DbInfo) passes it a DsTable.
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableTermin());
		}

		/// <returns>a TableDescription for TERMIN</returns>
		public static TableDescription GetTableTerminFix()
		{
			// Hand-written SQL for all 32 TERMIN columns. The parameter types follow the column
			// list: timestamp becomes DateTime, smallint becomes Int16, char(1) becomes String of
			// size 1, and text blobs such as TEXT and STRINGFELD become String with no size. Any
			// column added to GetDsTableTermin must also be added to INSERT, UPDATE and this
			// parameter list, in the same position.
			var result = new TableDescription("Termin")
			{
				SqlSelect = @"SELECT  * 
							FROM TERMIN",
				SqlInsert = @"INSERT INTO TERMIN (
							ID, DATUM, OBJEKT, HK, MITARBEITER, MONAT, STERN, TERMINTYP, PFLICHTTERMIN, BEZEICHNUNG, TEXT, BASISDATUM, PERIODE, ZEIT, REFERENZID, VONZEIT, BISZEIT, ERLEDIGTID, JAHR, DRINGLICHKEIT, PARTEIID, LASTCHANGEID, STRINGFELD, RECHID, REMINDER, RECHSTAT, ARCHIVID, PDFID, REFERENZ, AUFGABENID, DATUMALT, DRUCKZAEHLER)
							VALUES (
							@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Monat, @Stern, @Termintyp, @Pflichttermin, @Bezeichnung, @Text, @Basisdatum, @Periode, @Zeit, @Referenzid, @Vonzeit, @Biszeit, @Erledigtid, @Jahr, @Dringlichkeit, @Parteiid, @Lastchangeid, @Stringfeld, @Rechid, @Reminder, @Rechstat, @Archivid, @Pdfid, @Referenz, @Aufgabenid, @Datumalt, @Druckzaehler)",
				SqlUpdate = @"UPDATE TERMIN SET
							ID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, MONAT=@Monat, STERN=@Stern, TERMINTYP=@Termintyp, PFLICHTTERMIN=@Pflichttermin, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, BASISDATUM=@Basisdatum, PERIODE=@Periode, ZEIT=@Zeit, REFERENZID=@Referenzid, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, ERLEDIGTID=@Erledigtid, JAHR=@Jahr, DRINGLICHKEIT=@Dringlichkeit, PARTEIID=@Parteiid, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, RECHID=@Rechid, REMINDER=@Reminder, RECHSTAT=@Rechstat, ARCHIVID=@Archivid, PDFID=@Pdfid, REFERENZ=@Referenz, AUFGABENID=@Aufgabenid, DATUMALT=@Datumalt, DRUCKZAEHLER=@Druckzaehler
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM TERMIN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {
							new SqlParameterData("@Id", DbType.Int32),
							new SqlParameterData("@Datum", DbType.DateTime),
							new SqlParameterData("@Objekt", DbType.String, 10),
							new SqlParameterData("@Hk", DbType.String, 1),
							new SqlParameterData("@Mitarbeiter", DbType.String, 1),
							new SqlParameterData("@Monat", DbType.Int16),
							new SqlParameterData("@Stern", DbType.String, 1),
							new SqlParameterData("@Termintyp", DbType.Int16),
							new SqlParameterData("@Pflichttermin", DbType.String, 1),
							new SqlParameterData("@Bezeichnung", DbType.String, 255),
							new SqlParameterData("@Text", DbType.String),
							new SqlParameterData("@Basisdatum", DbType.DateTime),
							new SqlParameterData("@Periode", DbType.Int16),
							new SqlParameterData("@Zeit", DbType.Int16),
							new SqlParameterData("@Referenzid", DbType.Int32),
							new SqlParameterData("@Vonzeit", DbType.Int16),
							new SqlParameterData("@Biszeit", DbType.Int16),
							new SqlParameterData("@Erledigtid", DbType.Int32),
							new SqlParameterData("@Jahr", DbType.Int16),
							new SqlParameterData("@Dringlichkeit", DbType.Int16),
							new SqlParameterData("@Parteiid", DbType.Int32),
							new SqlParameterData("@Lastchangeid", DbType.Int32),
							new SqlParameterData("@Stringfeld", DbType.String),
							new SqlParameterData("@Rechid", DbType.Int32),
							new SqlParameterData("@Reminder", DbType.Int16),
							new SqlParameterData("@Rechstat", DbType.String, 1),
							new SqlParameterData("@Archivid", DbType.Int16),
							new SqlParameterData("@Pdfid", DbType.Int32),
							new SqlParameterData("@Referenz", DbType.String, 10),
							new SqlParameterData("@Aufgabenid", DbType.Int32),
							new SqlParameterData("@Datumalt", DbType.DateTime),
							new SqlParameterData("@Druckzaehler", DbType.Int16)
							},
				ParameterCreated = true
			};

			return result;
		}

		/// <summary>
		/// Holds 32 entries, in the same order as the INSERT column list in GetTableTerminFix().
		/// Keeping that order lets the two descriptions be compared line by line.
		/// </summary>
		public static DsTable GetDsTableTermin()
		{
			var result = new DsTable("TERMIN");
			// ID is the only TERMIN column with the first flag set. It is also the column used in
			// the hand-written UPDATE and DELETE WHERE clauses.
			result.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false));
			// Timestamps are declared with size 8. Their parameters in the hand-written SQL are
			// DateTime, which takes no size.
			result.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false));
			result.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false));
			result.Properties.Add(new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false));
			result.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false));
			result.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false));
			result.Properties.Add(new RecordProperty("STERN", "char", 1, "W$BOOLX", false, true, false));
			result.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false));
			result.Properties.Add(new RecordProperty("PFLICHTTERMIN", "char", 1, "W$BOOLX", false, true, false));
			result.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false));
			// 2147483647 is Int32.MaxValue and serves as the size of every blob column in this
			// file. The matching @Text parameter is declared without a size.
			result.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("BASISDATUM", "timestamp", 8, "W$DATUM", false, true, false));
			result.Properties.Add(new RecordProperty("PERIODE", "smallint", 2, "W$SHORTNUM", false, false, false));
			result.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false));
			result.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false));
			result.Properties.Add(new RecordProperty("DRINGLICHKEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("REMINDER", "smallint", 2, "", false, true, false));
			result.Properties.Add(new RecordProperty("RECHSTAT", "char", 1, "", false, true, false));
			result.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false));
			result.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("DATUMALT", "timestamp", 8, "W$DATUM", false, true, false));
			result.Properties.Add(new RecordProperty("DRUCKZAEHLER", "smallint", 2, "", false, true, false));
			return result;
		}

		/// <summary>
		/// Generates TERMINERLEDIGT SQL from its column list after converting the list for the
		/// given database version.
		/// </summary>
		public static TableDescription GetTableTerminerledigt(DbInfo dbVersion)
		{
			return new TableDescription("Terminerledigt")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTerminerledigt()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Uses the TERMINERLEDIGT column list as the SqlGenerator without conversion.
		/// </summary>
		public static TableDescription GetTableTerminerledigt()
		{
			return new TableDescription("Terminerledigt")
			{
				SqlGenerator = GetDsTableTerminerledigt(),
				AutoGenerateChangeSql = true
			};
		}

		/// <returns>a TableDescription for TERMINERLEDIGT</returns>
		public static TableDescription GetTableTerminerledigtFix(DbInfo dbVersion)
		{
			// As with TERMIN, this converts the generator-based description from
			// GetTableTerminerledigt(), not the hand-written SQL of the parameterless overload.
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableTerminerledigt());
		}

		/// <returns>a TableDescription for TERMINERLEDIGT</returns>
		public static TableDescription GetTableTerminerledigtFix()
		{
			// Hand-written SQL for the 32 TERMINERLEDIGT columns. Unlike TERMIN, this table has
			// binary blobs (UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3), which become
			// DbType.Binary, and decimal columns (LONGITUDE, LATITUDE), which become
			// DbType.Double. Text blobs UTEXT, STRINGFELD and INFO stay String without a size.
			var result = new TableDescription("Terminerledigt")
			{
				SqlSelect = @"SELECT  * 
							FROM TERMINERLEDIGT",
				SqlInsert = @"INSERT INTO TERMINERLEDIGT (
							ID, OBJEKT, DATUM, JAHR, MITARBEITER, ZEIT, TERMINTYP, STATUSID, MONAT, LASTCHANGEID, UNTERSCHRIFT, BEMERKUNG, REFERENZID, LOCKED, UTEXT, AUFGABENID, PARTEIID, STRINGFELD, BEZEICHNUNG, ZTEXT, RECHID, RECHSTAT, ARCHIVID, PDFID, UNTERSCHRIFT2, UNTERSCHRIFT3, LONGITUDE, LATITUDE, BEGINZEIT, ENDZEIT, INFO, BEARBEITUNGSSTATUS)
							VALUES (
							@Id, @Objekt, @Datum, @Jahr, @Mitarbeiter, @Zeit, @Termintyp, @Statusid, @Monat, @Lastchangeid, @Unterschrift, @Bemerkung, @Referenzid, @Locked, @Utext, @Aufgabenid, @Parteiid, @Stringfeld, @Bezeichnung, @Ztext, @Rechid, @Rechstat, @Archivid, @Pdfid, @Unterschrift2, @Unterschrift3, @Longitude, @Latitude, @Beginzeit, @Endzeit, @Info, @Bearbeitungsstatus)",
				SqlUpdate = @"UPDATE TERMINERLEDIGT SET
							ID=@Id, OBJEKT=@Objekt, DATUM=@Datum, JAHR=@Jahr, MITARBEITER=@Mitarbeiter, ZEIT=@Zeit, TERMINTYP=@Termintyp, STATUSID=@Statusid, MONAT=@Monat, LASTCHANGEID=@Lastchangeid, UNTERSCHRIFT=@Unterschrift, BEMERKUNG=@Bemerkung, REFERENZID=@Referenzid, LOCKED=@Locked, UTEXT=@Utext, AUFGABENID=@Aufgabenid, PARTEIID=@Parteiid, STRINGFELD=@Stringfeld, BEZEICHNUNG=@Bezeichnung, ZTEXT=@Ztext, RECHID=@Rechid, RECHSTAT=@Rechstat, ARCHIVID=@Archivid, PDFID=@Pdfid, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, LONGITUDE=@Longitude, LATITUDE=@Latitude, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, INFO=@Info, BEARBEITUNGSSTATUS=@Bearbeitungsstatus
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM TERMINERLEDIGT WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {
							new SqlParameterData("@Id", DbType.Int32),
							new SqlParameterData("@Objekt", DbType.String, 10),
							new SqlParameterData("@Datum", DbType.DateTime),
							new SqlParameterData("@Jahr", DbType.Int16),
							new SqlParameterData("@Mitarbeiter", DbType.String, 1),
							new SqlParameterData("@Zeit", DbType.Int16),
							new SqlParameterData("@Termintyp", DbType.Int16),
							new SqlParameterData("@Statusid", DbType.Int32),
							new SqlParameterData("@Monat", DbType.Int16),
							new SqlParameterData("@Lastchangeid", DbType.Int32),
							new SqlParameterData("@Unterschrift", DbType.Binary),
							new SqlParameterData("@Bemerkung", DbType.String, 255),
							new SqlParameterData("@Referenzid", DbType.Int32),
							new SqlParameterData("@Locked", DbType.String, 1),
							new SqlParameterData("@Utext", DbType.String),
							new SqlParameterData("@Aufgabenid", DbType.Int32),
							new SqlParameterData("@Parteiid", DbType.Int32),
							new SqlParameterData("@Stringfeld", DbType.String),
							new SqlParameterData("@Bezeichnung", DbType.String, 255),
							new SqlParameterData("@Ztext", DbType.String, 255),
							new SqlParameterData("@Rechid", DbType.Int32),
							new SqlParameterData("@Rechstat", DbType.String, 1),
							new SqlParameterData("@Archivid", DbType.Int16),
							new SqlParameterData("@Pdfid", DbType.Int32),
							new SqlParameterData("@Unterschrift2", DbType.Binary),
							new SqlParameterData("@Unterschrift3", DbType.Binary),
							new SqlParameterData("@Longitude", DbType.Double),
							new SqlParameterData("@Latitude", DbType.Double),
							new SqlParameterData("@Beginzeit", DbType.Int16),
							new SqlParameterData("@Endzeit", DbType.Int16),
							new SqlParameterData("@Info", DbType.String),
							new SqlParameterData("@Bearbeitungsstatus", DbType.Int16)
							},
				ParameterCreated = true
			};

			return result;
		}

		/// <summary>
		/// The 32 TERMINERLEDIGT columns, in the order used by the hand-written INSERT.
		/// </summary>
		public static DsTable GetDsTableTerminerledigt()
		{
			var result = new DsTable("TERMINERLEDIGT");
			result.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false));
			// OBJEKT here differs from TERMIN's OBJEKT in both its W$ string and its second flag.
			// The two tables therefore do not share one definition for this column, even though
			// both are varchar(10).
			result.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false));
			result.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false));
			result.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false));
			result.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false));
			result.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false));
			result.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false));
			result.Properties.Add(new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false));
			result.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false));
			// A plain "blob", with no sub_type, is what maps to DbType.Binary in the hand-written
			// parameters. A "blob sub_type 1" maps to String instead.
			result.Properties.Add(new RecordProperty("UNTERSCHRIFT", "blob", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false));
			result.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("LOCKED", "char", 1, "W$BOOLX", false, true, false));
			result.Properties.Add(new RecordProperty("UTEXT", "blob sub_type 1", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false));
			result.Properties.Add(new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false));
			result.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("RECHSTAT", "char", 1, "", false, true, false));
			result.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false));
			result.Properties.Add(new RecordProperty("UNTERSCHRIFT2", "blob", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("UNTERSCHRIFT3", "blob", 2147483647, "", false, true, false));
			// Declared as decimal with size 8, yet its hand-written parameter is DbType.Double.
			// Changing the type here therefore does not change the parameter type in
			// GetTableTerminerledigtFix().
			result.Properties.Add(new RecordProperty("LONGITUDE", "decimal", 8, "W$GPS", false, true, false));
			result.Properties.Add(new RecordProperty("LATITUDE", "decimal", 8, "W$GPS", false, true, false));
			result.Properties.Add(new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("INFO", "blob sub_type 1", 2147483647, "", false, true, false));
			result.Properties.Add(new RecordProperty("BEARBEITUNGSSTATUS", "smallint", 2, "", false, true, false));
			return result;
		}

		/// <summary>
		/// Generates TERMINTYPEN SQL from its column list after converting the list for the given
		/// database version.
		/// </summary>
		public static TableDescription GetTableTermintypen(DbInfo dbVersion)
		{
			return new TableDescription("Termintypen")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTermintypen()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Uses the TERMINTYPEN column list as the SqlGenerator without conversion.
		/// </summary>
		public static TableDescription GetTableTermintypen()
		{
			return new TableDescription("Termintypen")
			{
				SqlGenerator = GetDsTableTermintypen(),
				AutoGenerateChangeSql = true
			};
		}

		/// <returns>a TableDescription for TERMINTYPEN</returns>
		public static TableDescription GetTableTermintypenFix(DbInfo dbVersion)
		{
			// Converts the generator-based TERMINTYPEN description, not the hand-written SQL of
			// the parameterless overload.
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableTermintypen());
		}

		/// <returns>a TableDescription for TERMINTYPEN</returns>
		public static TableDescription GetTableTermintypenFix()
		{
			// Hand-written SQL for the 15 TERMINTYPEN columns. Here @Id is Int16, matching the
			// smallint key in GetDsTableTermintypen. Every other table in this file uses an Int32
			// key, so code that fills @Id must respect the smaller range, at most 32767.
			var result = new TableDescription("Termintypen")
			{
				SqlSelect = @"SELECT  * 
							FROM TERMINTYPEN",
				SqlInsert = @"INSERT INTO TERMINTYPEN (
							ID, KATEGORIE, FARBE, FARBEERLEDIGT, MUSTERRECHNUNGID, DOSYNC, SORTNR, TARIF, DEFAULTPERIODE, DEFAULTTEXT, OPTIONS, FORMULAR, SCHMUTZARBEIT, ANZEIGE, VERSAND)
							VALUES (
							@Id, @Kategorie, @Farbe, @Farbeerledigt, @Musterrechnungid, @Dosync, @Sortnr, @Tarif, @Defaultperiode, @Defaulttext, @Options, @Formular, @Schmutzarbeit, @Anzeige, @Versand)",
				SqlUpdate = @"UPDATE TERMINTYPEN SET
							ID=@Id, KATEGORIE=@Kategorie, FARBE=@Farbe, FARBEERLEDIGT=@Farbeerledigt, MUSTERRECHNUNGID=@Musterrechnungid, DOSYNC=@Dosync, SORTNR=@Sortnr, TARIF=@Tarif, DEFAULTPERIODE=@Defaultperiode, DEFAULTTEXT=@Defaulttext, OPTIONS=@Options, FORMULAR=@Formular, SCHMUTZARBEIT=@Schmutzarbeit, ANZEIGE=@Anzeige, VERSAND=@Versand
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM TERMINTYPEN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {
							new SqlParameterData("@Id", DbType.Int16),
							new SqlParameterData("@Kategorie", DbType.String, 40),
							new SqlParameterData("@Farbe", DbType.Int32),
							new SqlParameterData("@Farbeerledigt", DbType.Int32),
							new SqlParameterData("@Musterrechnungid", DbType.Int32),
							new SqlParameterData("@Dosync", DbType.String, 1),
							new SqlParameterData("@Sortnr", DbType.Int16),
							new SqlParameterData("@Tarif", DbType.String, 20),
							new SqlParameterData("@Defaultperiode", DbType.Int16),
							new SqlParameterData("@Defaulttext", DbType.String, 255),
							new SqlParameterData("@Options", DbType.Int16),
							new SqlParameterData("@Formular", DbType.String, 255),
							new SqlParameterData("@Schmutzarbeit", DbType.String, 1),
							new SqlParameterData("@Anzeige", DbType.String, 1),
							new SqlParameterData("@Versand", DbType.String, 1)
							},
				ParameterCreated = true
			};

			return result;
		}

		/// <summary>
		/// The 15 TERMINTYPEN columns, in the order used by the hand-written INSERT.
		/// </summary>
		public static DsTable GetDsTableTermintypen()
		{
			var result = new DsTable("TERMINTYPEN");
			// The key is a smallint of size 2 and is the only column here with the first flag set.
			// It has its own W$ string, distinct from the one used by the integer keys in the
			// other tables.
			result.Properties.Add(new RecordProperty("ID", "smallint", 2, "W$SHORTID", true, false, false));
			result.Properties.Add(new RecordProperty("KATEGORIE", "varchar", 40, "W$NAME", false, false, false));
			result.Properties.Add(new RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true, false));
			result.Properties.Add(new RecordProperty("FARBEERLEDIGT", "integer", 4, "W$FARBE", false, true, false));
			result.Properties.Add(new RecordProperty("MUSTERRECHNUNGID", "integer", 4, "W$REFID", false, true, false));
			// DOSYNC, SCHMUTZARBEIT and ANZEIGE are char(1) columns with the second flag cleared.
			// VERSAND, also char(1), has it set and an empty W$ string, so these single-character
			// columns are not defined alike.
			result.Properties.Add(new RecordProperty("DOSYNC", "char", 1, "W$BOOL_T", false, false, false));
			result.Properties.Add(new RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM", false, false, false));
			result.Properties.Add(new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true, false));
			result.Properties.Add(new RecordProperty("DEFAULTPERIODE", "smallint", 2, "W$SHORTNUM", false, false, false));
			result.Properties.Add(new RecordProperty("DEFAULTTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false));
			result.Properties.Add(new RecordProperty("OPTIONS", "smallint", 2, "W$SHORTNUM_N", false, true, false));
			result.Properties.Add(new RecordProperty("FORMULAR", "varchar", 255, "W$TEXTLARGE", false, true, false));
			result.Properties.Add(new RecordProperty("SCHMUTZARBEIT", "char", 1, "W$BOOL_F", false, false, false));
			result.Properties.Add(new RecordProperty("ANZEIGE", "char", 1, "W$BOOL_T", false, false, false));
			result.Properties.Add(new RecordProperty("VERSAND", "char", 1, "", false, true, false));
			return result;
		}

		/// <summary>
		/// Generates TEXTE SQL from the column list returned by GetDsTableTexte, converted for the
		/// given database version before it becomes the SqlGenerator.
		/// </summary>
		public static TableDescription GetTableTexte(DbInfo dbVersion)
		{
			return new TableDescription("Texte")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTexte()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Uses the TEXTE column list as the SqlGenerator without conversion. It follows the same
		/// pattern as the other parameterless, generator-based overloads.
		/// </summary>
		public static TableDescription GetTableTexte()
		{
			return new TableDescription("Texte")
			{
				SqlGenerator = GetDsTableTexte(),
				AutoGenerateChangeSql = true
			};
		}
	}
}
