/*
 * Builds the column schema for the EMISSION and ERSCHWERNIS tables and wraps the ERSCHWERNIS and
 * Feuerstaette schemas into TableDescription objects. A DsTable lists its columns as
 * RecordProperty entries. Each TableDescription factory either hands such a DsTable to
 * SqlGenerator directly or, in the overloads taking a DbInfo, first passes it through
 * TableFactoryLegacy.ConvertTable. ERSCHWERNIS also has a hand-written variant with fixed SELECT,
 * INSERT, UPDATE and DELETE statements and their parameter list. Every method builds new objects
 * on each call and keeps no shared state, so they can be called in any order.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
        /// <summary>
        /// Liefert die standard Tabelle "Emission"
        /// </summary>
        public static DsTable GetDsTableEmission()
        {
            // A new DsTable is built on every call, so a caller that changes its Properties does
            // not affect later callers. The collection initializer adds the columns in the order
            // written, so place a new column where it should appear. FREI1 to FREI15, split into
            // two runs, B01 to B15 and Z01 to Z15 are runs of identical definitions that differ
            // only by name. The two blob sub_type 1 columns, NOTIZ and STRINGFELD, use
            // Int32.MaxValue as their size instead of a fixed length.
            var table = new DsTable("EMISSION")
            {
                Properties =
                {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false),
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false),
                    new RecordProperty("FEUERSTAETTE", "varchar", 10, "W$SHORTNAME", false, false),
                    new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false),
                    new RecordProperty("PRUEFER", "integer", 4, "W$REFID"),
                    new RecordProperty("BELASTUNG", "numeric", 4, "W$PROZ100"),
                    new RecordProperty("ART", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("EM_ABGASTEMP", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_HEIZRAUMTEMP", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_CO2", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_RUSSZAHL", "smallint", 2, "W$RUSSZAHL"),
                    new RecordProperty("EM_STAUBGEHALT", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_O2", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("OELFREIHEIT", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("NOTIZ", "blob sub_type 1", Int32.MaxValue, ""),
                    new RecordProperty("EM_H2OTEMP", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_DRUCK", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("EM_CO", "numeric", 4, ""),
                    new RecordProperty("EM_NOX", "numeric", 4, ""),
                    new RecordProperty("EM_COUNVERD", "numeric", 4, ""),
                    new RecordProperty("EM_NOUNVERD", "numeric", 4, ""),
                    new RecordProperty("OK", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("FREI1", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI2", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI3", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI4", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI5", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI6", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI7", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI8", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI9", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("ANLASS", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("KESSELDICHT", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("REGELUNG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("HEIZFLAECHE", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("ZUENDVORGANG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("RAUCHGASKLAPPE", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("EXPLKLAPPE", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("RUSSBELAG", "char", 1, ""),
                    new RecordProperty("STROEMUNG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("SCHIKANE", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("BELUEFTUNG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("ENTLUEFTUNG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("ROST", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("BRENNSTOFFOK", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("LRG", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("PROGRAMM", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("ZUSATZEINR", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("MESSGERAET1", "integer", 4, "W$REFID"),
                    new RecordProperty("MESSGERAET2", "integer", 4, "W$REFID"),
                    new RecordProperty("MESSGERAET3", "integer", 4, "W$REFID"),
                    new RecordProperty("VERLUST", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VERLUSTMANUELL", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("VERBRAUCH", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("STRAHLUNG_JN", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("O2_BEZUG", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("RUSS1", "smallint", 2, "W$RUSSZAHL"),
                    new RecordProperty("RUSS2", "smallint", 2, "W$RUSSZAHL"),
                    new RecordProperty("RUSS3", "smallint", 2, "W$RUSSZAHL"),
                    new RecordProperty("EINHEIT", "smallint", 2, "", false, false),
                    new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
                    new RecordProperty("STRINGFELD", "blob sub_type 1", Int32.MaxValue, ""),
                    new RecordProperty("FRIST", "timestamp", 8, "W$DATUM"),
                    new RecordProperty("TL_ABGASTEMP", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("TL_HEIZRAUMTEMP", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("TL_CO2", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("TL_O2", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("TL_DRUCK", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("TL_CO", "numeric", 4, ""),
                    new RecordProperty("TL_NOX", "numeric", 4, ""),
                    new RecordProperty("TL_COUNVERD", "numeric", 4, ""),
                    new RecordProperty("TL_NOUNVERD", "numeric", 4, ""),
                    new RecordProperty("TL_VERLUST", "numeric", 4, ""),
                    new RecordProperty("TL_H2OTEMP", "numeric", 4, ""),
                    new RecordProperty("SICHERHEITOK", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("VERBINDUNGSSTKOK", "char", 1, "W$BOOLCHECK"),
                    new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N"),
                    new RecordProperty("PDFID", "integer", 4, "W$REFID"),
                    new RecordProperty("FS_ZUG", "decimal", 4, "", false,true,true),
                    new RecordProperty("B01", "char", 1, "W$CHAR"),
                    new RecordProperty("B02", "char", 1, "W$CHAR"),
                    new RecordProperty("B03", "char", 1, "W$CHAR"),
                    new RecordProperty("B04", "char", 1, "W$CHAR"),
                    new RecordProperty("B05", "char", 1, "W$CHAR"),
                    new RecordProperty("B06", "char", 1, "W$CHAR"),
                    new RecordProperty("B07", "char", 1, "W$CHAR"),
                    new RecordProperty("B08", "char", 1, "W$CHAR"),
                    new RecordProperty("B09", "char", 1, "W$CHAR"),
                    new RecordProperty("B10", "char", 1, "W$CHAR"),
                    new RecordProperty("B11", "char", 1, "W$CHAR"),
                    new RecordProperty("B12", "char", 1, "W$CHAR"),
                    new RecordProperty("B13", "char", 1, "W$CHAR"),
                    new RecordProperty("B14", "char", 1, "W$CHAR"),
                    new RecordProperty("B15", "char", 1, "W$CHAR"),
                    new RecordProperty("Z01", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z02", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z03", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z04", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z05", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z06", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z07", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z08", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z09", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z10", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z11", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z12", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z13", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z14", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("Z15", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("FREI10", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI11", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI12", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI13", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI14", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI15", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("HDBDATUM", "timestamp", 8, "W$DATUM"),
                    new RecordProperty("HDBSTATUS", "char", 1,  "W$HDBSTATUS"),
                    new RecordProperty("HDBERRMESS", "char", 255, "W$ERRMESS")
                }
            };
            // The table is returned as built. Only ID, OBJEKT, FEUERSTAETTE, DATUM, EINHEIT and
            // FS_ZUG pass explicit booleans, and FS_ZUG alone uses the form with three of them.
            return table;
        }

        /// <summary>
        /// Liefert die Beschreibung der Erschwernis
        /// </summary>
        public static TableDescription GetTableErschwernis(DbInfo dbVersion)
        {
            // Converts the ERSCHWERNIS DsTable for the given DbInfo through
            // TableFactoryLegacy.ConvertTable and installs the result as SqlGenerator. The
            // parameterless overload builds the same description from the unconverted DsTable, so
            // keep both in step when changing either.
            return new TableDescription("Erschwernis")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableErschwernis()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Liefert die Beschreibung der Erschwernis
        /// </summary>
        public static TableDescription GetTableErschwernis()
        {
            // Uses the same name and AutoGenerateChangeSql setting as the DbInfo overload, but the
            // DsTable from GetDsTableErschwernis goes into SqlGenerator without conversion.
            // GetTableErschwernisFix(DbInfo) builds on this overload.
            return new TableDescription("Erschwernis")
            {
                SqlGenerator = GetDsTableErschwernis(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Liefert die Standard Tabelle für eine Erschwernis
        /// </summary>
        public static TableDescription GetTableErschwernisFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableErschwernis(), not the
            // hand-written statements of the parameterless GetTableErschwernisFix. Edits to those
            // SQL strings therefore do not reach callers of this overload.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableErschwernis());
        }

        /// <summary>
        /// Liefert die Standard Tabelle für eine Erschwernis
        /// </summary>
        public static TableDescription GetTableErschwernisFix()
        {
            // Carries fixed SQL instead of an SqlGenerator. UPDATE and DELETE find the row by
            // KENNUNG, the column marked isPrimary in GetDsTableErschwernis. UPDATE also writes
            // KENNUNG, but with the same @Kennung value its WHERE clause uses, so the key stays as
            // it was. Each of the six placeholders has one matching Parameters entry, with sizes
            // taken from the DsTable: @Kennung 2 matches varchar 2 and @Text 40 matches varchar
            // 40. Adding a column means editing the INSERT column list, its VALUES, the UPDATE SET
            // list and Parameters together.
            return new TableDescription("Erschwernis")
            {
                SqlSelect = @"SELECT  * 
							FROM ERSCHWERNIS",
                SqlInsert = @"INSERT INTO ERSCHWERNIS (
							KENNUNG, TEXT, BETRAG, ZUSCHLAG, LASTCHANGEID, ID)
							VALUES (
							@Kennung, @Text, @Betrag, @Zuschlag, @Lastchangeid, @Id)",
                SqlUpdate = @"UPDATE ERSCHWERNIS SET
							KENNUNG=@Kennung, TEXT=@Text, BETRAG=@Betrag, ZUSCHLAG=@Zuschlag, LASTCHANGEID=@Lastchangeid, ID=@Id
							WHERE KENNUNG=@Kennung",
                SqlDelete = @"DELETE FROM ERSCHWERNIS WHERE KENNUNG=@Kennung",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Kennung", System.Data.DbType.String, 2),
                    new SqlParameterData("@Text", System.Data.DbType.String, 40),
                    new SqlParameterData("@Betrag", System.Data.DbType.Double),
                    new SqlParameterData("@Zuschlag", System.Data.DbType.Single),
                    new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
                    new SqlParameterData("@Id", System.Data.DbType.Int32),
                },
                ParameterCreated = true
            };
        }



        /// <summary>
        /// Liefert das Core Ds Table für Erschwernis
        /// </summary>
        public static DsTable GetDsTableErschwernis()
        {
            // KENNUNG is set as the primary key through the named isPrimary argument, while the
            // other columns use the positional forms. BETRAG is decimal with size 8 and ZUSCHLAG
            // is numeric with size 4. The fixed-SQL variant binds these as Double and Single, so a
            // type or size change here must also be made in GetTableErschwernisFix().
            return new DsTable("ERSCHWERNIS")
            {
                Properties =
                {
                    new RecordProperty("KENNUNG", "varchar", 2, "", isPrimary: true),
                    new RecordProperty("TEXT", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("BETRAG", "decimal", 8, "", false, false),
                    new RecordProperty("ZUSCHLAG", "numeric", 4, "", false, false),
                    new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
                    new RecordProperty("ID", "integer", 4, "W$INTEGER", false, false)
                }
            };
        }

        /// <summary>
        /// Liefert die Beschreibung der Feuerstaette
        /// </summary>
        public static TableDescription GetTableFeuerstaette(DbInfo dbVersion)
        {
            // Follows the same pattern as GetTableErschwernis(DbInfo). The DsTable from
            // GetDsTableFeuerstaette is converted for the given DbInfo by
            // TableFactoryLegacy.ConvertTable and set as SqlGenerator, with AutoGenerateChangeSql
            // enabled.
            return new TableDescription("Feuerstaette")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableFeuerstaette()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Liefert die Beschreibung der Feuerstaette
        /// </summary>
        public static TableDescription GetTableFeuerstaette()
        {
            // This is the unconverted counterpart of the DbInfo overload. It is also the
            // description that GetTableFeuerstaetteFix(DbInfo) passes to the converter.
            return new TableDescription("Feuerstaette")
            {
                SqlGenerator = GetDsTableFeuerstaette(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Liefert die Standard Tabelle für eine Feuerstaette
        /// </summary>
        public static TableDescription GetTableFeuerstaetteFix(DbInfo dbVersion)
        {
            // Applies TableFactoryLegacy.ConvertTable to the whole TableDescription from
            // GetTableFeuerstaette() rather than to its DsTable. This matches how
            // GetTableErschwernisFix(DbInfo) treats Erschwernis, so the result depends on the
            // generator-based description alone.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableFeuerstaette());
        }
    }
}
