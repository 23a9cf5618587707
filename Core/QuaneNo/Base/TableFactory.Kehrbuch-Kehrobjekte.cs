/*
 * Builds the table metadata the data layer uses for the KEHRBUCH table and for Kehrobjekte. For
 * KEHRBUCH, one method returns a TableDescription with hand-written select, insert, update and
 * delete statements plus a typed parameter list, and another returns a DsTable describing each
 * column. For Kehrobjekte, the descriptions come from GetDsTableKehrobjekte instead of literal
 * SQL, either used directly or passed through TableFactoryLegacy.ConvertTable for a given DbInfo.
 * Every method builds a new object on each call, so a caller can change its result without
 * affecting other callers.
 */
using System;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;
using Tables = QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
        #region Kehrbuch
        /// <summary>
        /// The insert and update statements use the same 25 parameter names as the Parameters list,
        /// so adding a column means editing both statements and the list together. Each string
        /// parameter's size equals the width of the matching column in GetDsTableKehrbuch; for
        /// example, TARIF is 20 in both places and PLANTAG is 60.
        /// </summary>
        public static TableDescription GetTableKehrbuchFix()
        {
            // The update writes every column, KBID included, and finds the row by that same @Kbid
            // value, so the key is written back unchanged. Delete needs only @Kbid, and the select
            // reads every row. ParameterCreated is assigned after the Parameters collection
            // initializer, because object initializer members run in the order they are written.
            return new TableDescription("Kehrbuch")
            {
                SqlSelect = @"SELECT  * 
							FROM KEHRBUCH",
                SqlInsert = @"INSERT INTO KEHRBUCH (
							KBID, PLANLEISTUNG, JAHR, TARIF, KEHRUNGPLAN, KEHRUNG, MITARBEITER, PLANTAG, KEHRTAG, VERSUCHE, ERSCHWERNIS, BRENNSTOFF, STK, GM, PAUSCHALE, ZUSCHLAG, GEBZUSCHLAG, AKTIVIERT, LASTCHANGEID, KEHRINFO, ROUTE, PLANMITARBEITER, ABRSTATUS, ZUSATZINFO, ABREXTRA)
							VALUES (
							@Kbid, @Planleistung, @Jahr, @Tarif, @Kehrungplan, @Kehrung, @Mitarbeiter, @Plantag, @Kehrtag, @Versuche, @Erschwernis, @Brennstoff, @Stk, @Gm, @Pauschale, @Zuschlag, @Gebzuschlag, @Aktiviert, @Lastchangeid, @Kehrinfo, @Route, @Planmitarbeiter, @Abrstatus, @Zusatzinfo, @Abrextra)",
                SqlUpdate = @"UPDATE KEHRBUCH SET
							KBID=@Kbid, PLANLEISTUNG=@Planleistung, JAHR=@Jahr, TARIF=@Tarif, KEHRUNGPLAN=@Kehrungplan, KEHRUNG=@Kehrung, MITARBEITER=@Mitarbeiter, PLANTAG=@Plantag, KEHRTAG=@Kehrtag, VERSUCHE=@Versuche, ERSCHWERNIS=@Erschwernis, BRENNSTOFF=@Brennstoff, STK=@Stk, GM=@Gm, PAUSCHALE=@Pauschale, ZUSCHLAG=@Zuschlag, GEBZUSCHLAG=@Gebzuschlag, AKTIVIERT=@Aktiviert, LASTCHANGEID=@Lastchangeid, KEHRINFO=@Kehrinfo, ROUTE=@Route, PLANMITARBEITER=@Planmitarbeiter, ABRSTATUS=@Abrstatus, ZUSATZINFO=@Zusatzinfo, ABREXTRA=@Abrextra
							WHERE KBID=@Kbid",
                SqlDelete = @"DELETE FROM KEHRBUCH WHERE KBID=@Kbid",

                AutoGenerateChangeSql = true,
                Parameters = {	new SqlParameterData("@Kbid", DbType.Int32),
						new SqlParameterData("@Planleistung", DbType.Int32),
						new SqlParameterData("@Jahr", DbType.Int16),
						new SqlParameterData("@Tarif", DbType.String, 20),
						new SqlParameterData("@Kehrungplan", DbType.String, 12),
						new SqlParameterData("@Kehrung", DbType.String, 12),
						new SqlParameterData("@Mitarbeiter", DbType.String, 12),
						new SqlParameterData("@Plantag", DbType.String, 60),
						new SqlParameterData("@Kehrtag", DbType.String, 60),
						new SqlParameterData("@Versuche", DbType.String, 36),
						new SqlParameterData("@Erschwernis", DbType.String, 2),
						new SqlParameterData("@Brennstoff", DbType.String, 2),
						new SqlParameterData("@Stk", DbType.Single),
						new SqlParameterData("@Gm", DbType.Single),
						new SqlParameterData("@Pauschale", DbType.Double),
						new SqlParameterData("@Zuschlag", DbType.Single),
						new SqlParameterData("@Gebzuschlag", DbType.Single),
						new SqlParameterData("@Aktiviert", DbType.String, 1),
						new SqlParameterData("@Lastchangeid", DbType.Int32),
						new SqlParameterData("@Kehrinfo", DbType.String, 12),
						new SqlParameterData("@Route", DbType.Int32),
						new SqlParameterData("@Planmitarbeiter", DbType.String, 1),
						new SqlParameterData("@Abrstatus", DbType.Int16),
						new SqlParameterData("@Zusatzinfo", DbType.String, 12),
						new SqlParameterData("@Abrextra", DbType.Int16)
					},
                ParameterCreated = true
            };
        }

        /// <summary>
        /// Lists the KEHRBUCH columns in the same order as the statements above. KBID is the only
        /// column whose first flag is true. Some column types differ from their parameter types:
        /// PAUSCHALE is decimal 8 here but a Double parameter, and STK is numeric 4 but a Single
        /// parameter, so a type change must be made in both places.
        /// </summary>
        public static DsTable GetDsTableKehrbuch()
        {
            return new DsTable("KEHRBUCH")
            {
                Properties = {
						new RecordProperty("KBID", "integer", 4, "W$ID", true, false, false),
						new RecordProperty("PLANLEISTUNG", "integer", 4, "W$ID", false, false, false),
						new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
						new RecordProperty("TARIF", "varchar", 20, "W$TARNR", false, false, false),
						new RecordProperty("KEHRUNGPLAN", "char", 12, "W$KEHRSCHEMA", false, false, false),
						new RecordProperty("KEHRUNG", "char", 12, "W$KEHRSCHEMA", false, false, false),
						new RecordProperty("MITARBEITER", "varchar", 12, "W$GESELLE_12", false, true, false),
						new RecordProperty("PLANTAG", "varchar", 60, "", false, true, false),
						new RecordProperty("KEHRTAG", "varchar", 60, "", false, true, false),
						new RecordProperty("VERSUCHE", "varchar", 36, "", false, true, false),
						new RecordProperty("ERSCHWERNIS", "varchar", 2, "", false, true, false),
						new RecordProperty("BRENNSTOFF", "varchar", 2, "", false, true, false),
						new RecordProperty("STK", "numeric", 4, "W$STK", false, false, false),
						new RecordProperty("GM", "numeric", 4, "W$STK", false, false, false),
						new RecordProperty("PAUSCHALE", "decimal", 8, "W$CURRENCY_N", false, true, false),
						new RecordProperty("ZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false),
						new RecordProperty("GEBZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false),
						new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false),
						new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty("KEHRINFO", "varchar", 12, "W$GESELLE_12", false, true, false),
						new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false),
						new RecordProperty("PLANMITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
						new RecordProperty("ABRSTATUS", "smallint", 2, "W$ABRSTATUS", false, false, false),
						new RecordProperty("ZUSATZINFO", "varchar", 12, "W$GESELLE_12", false, true, false),
						new RecordProperty("ABREXTRA", "smallint", 2, "W$ABREXTRA", false, true, false)
				}

            };
        }
        #endregion Kehrbuch


        #region Kehrbjekte

        /// <summary>
        /// Converts the DsTable for the given DbInfo through ConvertTable, then sets the result as
        /// the SQL generator. The parameterless overload below sets the DsTable unchanged.
        /// </summary>
        public static TableDescription GetTableKehrobjekte(DbInfo dbVersion)
        {
            return new TableDescription("Kehrobjekte")
            {
                SqlGenerator = Tables.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKehrobjekte()),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Uses the same table name and AutoGenerateChangeSql setting as the DbInfo overload, but
        /// the generator is the raw DsTable with no per-version conversion.
        /// </summary>
        public static TableDescription GetTableKehrobjekte()
        {
            return new TableDescription("Kehrobjekte")
            {
                SqlGenerator = GetDsTableKehrobjekte(),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Converts the whole TableDescription from the parameterless overload, not only its
        /// DsTable. It returns whatever ConvertTable produces for that description and the given
        /// DbInfo.
        /// </summary>
        public static TableDescription GetTableKehrobjekteFix(DbInfo dbVersion)
        {
            return Tables.TableFactoryLegacy.ConvertTable(dbVersion, GetTableKehrobjekte());
        }
        #endregion Kehrobjekte

    }
}
