/*
 * Builds schema and SQL descriptions for the ROUTE_TERMINE, SCRIPT, SEPAMANDAT, SKETCH, STOCKWERK
 * and STOREDGOOGLECALENDAR tables and the Tarif table as static members of the partial
 * TableFactory. Each table's columns come from a GetDsTable method that returns a DsTable filled
 * with RecordProperty entries. The GetTable overloads wrap that DsTable in a TableDescription as
 * its SqlGenerator, either directly or after TableFactoryLegacy.ConvertTable has adapted it to a
 * given DbInfo. The Fix variants either convert a whole TableDescription for a DbInfo or write out
 * select, insert, update and delete SQL with typed parameters by hand. The methods keep no state
 * between calls.
 */
using System;
using System.Data;
using System.Data.Common;

using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		#region IDsTable Definition
		
		/// <summary>
		/// Lists the ROUTE_TERMINE columns in order: ID, ROUTE, JAHR, a count, a one-character
		/// MITARBEITER, twelve timestamp columns TERMIN1 to TERMIN12 and LASTCHANGEID. Each
		/// RecordProperty gives the column name, the SQL type text, a byte size and a W$ string,
		/// then three flags. ID is the only entry with the first flag set. The second flag is set
		/// only on MITARBEITER, the TERMIN columns and LASTCHANGEID.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableRoute_termine()
		{
			// The name passed to the constructor is the database table name in upper case, while
			// the TableDescription methods below pass a mixed-case name such as "Script".
			return new MeldaVex.DBConnection.DsTable("ROUTE_TERMINE")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("ROUTE", "integer", 4, "W$ID", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("ANZAHLKEHRUNGEN", "smallint", 2, "W$SHORTNUM", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN1", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN2", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN3", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN4", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN5", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN6", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN7", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN8", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN9", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN10", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN11", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("TERMIN12", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
				},
			};
		}
		
		#endregion IDsTable Definition

		#region Table Definition

		/// <summary>
		/// Builds the Script description for one database. The SCRIPT DsTable is first passed
		/// through TableFactoryLegacy.ConvertTable with dbVersion, and the converted result becomes
		/// the SqlGenerator, with AutoGenerateChangeSql switched on.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableScript(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Script")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableScript()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Works like the overload above but takes no DbInfo. The DsTable is used as the
 		/// SqlGenerator without conversion, so no database-specific adjustment happens here.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableScript()
		{
			return new MeldaVex.DBConnection.TableDescription("Script")
			{
				SqlGenerator = TableFactory.GetDsTableScript(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the whole TableDescription rather than the DsTable. It builds the plain
		/// description from GetTableScript() and hands it to ConvertTable, so the DsTable inside it
		/// was never converted on its own.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableScriptFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableScript());
		}

        /// <summary>
        /// Hand-written alternative to the generated description. The SQL text and parameter list
        /// are fixed here instead of being derived from GetDsTableScript, so any change to the
        /// SCRIPT columns must be made in both places.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableScriptFix()
		{
			// Insert and update name every column explicitly, while the select uses * and so
			// returns columns in table order. The update also assigns ID=@Id while filtering on
			// ID=@Id, so the key keeps its value. ParameterCreated is set because the parameters
			// are supplied below. @Data has no size, matching the unbounded text blob, and
			// @Original has size 1, matching the char(1) column.
			return new MeldaVex.DBConnection.TableDescription("Script")
			{
SqlSelect = @"SELECT  * 
							FROM SCRIPT",
SqlInsert = @"INSERT INTO SCRIPT (
							ID, TYP, DATA, ORIGINAL)
							VALUES (
							@Id, @Typ, @Data, @Original)",
SqlUpdate = @"UPDATE SCRIPT SET
							ID=@Id, TYP=@Typ, DATA=@Data, ORIGINAL=@Original
							WHERE ID=@Id",
SqlDelete = @"DELETE FROM SCRIPT WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =  
				{
					new SqlParameterData("@Id" , DbType.Int32),
					new SqlParameterData("@Typ" , DbType.Int32),
					new SqlParameterData("@Data" , DbType.String),
					new SqlParameterData("@Original" , DbType.String, 1),
				},
	ParameterCreated = true 
			};
		}

		/// <summary>
		/// SCRIPT has four columns. DATA is a text blob (blob sub_type 1) with Int32.MaxValue as
		/// its size and an empty W$ string. ORIGINAL is a one-character field.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableScript()
		{
			return new MeldaVex.DBConnection.DsTable("SCRIPT")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("TYP", "integer", 4, "W$INTEGER", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("DATA", "blob sub_type 1", Int32.MaxValue, "", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("ORIGINAL", "char", 1, "W$BOOL_T", false, false, false),
					
				},
			};
		}

		/// <summary>
		/// Follows the same pattern as GetTableScript(dbVersion), applied to SEPAMANDAT: the
		/// DsTable is converted for the given database and then used as the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableSepamandat(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Sepamandat")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableSepamandat()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Uses the SEPAMANDAT DsTable as the SqlGenerator without any database-specific
 		/// conversion.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableSepamandat()
		{
			return new MeldaVex.DBConnection.TableDescription("Sepamandat")
			{
				SqlGenerator = TableFactory.GetDsTableSepamandat(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Passes the whole plain Sepamandat description, rather than its DsTable, to ConvertTable
		/// for the given database.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableSepamandatFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableSepamandat());
		}

        /// <summary>
        /// Hand-coded access to the twenty SEPAMANDAT columns. The column lists in insert and
        /// update, the parameter names and the Parameters list must stay in step with
        /// GetDsTableSepamandat.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableSepamandatFix()
		{
			// Parameter names follow the column names with one exception: CHANGED is bound to
			// @Ischanged in both insert and update. String sizes repeat the varchar widths of the
			// DsTable, for example 34 for each IBAN column and 11 for each BIC column, and the
			// char(1) flag columns use size 1. @Vertrag is Binary because VERTRAG is a blob.
			return new MeldaVex.DBConnection.TableDescription("Sepamandat")
			{
SqlSelect = @"SELECT  * 
							FROM SEPAMANDAT",
SqlInsert = @"INSERT INTO SEPAMANDAT (
							ID, DATUMUNTERSCHRIFT, DATUMLASTUSED, AKTIV, CHANGED, IBAN, BIC, OLDIBAN, OLDBIC, CHANGED2, IBAN2, BIC2, NAME, ADRESSE, PLZ, ORT, STAAT, VERTRAG, EINZUGID, LASTCHANGEID)
							VALUES (
							@Id, @Datumunterschrift, @Datumlastused, @Aktiv, @Ischanged, @Iban, @Bic, @Oldiban, @Oldbic, @Changed2, @Iban2, @Bic2, @Name, @Adresse, @Plz, @Ort, @Staat, @Vertrag, @Einzugid, @Lastchangeid)",
SqlUpdate = @"UPDATE SEPAMANDAT SET
							ID=@Id, DATUMUNTERSCHRIFT=@Datumunterschrift, DATUMLASTUSED=@Datumlastused, AKTIV=@Aktiv, CHANGED=@Ischanged, IBAN=@Iban, BIC=@Bic, OLDIBAN=@Oldiban, OLDBIC=@Oldbic, CHANGED2=@Changed2, IBAN2=@Iban2, BIC2=@Bic2, NAME=@Name, ADRESSE=@Adresse, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, VERTRAG=@Vertrag, EINZUGID=@Einzugid, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id",
SqlDelete = @"DELETE FROM SEPAMANDAT WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =  
				{
					new SqlParameterData("@Id" , DbType.Int32),
					new SqlParameterData("@Datumunterschrift" , DbType.DateTime),
					new SqlParameterData("@Datumlastused" , DbType.DateTime),
					new SqlParameterData("@Aktiv" , DbType.String, 1),
					new SqlParameterData("@Ischanged" , DbType.String, 1),
					new SqlParameterData("@Iban" , DbType.String, 34),
					new SqlParameterData("@Bic" , DbType.String, 11),
					new SqlParameterData("@Oldiban" , DbType.String, 34),
					new SqlParameterData("@Oldbic" , DbType.String, 11),
					new SqlParameterData("@Changed2" , DbType.String, 1),
					new SqlParameterData("@Iban2" , DbType.String, 34),
					new SqlParameterData("@Bic2" , DbType.String, 11),
					new SqlParameterData("@Name" , DbType.String, 255),
					new SqlParameterData("@Adresse" , DbType.String, 255),
					new SqlParameterData("@Plz" , DbType.String, 6),
					new SqlParameterData("@Ort" , DbType.String, 40),
					new SqlParameterData("@Staat" , DbType.String, 3),
					new SqlParameterData("@Vertrag" , DbType.Binary),
					new SqlParameterData("@Einzugid" , DbType.Int32),
					new SqlParameterData("@Lastchangeid" , DbType.Int32),
				},
	ParameterCreated = true 
			};
		}

		/// <summary>
		/// The twenty SEPAMANDAT columns are two timestamps, three one-character flag columns,
		/// three IBAN/BIC pairs, name and address fields, a VERTRAG blob and two reference
		/// integers. Only DATUMUNTERSCHRIFT uses W$DATUM_NOW; DATUMLASTUSED uses W$DATUM. The
		/// second flag is false for ID, DATUMUNTERSCHRIFT, AKTIV, CHANGED, CHANGED2, PLZ and STAAT,
		/// and true for the rest.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableSepamandat()
		{
			return new MeldaVex.DBConnection.DsTable("SEPAMANDAT")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("DATUMUNTERSCHRIFT", "timestamp", 8, "W$DATUM_NOW", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("DATUMLASTUSED", "timestamp", 8, "W$DATUM", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("CHANGED", "char", 1, "W$BOOL_T", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("BIC", "varchar", 11, "W$BIC", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("OLDIBAN", "varchar", 34, "W$IBAN", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("OLDBIC", "varchar", 11, "W$BIC", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("CHANGED2", "char", 1, "W$BOOL_T", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("IBAN2", "varchar", 34, "W$IBAN", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("BIC2", "varchar", 11, "W$BIC", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("NAME", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("ADRESSE", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("ORT", "varchar", 40, "W$TEXT40", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("VERTRAG", "blob", Int32.MaxValue, "", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("EINZUGID", "integer", 4, "W$REFID", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false),
					
				},
			};
		}

		/// <summary>
		/// Follows the same per-database pattern for SKETCH: ConvertTable is applied to the DsTable
		/// first, and the result becomes the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableSketch(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Sketch")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableSketch()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Uses the SKETCH DsTable directly as the SqlGenerator, without a DbInfo.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableSketch()
		{
			return new MeldaVex.DBConnection.TableDescription("Sketch")
			{
				SqlGenerator = TableFactory.GetDsTableSketch(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the complete plain Sketch description for dbVersion instead of converting only
		/// its DsTable.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableSketchFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableSketch());
		}

        /// <summary>
        /// Hand-written SQL for SKETCH. Its five columns and parameters must match
        /// GetDsTableSketch.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableSketchFix()
		{
			// @Grundriss and @Aufriss are Binary and @Notiz is String, none of them sized, which
			// mirrors the blob and blob sub_type 1 columns. @Objektnr has size 10 to match the
			// varchar(10) OBJEKTNR. As elsewhere, the update writes ID back to its own value.
			return new MeldaVex.DBConnection.TableDescription("Sketch")
			{
SqlSelect = @"SELECT  * 
							FROM SKETCH",
SqlInsert = @"INSERT INTO SKETCH (
							ID, OBJEKTNR, GRUNDRISS, AUFRISS, NOTIZ)
							VALUES (
							@Id, @Objektnr, @Grundriss, @Aufriss, @Notiz)",
SqlUpdate = @"UPDATE SKETCH SET
							ID=@Id, OBJEKTNR=@Objektnr, GRUNDRISS=@Grundriss, AUFRISS=@Aufriss, NOTIZ=@Notiz
							WHERE ID=@Id",
SqlDelete = @"DELETE FROM SKETCH WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =  
				{
					new SqlParameterData("@Id" , DbType.Int32),
					new SqlParameterData("@Objektnr" , DbType.String, 10),
					new SqlParameterData("@Grundriss" , DbType.Binary),
					new SqlParameterData("@Aufriss" , DbType.Binary),
					new SqlParameterData("@Notiz" , DbType.String),
				},
	ParameterCreated = true 
			};
		}

		/// <summary>
		/// Apart from ID, OBJEKTNR is the only column with the second flag false. The three blob
		/// columns carry an empty W$ string and Int32.MaxValue as their size.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableSketch()
		{
			return new MeldaVex.DBConnection.DsTable("SKETCH")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("OBJEKTNR", "varchar", 10, "W$OBJNR", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("GRUNDRISS", "blob", Int32.MaxValue, "", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("AUFRISS", "blob", Int32.MaxValue, "", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("NOTIZ", "blob sub_type 1", Int32.MaxValue, "", false, true, false),
					
				},
			};
		}

		/// <summary>
		/// Follows the same per-database pattern for STOCKWERK: the converted DsTable becomes the
		/// SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableStockwerk(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Stockwerk")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableStockwerk()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Uses the STOCKWERK DsTable directly as the SqlGenerator, without a DbInfo.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableStockwerk()
		{
			return new MeldaVex.DBConnection.TableDescription("Stockwerk")
			{
				SqlGenerator = TableFactory.GetDsTableStockwerk(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the complete plain Stockwerk description for dbVersion.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableStockwerkFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableStockwerk());
		}

        /// <summary>
        /// Hand-written SQL for STOCKWERK. Its column and parameter lists must match
        /// GetDsTableStockwerk.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableStockwerkFix()
		{
			// @Lfdnr is Int16, matching the two-byte smallint LFDNR. @Typ is a 255-character
			// string for the varchar(255) TYP, whereas TYP in SCRIPT is an integer. @Bezeichnung
			// uses size 40, matching its varchar(40) column.
			return new MeldaVex.DBConnection.TableDescription("Stockwerk")
			{
SqlSelect = @"SELECT  * 
							FROM STOCKWERK",
SqlInsert = @"INSERT INTO STOCKWERK (
							ID, GEBAEUDEID, BEZEICHNUNG, TYP, LFDNR)
							VALUES (
							@Id, @Gebaeudeid, @Bezeichnung, @Typ, @Lfdnr)",
SqlUpdate = @"UPDATE STOCKWERK SET
							ID=@Id, GEBAEUDEID=@Gebaeudeid, BEZEICHNUNG=@Bezeichnung, TYP=@Typ, LFDNR=@Lfdnr
							WHERE ID=@Id",
SqlDelete = @"DELETE FROM STOCKWERK WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =  
				{
					new SqlParameterData("@Id" , DbType.Int32),
					new SqlParameterData("@Gebaeudeid" , DbType.Int32),
					new SqlParameterData("@Bezeichnung" , DbType.String, 40),
					new SqlParameterData("@Typ" , DbType.String, 255),
					new SqlParameterData("@Lfdnr" , DbType.Int16),
				},
	ParameterCreated = true 
			};
		}

		/// <summary>
		/// BEZEICHNUNG and TYP carry an empty W$ string, unlike the other columns. GEBAEUDEID and
		/// TYP are the only columns with the second flag set.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableStockwerk()
		{
			return new MeldaVex.DBConnection.DsTable("STOCKWERK")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("GEBAEUDEID", "integer", 4, "W$REFID", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("BEZEICHNUNG", "varchar", 40, "", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("TYP", "varchar", 255, "", false, true, false),
					new MeldaVex.DBConnection.RecordProperty("LFDNR", "smallint", 2, "W$SHORTNUM", false, false, false),
					
				},
			};
		}

		/// <summary>
		/// Follows the same per-database pattern for STOREDGOOGLECALENDAR: ConvertTable runs on the
		/// DsTable, and its result becomes the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableStoredgooglecalendar(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Storedgooglecalendar")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableStoredgooglecalendar()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Uses the STOREDGOOGLECALENDAR DsTable directly as the SqlGenerator, without a DbInfo.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableStoredgooglecalendar()
		{
			return new MeldaVex.DBConnection.TableDescription("Storedgooglecalendar")
			{
				SqlGenerator = TableFactory.GetDsTableStoredgooglecalendar(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the complete plain Storedgooglecalendar description for dbVersion.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableStoredgooglecalendarFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableStoredgooglecalendar());
		}

        /// <summary>
        /// Hand-written SQL for STOREDGOOGLECALENDAR. Its three columns and parameters must stay in
        /// step with GetDsTableStoredgooglecalendar.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableStoredgooglecalendarFix()
		{
			// MITARBEITER is bound as a one-character string, the same width as its char(1)
			// column, and GOOGLENAME takes up to 255 characters.
			return new MeldaVex.DBConnection.TableDescription("Storedgooglecalendar")
			{
SqlSelect = @"SELECT  * 
							FROM STOREDGOOGLECALENDAR",
SqlInsert = @"INSERT INTO STOREDGOOGLECALENDAR (
							ID, MITARBEITER, GOOGLENAME)
							VALUES (
							@Id, @Mitarbeiter, @Googlename)",
SqlUpdate = @"UPDATE STOREDGOOGLECALENDAR SET
							ID=@Id, MITARBEITER=@Mitarbeiter, GOOGLENAME=@Googlename
							WHERE ID=@Id",
SqlDelete = @"DELETE FROM STOREDGOOGLECALENDAR WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =  
				{
					new SqlParameterData("@Id" , DbType.Int32),
					new SqlParameterData("@Mitarbeiter" , DbType.String, 1),
					new SqlParameterData("@Googlename" , DbType.String, 255),
				},
	ParameterCreated = true 
			};
		}

		/// <summary>
		/// All three columns have the second flag false. MITARBEITER uses W$GESELLE here, whereas
		/// the MITARBEITER column of ROUTE_TERMINE uses W$GESELLE_N with the second flag set.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableStoredgooglecalendar()
		{
			return new MeldaVex.DBConnection.DsTable("STOREDGOOGLECALENDAR")
			{
				Properties = 
				{ 
					new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new MeldaVex.DBConnection.RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false),
					new MeldaVex.DBConnection.RecordProperty("GOOGLENAME", "varchar", 255, "W$GOOGLEID", false, false, false),
					
				},
			};
		}

		/// <summary>
		/// Follows the same per-database pattern for Tarif: GetDsTableTarif is converted with
		/// dbVersion, and the result becomes the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableTarif(MeldaVex.DBConnection.DbInfo dbVersion) {
			return new MeldaVex.DBConnection.TableDescription("Tarif")
			{
				SqlGenerator = QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableTarif()),
				AutoGenerateChangeSql = true
			};
			
		}
 		
 		/// <summary>
 		/// Uses the result of GetDsTableTarif directly as the SqlGenerator, without any
 		/// database-specific conversion.
 		/// </summary>
 		public static MeldaVex.DBConnection.TableDescription GetTableTarif()
		{
			return new MeldaVex.DBConnection.TableDescription("Tarif")
			{
				SqlGenerator = TableFactory.GetDsTableTarif(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the complete plain Tarif description for dbVersion, following the other
		/// Fix(dbVersion) methods.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableTarifFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTarif());
		}

		#endregion Table Definition
	}
	
}
