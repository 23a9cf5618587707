/*
 * Describes database tables in two forms: column lists and descriptions that carry SQL statements.
 * For each table a GetDsTable method lists its columns as RecordProperty entries, each with a
 * name, SQL type, size, domain string, three flags and a trailing null. The parameterless GetTable
 * method wraps that list as the SqlGenerator of a new TableDescription. The overloads that take a
 * DbInfo route either the column list or the finished description through
 * TableFactoryLegacy.ConvertTable, so their result depends on the given database version. The
 * parameterless Fix methods instead spell out SELECT, INSERT, UPDATE and DELETE text and a typed
 * parameter list, in the same column order as the column list. No static fields are used, and
 * every method that does not convert builds new objects on each call.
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
		/// Builds only the column list for ARBEIT; no TableDescription for this table is built in
		/// this file. ID is the only column with its first flag set. That is the same flag position
		/// that marks the column other tables' Fix statements match in their WHERE clause.
		/// </summary>
		public static DsTable GetDsTableArbeit()
		{
			// Sizes follow the SQL type. Integer, smallint and timestamp columns use their storage
			// width (4, 2 and 8), char and varchar use their character count, and the text blob
			// DETAILTEXT uses 2147483647, the largest Int32. Prices share the decimal W$CURRENCY
			// domain, while STK, GM and ANZAHL share the numeric W$STK domain.
			return new DsTable("ARBEIT")
			{
				Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null)
				              ,new RecordProperty("AUFTRAGID", "integer", 4, "W$ID", false, false, false, null)
				              ,new RecordProperty("LFDNR", "smallint", 2, "W$LFDNR", false, false, false, null)
				              ,new RecordProperty("TARIFTYP", "smallint", 2, "W$SHORTNUM", false, false, false, null)
				              ,new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true, false, null)
				              ,new RecordProperty("KBID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("KEHRMONAT", "smallint", 2, "W$MONAT", false, false, false, null)
				              ,new RecordProperty("EXTRA", "char", 1, "W$BOOL_F", false, false, false, null)
				              ,new RecordProperty("EINHEITHL", "varchar", 10, "W$EINHEIT", false, true, false, null)
				              ,new RecordProperty("BEZEICHNUNG", "varchar", 80, "W$TEXT80", false, true, false, null)
				              ,new RecordProperty("DETAILTEXT", "blob sub_type 1", 2147483647, "", false, true, false, null)
				              ,new RecordProperty("RECHNUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
				              ,new RecordProperty("STK", "numeric", 4, "W$STK", false, false, false, null)
				              ,new RecordProperty("GM", "numeric", 4, "W$STK", false, false, false, null)
				              ,new RecordProperty("ANZAHL", "numeric", 4, "W$STK", false, false, false, null)
				              ,new RecordProperty("HLPREIS", "decimal", 8, "W$CURRENCY", false, false, false, null)
				              ,new RecordProperty("NLPREIS", "decimal", 8, "W$CURRENCY", false, false, false, null)
				              ,new RecordProperty("EKPREIS", "decimal", 8, "W$CURRENCY", false, false, false, null)
				              ,new RecordProperty("EKNEBENPREIS", "decimal", 8, "W$CURRENCY", false, false, false, null)
				              ,new RecordProperty("ZUSCHLAG", "numeric", 4, "W$PROZENT", false, false, false, null)
				              ,new RecordProperty("KEHRTAG", "varchar", 60, "", false, true, false, null)
				              ,new RecordProperty("MITARBEITER", "varchar", 12, "W$GESELLE_12", false, true, false, null)
				              ,new RecordProperty("KONTONAME", "integer", 4, "W$ID", false, false, false, null)
				              ,new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("ZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware variant. The column list from GetDsTableArchivdb is passed with dbVersion
		/// to TableFactoryLegacy.ConvertTable, and the returned object becomes the SqlGenerator of
		/// a new description named Archivdb.
		/// </summary>
		public static TableDescription GetTableArchivdb(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Archivdb");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableArchivdb());
			// Every description this file constructs itself sets this flag, including the
			// hand-written Fix descriptions.
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Same shape as the DbInfo overload, but the DsTable is used unconverted as the
		/// SqlGenerator, so the result does not depend on any database version.
		/// </summary>
		public static TableDescription GetTableArchivdb()
		{
			var tableDesc = new TableDescription("Archivdb");
			tableDesc.SqlGenerator = GetDsTableArchivdb();
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Converts a whole description rather than a bare column list. The input is the
		/// generator-based description from the parameterless GetTableArchivdb, passed to the
		/// ConvertTable overload that takes a TableDescription. Its result is returned as is, and
		/// this method sets nothing on it.
		/// </summary>
		public static TableDescription GetTableArchivdbFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableArchivdb());
		}

		public static TableDescription GetTableArchivdbFix()
		{
			// UPDATE writes ID from the same @Id it matches in WHERE, so it rewrites the key with
			// its own value and cannot move a row to another key. Parameter types mirror
			// GetDsTableArchivdb: smallint ID is Int16, varchar(40) SERVER is a String of 40,
			// timestamp DATUM is DateTime, and char(1) ISDB is a String of 1.
			var tableDesc = new TableDescription("Archivdb")
			{
				SqlSelect = @"SELECT  * 
							FROM ARCHIVDB",
				SqlInsert = @"INSERT INTO ARCHIVDB (
							ID, SERVER, PFAD, DATUM, ISDB)
							VALUES (
							@Id, @Server, @Pfad, @Datum, @Isdb)",
				SqlUpdate = @"UPDATE ARCHIVDB SET
							ID=@Id, SERVER=@Server, PFAD=@Pfad, DATUM=@Datum, ISDB=@Isdb
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM ARCHIVDB WHERE ID=@Id",
				AutoGenerateChangeSql = true,
                Parameters = { new SqlParameterData("@Id", DbType.Int16),
                               new SqlParameterData("@Server", DbType.String, 40),
                               new SqlParameterData("@Pfad", DbType.String, 255),
                               new SqlParameterData("@Datum", DbType.DateTime),
                               new SqlParameterData("@Isdb", DbType.String, 1) },
                ParameterCreated = true
			};
			return tableDesc;
		}

		public static DsTable GetDsTableArchivdb()
		{
			return new DsTable("ARCHIVDB")
			{
				Properties = {new RecordProperty("ID", "smallint", 2, "W$SHORTNUM", true, false, false, null)
				              ,new RecordProperty("SERVER", "varchar", 40, "W$NAME", false, false, false, null)
				              ,new RecordProperty("PFAD", "varchar", 255, "W$PFAD", false, false, false, null)
				              ,new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null)
				              ,new RecordProperty("ISDB", "char", 1, "W$BOOL_T", false, false, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware AUFGABEN description, built the same way as GetTableArchivdb(DbInfo) but
		/// from GetDsTableAufgaben.
		/// </summary>
		public static TableDescription GetTableAufgaben(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Aufgaben");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableAufgaben());
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Unconverted AUFGABEN description; its column list is used directly as the SqlGenerator.
		/// </summary>
		public static TableDescription GetTableAufgaben()
		{
			var tableDesc = new TableDescription("Aufgaben");
			tableDesc.SqlGenerator = GetDsTableAufgaben();
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Passes the generator-based description from GetTableAufgaben, not the hand-written one,
		/// to ConvertTable together with dbVersion.
		/// </summary>
		public static TableDescription GetTableAufgabenFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableAufgaben());
		}

		public static TableDescription GetTableAufgabenFix()
		{
			// The text blobs TEXT and STRINGFELD bind as String with no length. Sized columns
			// reuse their declared length: BEZEICHNUNG varchar(255) becomes a String of 255, and
			// MITARBEITER char(1) becomes a String of 1. The smallint PERIODE and TERMINTYP bind
			// as Int16.
			var tableDesc = new TableDescription("Aufgaben")
			{
				SqlSelect = @"SELECT  * 
							FROM AUFGABEN",
				SqlInsert = @"INSERT INTO AUFGABEN (
							ID, OBJEKT, MITARBEITER, DATUM, BEZEICHNUNG, TEXT, PERIODE, TERMINTYP, PARTEIID, REFERENZID, REFERENZ, LETZTEDURCHFUEHRUNG, NAECHSTERTERMIN, FAELLIGBIS, LASTCHANGEID, BASISDATUM, STRINGFELD)
							VALUES (
							@Id, @Objekt, @Mitarbeiter, @Datum, @Bezeichnung, @Text, @Periode, @Termintyp, @Parteiid, @Referenzid, @Referenz, @Letztedurchfuehrung, @Naechstertermin, @Faelligbis, @Lastchangeid, @Basisdatum, @Stringfeld)",
				SqlUpdate = @"UPDATE AUFGABEN SET
							ID=@Id, OBJEKT=@Objekt, MITARBEITER=@Mitarbeiter, DATUM=@Datum, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, PERIODE=@Periode, TERMINTYP=@Termintyp, PARTEIID=@Parteiid, REFERENZID=@Referenzid, REFERENZ=@Referenz, LETZTEDURCHFUEHRUNG=@Letztedurchfuehrung, NAECHSTERTERMIN=@Naechstertermin, FAELLIGBIS=@Faelligbis, LASTCHANGEID=@Lastchangeid, BASISDATUM=@Basisdatum, STRINGFELD=@Stringfeld
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM AUFGABEN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
                Parameters = { new SqlParameterData("@Id", DbType.Int32),
                               new SqlParameterData("@Objekt", DbType.String, 10),
                               new SqlParameterData("@Mitarbeiter", DbType.String, 1),
                               new SqlParameterData("@Datum", DbType.DateTime),
                               new SqlParameterData("@Bezeichnung", DbType.String, 255),
                               new SqlParameterData("@Text", DbType.String),
                               new SqlParameterData("@Periode", DbType.Int16),
                               new SqlParameterData("@Termintyp", DbType.Int16),
                               new SqlParameterData("@Parteiid", DbType.Int32),
                               new SqlParameterData("@Referenzid", DbType.Int32),
                               new SqlParameterData("@Referenz", DbType.String, 10),
                               new SqlParameterData("@Letztedurchfuehrung", DbType.DateTime),
                               new SqlParameterData("@Naechstertermin", DbType.DateTime),
                               new SqlParameterData("@Faelligbis", DbType.DateTime),
                               new SqlParameterData("@Lastchangeid", DbType.Int32),
                               new SqlParameterData("@Basisdatum", DbType.DateTime),
                               new SqlParameterData("@Abgeschlossen", DbType.String, 0),
                               new SqlParameterData("@Stringfeld", DbType.String) },
                ParameterCreated = true
			};
			return tableDesc;
		}

		/// <summary>
		/// ABGESCHLOSSEN is the only column in this file with the third flag set and a size of 0.
		/// It is also the one AUFGABEN column that the Fix INSERT and UPDATE statements omit.
		/// </summary>
		public static DsTable GetDsTableAufgaben()
		{
			// TEXT, TERMINTYP, ABGESCHLOSSEN and STRINGFELD have an empty domain string, so they
			// are described by SQL type and size alone. The four date columns share the timestamp
			// W$DATUM domain.
			return new DsTable("AUFGABEN")
			{
				Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null)
				              ,new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false, null)
				              ,new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null)
				              ,new RecordProperty("DATUM", "timestamp", 8, "W$DATUM", false, true, false, null)
				              ,new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
				              ,new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false, null)
				              ,new RecordProperty("PERIODE", "smallint", 2, "W$SHORTNUM", false, false, false, null)
				              ,new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false, null)
				              ,new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false, null)
				              ,new RecordProperty("LETZTEDURCHFUEHRUNG", "timestamp", 8, "W$DATUM", false, true, false, null)
				              ,new RecordProperty("NAECHSTERTERMIN", "timestamp", 8, "W$DATUM", false, true, false, null)
				              ,new RecordProperty("FAELLIGBIS", "timestamp", 8, "W$DATUM", false, true, false, null)
				              ,new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("BASISDATUM", "timestamp", 8, "W$DATUM", false, true, false, null)
				              ,new RecordProperty("ABGESCHLOSSEN", "char", 0, "", false, true, true, null)
				              ,new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware AUFTRAG description: GetDsTableAuftrag goes through ConvertTable, and the
		/// result becomes the SqlGenerator.
		/// </summary>
		public static TableDescription GetTableAuftrag(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Auftrag");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableAuftrag());
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Unconverted AUFTRAG description, using the column list directly as its SqlGenerator.
		/// </summary>
		public static TableDescription GetTableAuftrag()
		{
			var tableDesc = new TableDescription("Auftrag");
			tableDesc.SqlGenerator = GetDsTableAuftrag();
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Converts the generator-based AUFTRAG description from the parameterless GetTableAuftrag
		/// for the given database version.
		/// </summary>
		public static TableDescription GetTableAuftragFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableAuftrag());
		}

		/// <summary>
		/// Hand-written AUFTRAG statements keyed on ID. Their 25 columns and 25 parameters follow
		/// the order of GetDsTableAuftrag one for one, so adding a column means extending the
		/// column list, both statements and the parameter list at the same position.
		/// </summary>
		public static TableDescription GetTableAuftragFix()
		{
			// The two fractional columns bind to different floating types. SKONTO, numeric of size
			// 4, binds as Single, while BEZAHLT, decimal of size 8, binds as Double. JAHR, FIRMA,
			// STATUS, TERMINTYP, ISBRUTTO, VONMONAT, BISMONAT and OBJGEBMONAT are smallints and
			// bind as Int16.
			var tableDesc = new TableDescription("Auftrag")
			{
				SqlSelect = @"SELECT  * 
							FROM AUFTRAG",
				SqlInsert = @"INSERT INTO AUFTRAG (
							ID, OBJEKT, JAHR, PARTEIID, FIRMA, KUNDE, STATUS, TERMINID, ERLEDIGTID, RECHNUNGID, TEXT, FUSSTEXT, BEITEXT, SKONTO, ERTRAGSGRUPPE, AUFTRAGSNR, BELEGNR, TERMINTYP, ISBRUTTO, VONMONAT, BISMONAT, OBJGEBMONAT, BEZAHLT, KASSAKONTO, LASTCHANGEID)
							VALUES (
							@Id, @Objekt, @Jahr, @Parteiid, @Firma, @Kunde, @Status, @Terminid, @Erledigtid, @Rechnungid, @Text, @Fusstext, @Beitext, @Skonto, @Ertragsgruppe, @Auftragsnr, @Belegnr, @Termintyp, @Isbrutto, @Vonmonat, @Bismonat, @Objgebmonat, @Bezahlt, @Kassakonto, @Lastchangeid)",
				SqlUpdate = @"UPDATE AUFTRAG SET
							ID=@Id, OBJEKT=@Objekt, JAHR=@Jahr, PARTEIID=@Parteiid, FIRMA=@Firma, KUNDE=@Kunde, STATUS=@Status, TERMINID=@Terminid, ERLEDIGTID=@Erledigtid, RECHNUNGID=@Rechnungid, TEXT=@Text, FUSSTEXT=@Fusstext, BEITEXT=@Beitext, SKONTO=@Skonto, ERTRAGSGRUPPE=@Ertragsgruppe, AUFTRAGSNR=@Auftragsnr, BELEGNR=@Belegnr, TERMINTYP=@Termintyp, ISBRUTTO=@Isbrutto, VONMONAT=@Vonmonat, BISMONAT=@Bismonat, OBJGEBMONAT=@Objgebmonat, BEZAHLT=@Bezahlt, KASSAKONTO=@Kassakonto, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM AUFTRAG WHERE ID=@Id",
				AutoGenerateChangeSql = true,
                Parameters = { new SqlParameterData("@Id", DbType.Int32),
                               new SqlParameterData("@Objekt", DbType.String, 10),
                               new SqlParameterData("@Jahr", DbType.Int16),
                               new SqlParameterData("@Parteiid", DbType.Int32),
                               new SqlParameterData("@Firma", DbType.Int16),
                               new SqlParameterData("@Kunde", DbType.String, 10),
                               new SqlParameterData("@Status", DbType.Int16),
                               new SqlParameterData("@Terminid", DbType.Int32),
                               new SqlParameterData("@Erledigtid", DbType.Int32),
                               new SqlParameterData("@Rechnungid", DbType.Int32),
                               new SqlParameterData("@Text", DbType.String),
                               new SqlParameterData("@Fusstext", DbType.String),
                               new SqlParameterData("@Beitext", DbType.String),
                               new SqlParameterData("@Skonto", DbType.Single),
                               new SqlParameterData("@Ertragsgruppe", DbType.Int32),
                               new SqlParameterData("@Auftragsnr", DbType.String, 40),
                               new SqlParameterData("@Belegnr", DbType.String, 40),
                               new SqlParameterData("@Termintyp", DbType.Int16),
                               new SqlParameterData("@Isbrutto", DbType.Int16),
                               new SqlParameterData("@Vonmonat", DbType.Int16),
                               new SqlParameterData("@Bismonat", DbType.Int16),
                               new SqlParameterData("@Objgebmonat", DbType.Int16),
                               new SqlParameterData("@Bezahlt", DbType.Double),
                               new SqlParameterData("@Kassakonto", DbType.Int32),
                               new SqlParameterData("@Lastchangeid", DbType.Int32) },
                ParameterCreated = true
			};
			return tableDesc;
		}

		/// <summary>
		/// The three text blobs TEXT, FUSSTEXT and BEITEXT use 2147483647 as their size, and their
		/// Fix parameters carry no length. VONMONAT, BISMONAT, OBJGEBMONAT, SKONTO and TERMINTYP
		/// have an empty domain string.
		/// </summary>
		public static DsTable GetDsTableAuftrag()
		{
			return new DsTable("AUFTRAG")
			{
				Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null)
				              ,new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null)
				              ,new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null)
				              ,new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null)
				              ,new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false, null)
				              ,new RecordProperty("STATUS", "smallint", 2, "W$SHORTNUM_N", false, true, false, null)
				              ,new RecordProperty("TERMINID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("RECHNUNGID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false, null)
				              ,new RecordProperty("FUSSTEXT", "blob sub_type 1", 2147483647, "", false, true, false, null)
				              ,new RecordProperty("BEITEXT", "blob sub_type 1", 2147483647, "", false, true, false, null)
				              ,new RecordProperty("SKONTO", "numeric", 4, "", false, true, false, null)
				              ,new RecordProperty("ERTRAGSGRUPPE", "integer", 4, "W$EINGABEREF_N", false, true, false, null)
				              ,new RecordProperty("AUFTRAGSNR", "varchar", 40, "W$TEXT40", false, true, false, null)
				              ,new RecordProperty("BELEGNR", "varchar", 40, "W$TEXT40", false, true, false, null)
				              ,new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false, null)
				              ,new RecordProperty("ISBRUTTO", "smallint", 2, "W$ISBRUTTO", false, false, false, null)
				              ,new RecordProperty("VONMONAT", "smallint", 2, "", false, true, false, null)
				              ,new RecordProperty("BISMONAT", "smallint", 2, "", false, true, false, null)
				              ,new RecordProperty("OBJGEBMONAT", "smallint", 2, "", false, true, false, null)
				              ,new RecordProperty("BEZAHLT", "decimal", 8, "W$CURRENCY_N", false, true, false, null)
				              ,new RecordProperty("KASSAKONTO", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware BANK description, built from GetDsTableBank through ConvertTable.
		/// </summary>
		public static TableDescription GetTableBank(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Bank");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBank());
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Unconverted BANK description with the column list as its SqlGenerator.
		/// </summary>
		public static TableDescription GetTableBank()
		{
			var tableDesc = new TableDescription("Bank");
			tableDesc.SqlGenerator = GetDsTableBank();
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Converts the generator-based BANK description from the parameterless GetTableBank for
		/// the given database version.
		/// </summary>
		public static TableDescription GetTableBankFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableBank());
		}

		public static TableDescription GetTableBankFix()
		{
			// Five columns in GetDsTableBank order. SWIFT binds as a String of 11 and BANKNAME as
			// a String of 80, taken from their varchar lengths.
			var tableDesc = new TableDescription("Bank")
			{
				SqlSelect = @"SELECT  * 
							FROM BANK",
				SqlInsert = @"INSERT INTO BANK (
							BLZ, SWIFT, BANKNAME, ID, LASTCHANGEID)
							VALUES (
							@Blz, @Swift, @Bankname, @Id, @Lastchangeid)",
				SqlUpdate = @"UPDATE BANK SET
							BLZ=@Blz, SWIFT=@Swift, BANKNAME=@Bankname, ID=@Id, LASTCHANGEID=@Lastchangeid
							WHERE BLZ=@Blz",
				SqlDelete = @"DELETE FROM BANK WHERE BLZ=@Blz",
				AutoGenerateChangeSql = true,
                Parameters = { new SqlParameterData("@Blz", DbType.Int32),
                               new SqlParameterData("@Swift", DbType.String, 11),
                               new SqlParameterData("@Bankname", DbType.String, 80),
                               new SqlParameterData("@Id", DbType.Int32),
                               new SqlParameterData("@Lastchangeid", DbType.Int32) },
                ParameterCreated = true
			};
			return tableDesc;
		}

		/// <summary>
		/// BLZ carries the key flag and the W$BLZ domain. ID uses the W$LOGID domain and has no key
		/// flag, while the ID columns of ARBEIT, AUFGABEN, AUFTRAG and BANKKONTO use W$ID.
		/// </summary>
		public static DsTable GetDsTableBank()
		{
			return new DsTable("BANK")
			{
				Properties = {new RecordProperty("BLZ", "integer", 4, "W$BLZ", true, false, false, null)
				              ,new RecordProperty("SWIFT", "varchar", 11, "", false, true, false, null)
				              ,new RecordProperty("BANKNAME", "varchar", 80, "W$TEXT80", false, true, false, null)
				              ,new RecordProperty("ID", "integer", 4, "W$LOGID", false, false, false, null)
				              ,new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware BANKKONTO description, built from GetDsTableBankkonto through
		/// ConvertTable.
		/// </summary>
		public static TableDescription GetTableBankkonto(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Bankkonto");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBankkonto());
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Unconverted BANKKONTO description with the column list as its SqlGenerator.
		/// </summary>
		public static TableDescription GetTableBankkonto()
		{
			var tableDesc = new TableDescription("Bankkonto");
			tableDesc.SqlGenerator = GetDsTableBankkonto();
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}

		/// <summary>
		/// Converts the generator-based BANKKONTO description from the parameterless
		/// GetTableBankkonto for the given database version.
		/// </summary>
		public static TableDescription GetTableBankkontoFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableBankkonto());
		}

		public static TableDescription GetTableBankkontoFix()
		{
			// The 11 parameters mirror the column lengths. IBAN varchar(34) binds as a String of
			// 34, KTONR as a String of 15, AKTIV char(1) as a String of 1, and both
			// EMPFAENGERZEILE columns as Strings of 80.
			var tableDesc = new TableDescription("Bankkonto")
			{
				SqlSelect = @"SELECT  * 
							FROM BANKKONTO",
				SqlInsert = @"INSERT INTO BANKKONTO (
							ID, BLZ, KTONR, KONTO, SENDER, EMPFAENGER, IBAN, AKTIV, LASTCHANGEID, EMPFAENGERZEILE1, EMPFAENGERZEILE2)
							VALUES (
							@Id, @Blz, @Ktonr, @Konto, @Sender, @Empfaenger, @Iban, @Aktiv, @Lastchangeid, @Empfaengerzeile1, @Empfaengerzeile2)",
				SqlUpdate = @"UPDATE BANKKONTO SET
							ID=@Id, BLZ=@Blz, KTONR=@Ktonr, KONTO=@Konto, SENDER=@Sender, EMPFAENGER=@Empfaenger, IBAN=@Iban, AKTIV=@Aktiv, LASTCHANGEID=@Lastchangeid, EMPFAENGERZEILE1=@Empfaengerzeile1, EMPFAENGERZEILE2=@Empfaengerzeile2
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM BANKKONTO WHERE ID=@Id",
				AutoGenerateChangeSql = true,
                Parameters = { new SqlParameterData("@Id", DbType.Int32),
                               new SqlParameterData("@Blz", DbType.Int32),
                               new SqlParameterData("@Ktonr", DbType.String, 15),
                               new SqlParameterData("@Konto", DbType.Int32),
                               new SqlParameterData("@Sender", DbType.String, 30),
                               new SqlParameterData("@Empfaenger", DbType.String, 30),
                               new SqlParameterData("@Iban", DbType.String, 34),
                               new SqlParameterData("@Aktiv", DbType.String, 1),
                               new SqlParameterData("@Lastchangeid", DbType.Int32),
                               new SqlParameterData("@Empfaengerzeile1", DbType.String, 80),
                               new SqlParameterData("@Empfaengerzeile2", DbType.String, 80) },
                ParameterCreated = true
			};
			return tableDesc;
		}

		/// <summary>
		/// BLZ here is a plain integer column that shares the W$BLZ domain with the BANK key. AKTIV
		/// uses the W$BOOL_T domain, as ISDB does in ARCHIVDB. SENDER and EMPFAENGER have an empty
		/// domain string.
		/// </summary>
		public static DsTable GetDsTableBankkonto()
		{
			return new DsTable("BANKKONTO")
			{
				Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null)
				              ,new RecordProperty("BLZ", "integer", 4, "W$BLZ", false, false, false, null)
				              ,new RecordProperty("KTONR", "varchar", 15, "W$KTONR", false, false, false, null)
				              ,new RecordProperty("KONTO", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("SENDER", "varchar", 30, "", false, true, false, null)
				              ,new RecordProperty("EMPFAENGER", "varchar", 30, "", false, true, false, null)
				              ,new RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true, false, null)
				              ,new RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false, null)
				              ,new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null)
				              ,new RecordProperty("EMPFAENGERZEILE1", "varchar", 80, "W$TEXT80", false, true, false, null)
				              ,new RecordProperty("EMPFAENGERZEILE2", "varchar", 80, "W$TEXT80", false, true, false, null)
				}

			};
		}

		/// <summary>
		/// Version-aware Bearbstatus description, built the same way as the other DbInfo overloads:
		/// GetDsTableBearbstatus supplies the column list that ConvertTable turns into the
		/// SqlGenerator.
		/// </summary>
		public static TableDescription GetTableBearbstatus(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var tableDesc = new TableDescription("Bearbstatus");
			tableDesc.SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBearbstatus());
			tableDesc.AutoGenerateChangeSql = true;
			return tableDesc;
		}
	}
}
