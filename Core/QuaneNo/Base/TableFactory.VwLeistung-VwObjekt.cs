/*
 * Builds the descriptions the data layer uses to read and write the VwLeistung, VwMandanten and
 * VwObjekt tables. Two styles appear side by side. The argument-free ...Fix methods spell out
 * SELECT, INSERT, UPDATE and DELETE text with typed parameters by hand, while the GetDsTable...
 * methods list column metadata that other methods hand over as an SqlGenerator. Methods taking a
 * DbInfo first pass that metadata, or a whole generator-based description, through
 * TableFactoryLegacy.ConvertTable together with the version. The methods keep no state of their
 * own and can be called in any order.
 */
using MeldaVex.DBConnection;
using System.Collections.Generic;
using System.Data;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
        //Return a new table-description for "VwLeistung"-Table. 
        public static TableDescription GetTableVwLeistungFix()
        {
            // The object initializer fills the description with hand-written SQL for VW_LEISTUNG.
            // INSERT and UPDATE list the columns in the same order, and each placeholder is the
            // column name with an @ prefix in mixed case, so KEHRTAG is bound from @Kehrtag.
            // Adding a column means changing the INSERT column list, its VALUES list, the UPDATE
            // SET list and Parameters together, plus the matching entry in GetDsTableVwLeistung.
            // Parameters has no new expression, so its entries are added to the collection the new
            // object already holds, which therefore must not be null.
            TableDescription tableDescription = new TableDescription(@"VwLeistung")
                {
                    SqlSelect = @"SELECT  * 
							FROM VW_LEISTUNG",
                    SqlInsert = @"INSERT INTO VW_LEISTUNG (
							KBID, JAHR, TARIF, KEHRUNG, MITARBEITER, PLANTAG, KEHRTAG, VERSUCHE, AKTIVIERT, KEHRINFO, ROUTE, PLANMITARBEITER, ID, OBJEKT, RAUCHFANG, FEUERSTAETTE, TARIFPLAN, KUNDE, JAHRESMODUS, JAHRNEXT, JAHRESPLANKEHRUNG, KEHRUNGPLAN, PARTEIID, LFDNR, ERSCHWERNIS, BRENNSTOFF, TEXT, STK, GM, PAUSCHALE, ZUSCHLAG, GEBZUSCHLAG, BEZEICHNUNG, GELOESCHT, RECHNUNGSTEXT, EXTRA, LETZTEKEHRUNG, ABRKEHRUNG, ABREXTRA, ABRSTATUS, GRUPPE, KURZTEXT, TEXTFELD1, TEXTFELD2, TEXTFELD3, ZUSATZINFO, ANMERKUNG, VERBERGEN)
							VALUES (
							@Kbid, @Jahr, @Tarif, @Kehrung, @Mitarbeiter, @Plantag, @Kehrtag, @Versuche, @Aktiviert, @Kehrinfo, @Route, @Planmitarbeiter, @Id, @Objekt, @Rauchfang, @Feuerstaette, @Tarifplan, @Kunde, @Jahresmodus, @Jahrnext, @Jahresplankehrung, @Kehrungplan, @Parteiid, @Lfdnr, @Erschwernis, @Brennstoff, @Text, @Stk, @Gm, @Pauschale, @Zuschlag, @Gebzuschlag, @Bezeichnung, @Geloescht, @Rechnungstext, @Extra, @Letztekehrung, @Abrkehrung, @Abrextra, @Abrstatus, @Gruppe, @Kurztext, @Textfeld1, @Textfeld2, @Textfeld3, @Zusatzinfo, @Anmerkung, @Verbergen)",
                    SqlUpdate = @"UPDATE VW_LEISTUNG SET
							KBID=@Kbid, JAHR=@Jahr, TARIF=@Tarif, KEHRUNG=@Kehrung, MITARBEITER=@Mitarbeiter, PLANTAG=@Plantag, KEHRTAG=@Kehrtag, VERSUCHE=@Versuche, AKTIVIERT=@Aktiviert, KEHRINFO=@Kehrinfo, ROUTE=@Route, PLANMITARBEITER=@Planmitarbeiter, ID=@Id, OBJEKT=@Objekt, RAUCHFANG=@Rauchfang, FEUERSTAETTE=@Feuerstaette, TARIFPLAN=@Tarifplan, KUNDE=@Kunde, JAHRESMODUS=@Jahresmodus, JAHRNEXT=@Jahrnext, JAHRESPLANKEHRUNG=@Jahresplankehrung, KEHRUNGPLAN=@Kehrungplan, PARTEIID=@Parteiid, LFDNR=@Lfdnr, ERSCHWERNIS=@Erschwernis, BRENNSTOFF=@Brennstoff, TEXT=@Text, STK=@Stk, GM=@Gm, PAUSCHALE=@Pauschale, ZUSCHLAG=@Zuschlag, GEBZUSCHLAG=@Gebzuschlag, BEZEICHNUNG=@Bezeichnung, GELOESCHT=@Geloescht, RECHNUNGSTEXT=@Rechnungstext, EXTRA=@Extra, LETZTEKEHRUNG=@Letztekehrung, ABRKEHRUNG=@Abrkehrung, ABREXTRA=@Abrextra, ABRSTATUS=@Abrstatus, GRUPPE=@Gruppe, KURZTEXT=@Kurztext, TEXTFELD1=@Textfeld1, TEXTFELD2=@Textfeld2, TEXTFELD3=@Textfeld3, ZUSATZINFO=@Zusatzinfo, ANMERKUNG=@Anmerkung, VERBERGEN=@Verbergen
							WHERE ",
                    SqlDelete = @"DELETE FROM VW_LEISTUNG WHERE ",
                    AutoGenerateChangeSql = true,
                    Parameters =
                        {
                            new SqlParameterData(@"@Kbid", DbType.Int32),
                            new SqlParameterData(@"@Jahr", DbType.Int16),
                            new SqlParameterData(@"@Tarif", DbType.String, 20),
                            new SqlParameterData(@"@Kehrung", DbType.String, 12),
                            new SqlParameterData(@"@Mitarbeiter", DbType.String, 12),
                            new SqlParameterData(@"@Plantag", DbType.String, 60),
                            new SqlParameterData(@"@Kehrtag", DbType.String, 60),
                            new SqlParameterData(@"@Versuche", DbType.String, 36),
                            new SqlParameterData(@"@Aktiviert", DbType.String, 1),
                            new SqlParameterData(@"@Kehrinfo", DbType.String, 12),
                            new SqlParameterData(@"@Route", DbType.Int32),
                            new SqlParameterData(@"@Planmitarbeiter", DbType.String, 1),
                            new SqlParameterData(@"@Id", DbType.Int32),
                            new SqlParameterData(@"@Objekt", DbType.String, 10),
                            new SqlParameterData(@"@Rauchfang", DbType.String, 10),
                            new SqlParameterData(@"@Feuerstaette", DbType.String, 10),
                            new SqlParameterData(@"@Tarifplan", DbType.String, 20),
                            new SqlParameterData(@"@Kunde", DbType.String, 10),
                            new SqlParameterData(@"@Jahresmodus", DbType.Int16),
                            new SqlParameterData(@"@Jahrnext", DbType.Int16),
                            new SqlParameterData(@"@Jahresplankehrung", DbType.String, 12),
                            new SqlParameterData(@"@Kehrungplan", DbType.String, 12),
                            new SqlParameterData(@"@Parteiid", DbType.Int32),
                            new SqlParameterData(@"@Lfdnr", DbType.Int16),
                            new SqlParameterData(@"@Erschwernis", DbType.String, 2),
                            new SqlParameterData(@"@Brennstoff", DbType.String, 2),
                            new SqlParameterData(@"@Text", DbType.String, 255),
                            new SqlParameterData(@"@Stk", DbType.Single),
                            new SqlParameterData(@"@Gm", DbType.Single),
                            new SqlParameterData(@"@Pauschale", DbType.Double),
                            new SqlParameterData(@"@Zuschlag", DbType.Single),
                            new SqlParameterData(@"@Gebzuschlag", DbType.Single),
                            new SqlParameterData(@"@Bezeichnung", DbType.String, 80),
                            new SqlParameterData(@"@Sortfang", DbType.String, 0),
                            new SqlParameterData(@"@Sortfeuer", DbType.String, 0),
                            new SqlParameterData(@"@Geloescht", DbType.String, 1),
                            new SqlParameterData(@"@Rechnungstext", DbType.String, 255),
                            new SqlParameterData(@"@Extra", DbType.String, 1),
                            new SqlParameterData(@"@Letztekehrung", DbType.DateTime),
                            new SqlParameterData(@"@Abrkehrung", DbType.Int16),
                            new SqlParameterData(@"@Abrextra", DbType.Int16),
                            new SqlParameterData(@"@Abrstatus", DbType.Int32),
                            new SqlParameterData(@"@Gruppe", DbType.String, 10),
                            new SqlParameterData(@"@Kurztext", DbType.String, 10),
                            new SqlParameterData(@"@Textfeld1", DbType.String, 10),
                            new SqlParameterData(@"@Textfeld2", DbType.String, 10),
                            new SqlParameterData(@"@Textfeld3", DbType.String, 10),
                            new SqlParameterData(@"@Zusatzinfo", DbType.String, 12),
                            new SqlParameterData(@"@Anmerkung", DbType.String),
                            new SqlParameterData(@"@Verbergen", DbType.String, 1)
                        },
                    ParameterCreated = true
                };
            // The UPDATE and DELETE texts of the returned description stop right after WHERE, so
            // they cannot run as they stand: a row condition has to be appended before execution.
            // Sizes on the string parameters mirror the column lengths in GetDsTableVwLeistung.
            // For example, @Tarif has 20 like the varchar TARIF column of length 20, and @Kehrung
            // has 12 like the char KEHRUNG column. @Anmerkung, bound to the blob column ANMERKUNG,
            // is given no size at all.
            return tableDescription;
        }

        //Return a new DsTable-description for "VwLeistung"-Table. 
        public static DsTable GetDsTableVwLeistung()
        {
            // Builds column metadata for VW_LEISTUNG rather than SQL text. Each RecordProperty
            // carries the column name, its SQL type, a size (4 for integer, 2 for smallint, the
            // length for char and varchar), a W$ name that is empty for some columns, three flags
            // and a trailing null. The types line up with the parameters of GetTableVwLeistungFix:
            // integer goes with Int32, smallint with Int16, numeric of size 4 with Single, the
            // decimal PAUSCHALE with Double and the timestamp LETZTEKEHRUNG with DateTime.
            DsTable tableDescription = new DsTable(@"VW_LEISTUNG");
            // Rows are added through this local reference and nothing is assigned back to the
            // table, so the method relies on Properties handing out the table's own list. The
            // order of the Add calls below is the order of the properties in that list.
            List<RecordProperty> recordPropertyList = tableDescription.Properties;
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KBID", @"integer", 4, @"W$ID", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"JAHR", @"smallint", 2, @"W$JAHR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TARIF", @"varchar", 20, @"W$TARNR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KEHRUNG", @"char", 12, @"W$KEHRSCHEMA", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"MITARBEITER", @"varchar", 12, @"W$GESELLE_12", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"PLANTAG", @"varchar", 60, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KEHRTAG", @"varchar", 60, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"VERSUCHE", @"varchar", 36, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"AKTIVIERT", @"char", 1, @"W$BOOL_T", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KEHRINFO", @"varchar", 12, @"W$GESELLE_12", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ROUTE", @"integer", 4, @"W$REFID", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"PLANMITARBEITER", @"char", 1, @"W$GESELLE_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ID", @"integer", 4, @"W$ID", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"OBJEKT", @"varchar", 10, @"W$OBJNR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"RAUCHFANG", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"FEUERSTAETTE", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TARIFPLAN", @"varchar", 20, @"W$TARNR_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KUNDE", @"varchar", 10, @"W$OBJNR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"JAHRESMODUS", @"smallint", 2, @"W$JAHRESMODUS", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"JAHRNEXT", @"smallint", 2, @"W$JAHR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"JAHRESPLANKEHRUNG", @"char", 12, @"W$KEHRSCHEMA", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KEHRUNGPLAN", @"char", 12, @"W$KEHRSCHEMA", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"PARTEIID", @"integer", 4, @"W$REFID", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"LFDNR", @"smallint", 2, @"W$LFDNR", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ERSCHWERNIS", @"varchar", 2, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"BRENNSTOFF", @"varchar", 2, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TEXT", @"varchar", 255, @"W$TEXTLARGE", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"STK", @"numeric", 4, @"W$STK", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"GM", @"numeric", 4, @"W$STK", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"PAUSCHALE", @"decimal", 8, @"W$CURRENCY_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ZUSCHLAG", @"numeric", 4, @"W$PROZENT_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"GEBZUSCHLAG", @"numeric", 4, @"W$PROZENT_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"BEZEICHNUNG", @"varchar", 80, @"W$TEXT80", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"SORTFANG", @"char", 0, @"", false, true, true, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"SORTFEUER", @"char", 0, @"", false, true, true, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"GELOESCHT", @"char", 1, @"W$BOOL_F", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"RECHNUNGSTEXT", @"varchar", 255, @"W$TEXTLARGE", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"EXTRA", @"char", 1, @"W$BOOLX", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"LETZTEKEHRUNG", @"timestamp", 8, @"W$DATUM", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ABRKEHRUNG", @"smallint", 2, @"W$ABRSTATUS", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ABREXTRA", @"smallint", 2, @"W$ABREXTRA", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ABRSTATUS", @"integer", 4, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"GRUPPE", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"KURZTEXT", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TEXTFELD1", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TEXTFELD2", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"TEXTFELD3", @"varchar", 10, @"W$SHORTNAME_N", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ZUSATZINFO", @"varchar", 12, @"W$GESELLE_12", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"ANMERKUNG", @"blob sub_type 1", int.MaxValue, @"", false, true, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"VERBERGEN", @"char", 1, @"W$BOOLX", false, true, false, null));
            // ANMERKUNG is the only entry given int.MaxValue as its size in place of a column
            // length. SORTFANG and SORTFEUER are the only entries with size 0 and with the third
            // flag set. GetTableVwLeistungFix also lists both of them as size-0 string parameters.
            return tableDescription;
        }

        //Return a new table-description for "VwMandanten"-Table. 
        public static TableDescription GetTableVwMandanten(DbInfo dbVersion)
        {
            // No SQL text is written out here. The description gets its SqlGenerator from
            // TableFactoryLegacy.ConvertTable, which receives the database version and a freshly
            // built VW_MANDANTEN column list, so each call converts a new DsTable.
            TableDescription tableDescription = new TableDescription(@"VwMandanten")
                {
                    SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwMandanten()),
                    AutoGenerateChangeSql = true
                };
            // Besides the converted generator, only AutoGenerateChangeSql is set; no SqlSelect,
            // Parameters or ParameterCreated values are given in this variant.
            return tableDescription;
        }

        /// <summary>
        /// Builds the same description as the DbInfo overload, but uses the DsTable itself as
        /// SqlGenerator with no version conversion. GetTableVwMandantenFix(DbInfo) builds on this
        /// overload.
        /// </summary>
        public static TableDescription GetTableVwMandanten()
        {
            TableDescription tableDescription = new TableDescription(@"VwMandanten")
                {
                    SqlGenerator = GetDsTableVwMandanten(),
                    AutoGenerateChangeSql = true
                };
            // Each call allocates a new DsTable and a new TableDescription, so a caller can change
            // the returned object without affecting later calls.
            return tableDescription;
        }

        //Return a new table-description for "VwMandanten"-Table. 
        public static TableDescription GetTableVwMandantenFix(DbInfo dbVersion)
        {
            // Converts a whole description rather than a DsTable. It takes the generator-based
            // GetTableVwMandanten(), not the hand-written GetTableVwMandantenFix(), and returns
            // whatever ConvertTable makes of it for the given version, so the literal SQL below
            // plays no part in this overload.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwMandanten());
        }

        public static TableDescription GetTableVwMandantenFix()
        {
            // Hand-written SQL for VW_MANDANTEN, in the same shape as GetTableVwLeistungFix. Both
            // columns, MANDANT and FIRMA, are bound as Int16, matching the smallint entries of
            // size 2 in GetDsTableVwMandanten. The UPDATE and DELETE texts again end at WHERE for
            // a row condition to be appended.
            TableDescription tableDescription = new TableDescription(@"VwMandanten")
                {
                    SqlSelect = @"SELECT  * 
							FROM VW_MANDANTEN",
                    SqlInsert = @"INSERT INTO VW_MANDANTEN (
							MANDANT, FIRMA)
							VALUES (
							@Mandant, @Firma)",
                    SqlUpdate = @"UPDATE VW_MANDANTEN SET
							MANDANT=@Mandant, FIRMA=@Firma
							WHERE ",
                    SqlDelete = @"DELETE FROM VW_MANDANTEN WHERE ",
                    AutoGenerateChangeSql = true,
                    Parameters =
                        {
                            new SqlParameterData(@"@Mandant", DbType.Int16),
                            new SqlParameterData(@"@Firma", DbType.Int16)
                        },
                    ParameterCreated = true
                };
            // Initializer assignments run in the order written, so ParameterCreated is set only
            // after both parameters are already in the collection.
            return tableDescription;
        }

        //Return a new DsTable-description for "VwMandanten"-Table. 
        public static DsTable GetDsTableVwMandanten()
        {
            // Column metadata for VW_MANDANTEN. Both columns share the W$SHORTNUM name and leave
            // all three flags false, as KBID and JAHR do in the VW_LEISTUNG list.
            DsTable tableDescription = new DsTable(@"VW_MANDANTEN");
            // As in GetDsTableVwLeistung, rows go into the list returned by Properties, and their
            // Add order sets the column order.
            List<RecordProperty> recordPropertyList = tableDescription.Properties;
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"MANDANT", @"smallint", 2, @"W$SHORTNUM", false, false, false, null));
            // Feld Name
            recordPropertyList.Add(new RecordProperty(@"FIRMA", @"smallint", 2, @"W$SHORTNUM", false, false, false, null));
            return tableDescription;
        }

        //Return a new table-description for "VwObjekt"-Table. 
        public static TableDescription GetTableVwObjekt(DbInfo dbVersion)
        {
            // Follows the same pattern as GetTableVwMandanten(DbInfo): the VwObjekt description's
            // generator is the GetDsTableVwObjekt column list converted by ConvertTable for the
            // given database version.
            TableDescription tableDescription = new TableDescription(@"VwObjekt")
                {
                    SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwObjekt()),
                    AutoGenerateChangeSql = true
                };
            return tableDescription;
        }

        public static TableDescription GetTableVwObjekt()
        {
            // Version-independent counterpart that hands the GetDsTableVwObjekt result to
            // SqlGenerator unchanged. GetTableVwObjektFix(DbInfo) converts the description this
            // method returns.
            TableDescription tableDescription = new TableDescription(@"VwObjekt")
                {
                    SqlGenerator = GetDsTableVwObjekt(),
                    AutoGenerateChangeSql = true
                };
            return tableDescription;
        }

        //Return a new table-description for "VwObjekt"-Table. 
        public static TableDescription GetTableVwObjektFix(DbInfo dbVersion)
        {
            // As with VwMandanten, the whole generator-based description goes to ConvertTable, and
            // the result is whatever that overload returns for dbVersion.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwObjekt());
        }
    }
}
