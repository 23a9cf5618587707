/*
 * Describes the database views VW_TERMINERL and VW_TERMINERLEDIGT for the data layer in two forms.
 * One is a TableDescription that carries hand-written SELECT, INSERT, UPDATE and DELETE text with
 * typed parameters. The other is a DsTable that lists each column as a RecordProperty with an SQL
 * type, a size and a domain name. For each view, the SQL column lists, the parameter list and the
 * DsTable properties follow the same column order, so adding or removing a column means editing
 * all three. For VW_TERMINERLEDIGT the DsTable also feeds descriptions whose SQL comes from
 * SqlGenerator, either directly or after TableFactoryLegacy.ConvertTable adapts it to a given
 * DbInfo. Every method builds new objects on each call, so changes a caller makes to a returned
 * object do not reach other callers.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    /// <summary>Summary description for Tabels.
    /// </summary>
    public partial class TableFactory
    {
        /// <summary>
        /// Builds the description for VW_TERMINERL with every statement spelled out over 50 columns
        /// and no SqlGenerator set. This view has no overload taking a DbInfo, so the same SQL text
        /// comes back whatever database version the caller works with.
        /// </summary>
        public static TableDescription GetTableVwTerminerlFix()
        {
            // SqlInsert and SqlUpdate join "(" or "SET" to a verbatim string that starts with a
            // line break. That break is the only whitespace between SET and ID, and without it the
            // text would read "SETID=". SqlUpdate and SqlDelete stop at an open "WHERE ", so
            // neither is a complete statement by itself and a condition has to follow before it
            // can run. The UPDATE also assigns ID from @Id. Each @Name placeholder has one
            // SqlParameterData of the same name below, and the 50 parameters follow the INSERT
            // column order. For example, BEZEICHNUNG pairs with @Bezeichnung, declared as
            // DbType.String of length 255, which matches varchar 255 in GetDsTableVwTerminerl.
            return new TableDescription("VwTerminerl")
            {
                SqlSelect = @"SELECT  * 
							FROM VW_TERMINERL",
                SqlInsert = "INSERT INTO VW_TERMINERL (" + @"
							ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZ, REFERENZID, PDFID, ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, BEARBEITUNGSSTATUS, ERLEDIGTID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, ARBEITSZEIT, STATUSID, BEGINZEIT, ENDZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, TERMINID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, MUSTERRECHNUNGID, TARIF, SORTNR, DEFAULTPERIODE, DEFAULTTEXT, OPTIONS, FORMULAR)
							VALUES (
							@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Reminder, @Referenz, @Referenzid, @Pdfid, @Archivid, @Stringfeld, @Vonzeit, @Biszeit, @Parteiid, @Monat, @Jahr, @Rechid, @Rechstat, @Bearbeitungsstatus, @Erledigtid, @Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Arbeitszeit, @Statusid, @Beginzeit, @Endzeit, @Bemerkung, @Unterschrift, @Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Erledigtreferenzid, @Terminid, @Aufgabenid, @Kategorie, @Farbe, @Farbeerledigt, @Musterrechnungid, @Tarif, @Sortnr, @Defaultperiode, @Defaulttext, @Options, @Formular)",
                SqlUpdate = "UPDATE VW_TERMINERL SET" + @"
							ID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REMINDER=@Reminder, REFERENZ=@Referenz, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, STRINGFELD=@Stringfeld, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, RECHSTAT=@Rechstat, BEARBEITUNGSSTATUS=@Bearbeitungsstatus, ERLEDIGTID=@Erledigtid, DURCHGEFUEHRT=@Durchgefuehrt, DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, ARBEITSZEIT=@Arbeitszeit, STATUSID=@Statusid, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, ERLEDIGTREFERENZID=@Erledigtreferenzid, TERMINID=@Terminid, AUFGABENID=@Aufgabenid, KATEGORIE=@Kategorie, FARBE=@Farbe, FARBEERLEDIGT=@Farbeerledigt, MUSTERRECHNUNGID=@Musterrechnungid, TARIF=@Tarif, SORTNR=@Sortnr, DEFAULTPERIODE=@Defaultperiode, DEFAULTTEXT=@Defaulttext, OPTIONS=@Options, FORMULAR=@Formular
							WHERE ",
                SqlDelete = "DELETE FROM VW_TERMINERL WHERE ",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Datum", DbType.DateTime),
                    new SqlParameterData("@Objekt", DbType.String, 10),
                    new SqlParameterData("@Hk", DbType.String, 1),
                    new SqlParameterData("@Mitarbeiter", DbType.String, 1),
                    new SqlParameterData("@Termintyp", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 255),
                    new SqlParameterData("@Text", DbType.String),
                    new SqlParameterData("@Zeit", DbType.Int16),
                    new SqlParameterData("@Reminder", DbType.Int16),
                    new SqlParameterData("@Referenz", DbType.String, 10),
                    new SqlParameterData("@Referenzid", DbType.Int32),
                    new SqlParameterData("@Pdfid", DbType.Int32),
                    new SqlParameterData("@Archivid", DbType.Int16),
                    new SqlParameterData("@Stringfeld", DbType.String),
                    new SqlParameterData("@Vonzeit", DbType.Int16),
                    new SqlParameterData("@Biszeit", DbType.Int16),
                    new SqlParameterData("@Parteiid", DbType.Int32),
                    new SqlParameterData("@Monat", DbType.Int16),
                    new SqlParameterData("@Jahr", DbType.Int16),
                    new SqlParameterData("@Rechid", DbType.Int32),
                    new SqlParameterData("@Rechstat", DbType.String, 1),
                    new SqlParameterData("@Bearbeitungsstatus", DbType.Int16),
                    new SqlParameterData("@Erledigtid", DbType.Int32),
                    new SqlParameterData("@Durchgefuehrt", DbType.String, 1),
                    new SqlParameterData("@Datumdurchfuehrung", DbType.DateTime),
                    new SqlParameterData("@Durchgefuehrtvon", DbType.String, 1),
                    new SqlParameterData("@Arbeitszeit", DbType.Int16),
                    new SqlParameterData("@Statusid", DbType.Int32),
                    new SqlParameterData("@Beginzeit", DbType.Int16),
                    new SqlParameterData("@Endzeit", DbType.Int16),
                    new SqlParameterData("@Bemerkung", DbType.String, 255),
                    new SqlParameterData("@Unterschrift", DbType.Binary),
                    new SqlParameterData("@Unterschrift2", DbType.Binary),
                    new SqlParameterData("@Unterschrift3", DbType.Binary),
                    new SqlParameterData("@Utext", DbType.String),
                    new SqlParameterData("@Ztext", DbType.String, 255),
                    new SqlParameterData("@Erledigtreferenzid", DbType.Int32),
                    new SqlParameterData("@Terminid", DbType.Int32),
                    new SqlParameterData("@Aufgabenid", DbType.Int32),
                    new SqlParameterData("@Kategorie", DbType.String, 40),
                    new SqlParameterData("@Farbe", DbType.Int32),
                    new SqlParameterData("@Farbeerledigt", DbType.Int32),
                    new SqlParameterData("@Musterrechnungid", DbType.Int32),
                    new SqlParameterData("@Tarif", DbType.String, 20),
                    new SqlParameterData("@Sortnr", DbType.Int16),
                    new SqlParameterData("@Defaultperiode", DbType.Int16),
                    new SqlParameterData("@Defaulttext", DbType.String, 255),
                    new SqlParameterData("@Options", DbType.Int16),
                    new SqlParameterData("@Formular", DbType.String, 255)
                },
                ParameterCreated = true
            };
        }
        /// <summary>
        /// Lists the same 50 columns of VW_TERMINERL as metadata rather than SQL text, in the same
        /// order as the statements in GetTableVwTerminerlFix. The size argument follows the SQL
        /// type: 4 for integer, 2 for smallint, 8 for timestamp, the declared length for char and
        /// varchar, and int.MaxValue for both kinds of blob.
        /// </summary>
        public static DsTable GetDsTableVwTerminerl()
        {
            // Each RecordProperty takes a column name, an SQL type, a size, a domain name and
            // three flags, and an empty domain string stands where a column has none, as for
            // TERMINTYP. The types line up with the parameters of GetTableVwTerminerlFix: integer
            // maps to Int32, smallint to Int16 and timestamp to DateTime. Char and varchar map to
            // String with the same length, the text blob "blob sub_type 1" maps to String with no
            // length, and plain "blob" maps to Binary. For example, UNTERSCHRIFT is "blob" with
            // size int.MaxValue and appears as @Unterschrift of DbType.Binary. Changing a type
            // here without changing the matching parameter leaves the two descriptions
            // disagreeing.
            return new DsTable("VW_TERMINERL")
            {
                Properties =
                {
                    new RecordProperty("ID", "integer", 4, "W$ID", false, false, false),
                    new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false),
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
                    new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false),
                    new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
                    new RecordProperty("TERMINTYP", "smallint", 2, "", false, true, false),
                    new RecordProperty("BEZEICHNUNG", "varchar", 255, "", false, true, false),
                    new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
                    new RecordProperty("ZEIT", "smallint", 2, "", false, true, false),
                    new RecordProperty("REMINDER", "smallint", 2, "", false, true, false),
                    new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false),
                    new RecordProperty("REFERENZID", "integer", 4, "", false, true, false),
                    new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false),
                    new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("PARTEIID", "integer", 4, "", false, true, false),
                    new RecordProperty("MONAT", "smallint", 2, "", false, true, false),
                    new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
                    new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("RECHSTAT", "char", 1, "", false, true, false),
                    new RecordProperty("BEARBEITUNGSSTATUS", "smallint", 2, "", false, true, false),
                    new RecordProperty("ERLEDIGTID", "integer", 4, "W$ID", false, false, false),
                    new RecordProperty("DURCHGEFUEHRT", "char", 1, "", false, true, false),
                    new RecordProperty("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false),
                    new RecordProperty("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true, false),
                    new RecordProperty("ARBEITSZEIT", "smallint", 2, "", false, true, false),
                    new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false),
                    new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
                    new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
                    new RecordProperty("ERLEDIGTREFERENZID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("TERMINID", "integer", 4, "W$ID", false, false, false),
                    new RecordProperty("AUFGABENID", "integer", 4, "", false, true, false),
                    new RecordProperty("KATEGORIE", "varchar", 40, "W$NAME", false, false, false),
                    new RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true, false),
                    new RecordProperty("FARBEERLEDIGT", "integer", 4, "W$FARBE", false, true, false),
                    new RecordProperty("MUSTERRECHNUNGID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true, false),
                    new RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM", false, false, false),
                    new RecordProperty("DEFAULTPERIODE", "smallint", 2, "W$SHORTNUM", false, false, false),
                    new RecordProperty("DEFAULTTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
                    new RecordProperty("OPTIONS", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("FORMULAR", "varchar", 255, "W$TEXTLARGE", false, true, false)
                }
            };
        }


        #region VwTerminerledigt

        /// <summary>
        /// Returns a description whose SQL is generated rather than written out. The DsTable from
        /// GetDsTableVwTerminerledigt is passed with dbVersion to TableFactoryLegacy.ConvertTable,
        /// and the result becomes SqlGenerator. This is the variant to use when the statements must
        /// suit a particular database version, while the parameterless overload below leaves out
        /// that conversion.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigt(DbInfo dbVersion)
        {
            // Every description this file builds directly sets AutoGenerateChangeSql to true. All
            // descriptions for this view share the name "VwTerminerledigt", while the SQL and the
            // DsTable use VW_TERMINERLEDIGT.
            return new TableDescription("VwTerminerledigt")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwTerminerledigt()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Matches the DbInfo overload except that the DsTable goes straight into SqlGenerator,
        /// without passing through ConvertTable for any database version. DsTable must therefore be
        /// assignable to SqlGenerator as it stands.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigt()
        {
            // A fresh DsTable is built on every call, so descriptions from separate calls never
            // hold the same column list instance.
            return new TableDescription("VwTerminerledigt")
            {
                SqlGenerator = GetDsTableVwTerminerledigt(),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Converts a whole TableDescription for dbVersion, where the overload at the top of the
        /// region converts a DsTable, so ConvertTable accepts both kinds. Its input is the
        /// generator-based GetTableVwTerminerledigt(), not the hand-written
        /// GetTableVwTerminerledigtFix(). The result therefore derives from the DsTable, and the
        /// SQL strings of the parameterless variant play no part in it.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigtFix(DbInfo dbVersion)
        {
            // The object returned is whatever ConvertTable produces; this method sets no
            // properties of its own on it.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwTerminerledigt());
        }
        /// <summary>
        /// Hand-written counterpart for VW_TERMINERLEDIGT over 36 columns. Compared with
        /// VW_TERMINERL it lacks 14 columns: STRINGFELD, RECHSTAT, BEARBEITUNGSSTATUS,
        /// ERLEDIGTREFERENZID, and the ten from KATEGORIE through FORMULAR. It also orders the
        /// remaining columns differently, with REMINDER after BISZEIT and TERMINID before
        /// ERLEDIGTID, so the two column or parameter lists cannot be swapped for each other.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigtFix()
        {
            // Uses the same statement shapes as GetTableVwTerminerlFix. UPDATE and DELETE end in
            // an open WHERE, the UPDATE sets ID from @Id, and each placeholder matches one of the
            // 36 SqlParameterData entries by name. For example, @Statusid is DbType.Int32 for the
            // integer column STATUSID.
            return new TableDescription("VwTerminerledigt")
            {
                SqlSelect = @"SELECT  * 
							FROM VW_TERMINERLEDIGT",
                SqlInsert = "INSERT INTO VW_TERMINERLEDIGT (" + @"
							ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REFERENZ, REFERENZID, PDFID, ARCHIVID, VONZEIT, BISZEIT, REMINDER, PARTEIID, MONAT, JAHR, RECHID, TERMINID, ERLEDIGTID, AUFGABENID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, STATUSID)
							VALUES (
							@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Referenz, @Referenzid, @Pdfid, @Archivid, @Vonzeit, @Biszeit, @Reminder, @Parteiid, @Monat, @Jahr, @Rechid, @Terminid, @Erledigtid, @Aufgabenid, @Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Beginzeit, @Endzeit, @Arbeitszeit, @Bemerkung, @Unterschrift, @Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Statusid)",
                SqlUpdate = "UPDATE VW_TERMINERLEDIGT SET" + @"
							ID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REFERENZ=@Referenz, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, REMINDER=@Reminder, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, TERMINID=@Terminid, ERLEDIGTID=@Erledigtid, AUFGABENID=@Aufgabenid, DURCHGEFUEHRT=@Durchgefuehrt, DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, ARBEITSZEIT=@Arbeitszeit, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, STATUSID=@Statusid
							WHERE ",
                SqlDelete = "DELETE FROM VW_TERMINERLEDIGT WHERE ",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Datum", DbType.DateTime),
                    new SqlParameterData("@Objekt", DbType.String, 10),
                    new SqlParameterData("@Hk", DbType.String, 1),
                    new SqlParameterData("@Mitarbeiter", DbType.String, 1),
                    new SqlParameterData("@Termintyp", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 255),
                    new SqlParameterData("@Text", DbType.String),
                    new SqlParameterData("@Zeit", DbType.Int16),
                    new SqlParameterData("@Referenz", DbType.String, 10),
                    new SqlParameterData("@Referenzid", DbType.Int32),
                    new SqlParameterData("@Pdfid", DbType.Int32),
                    new SqlParameterData("@Archivid", DbType.Int16),
                    new SqlParameterData("@Vonzeit", DbType.Int16),
                    new SqlParameterData("@Biszeit", DbType.Int16),
                    new SqlParameterData("@Reminder", DbType.Int16),
                    new SqlParameterData("@Parteiid", DbType.Int32),
                    new SqlParameterData("@Monat", DbType.Int16),
                    new SqlParameterData("@Jahr", DbType.Int16),
                    new SqlParameterData("@Rechid", DbType.Int32),
                    new SqlParameterData("@Terminid", DbType.Int32),
                    new SqlParameterData("@Erledigtid", DbType.Int32),
                    new SqlParameterData("@Aufgabenid", DbType.Int32),
                    new SqlParameterData("@Durchgefuehrt", DbType.String, 1),
                    new SqlParameterData("@Datumdurchfuehrung", DbType.DateTime),
                    new SqlParameterData("@Durchgefuehrtvon", DbType.String, 1),
                    new SqlParameterData("@Beginzeit", DbType.Int16),
                    new SqlParameterData("@Endzeit", DbType.Int16),
                    new SqlParameterData("@Arbeitszeit", DbType.Int16),
                    new SqlParameterData("@Bemerkung", DbType.String, 255),
                    new SqlParameterData("@Unterschrift", DbType.Binary),
                    new SqlParameterData("@Unterschrift2", DbType.Binary),
                    new SqlParameterData("@Unterschrift3", DbType.Binary),
                    new SqlParameterData("@Utext", DbType.String),
                    new SqlParameterData("@Ztext", DbType.String, 255),
                    new SqlParameterData("@Statusid", DbType.Int32)
                },
                ParameterCreated = true
            };
        }
        /// <summary>
        /// Column metadata for VW_TERMINERLEDIGT, with 36 properties in the column order of
        /// GetTableVwTerminerledigtFix. It is the source of the generator-based descriptions above,
        /// so a column added here changes the DsTable those descriptions hold but leaves the
        /// hand-written SQL strings unchanged.
        /// </summary>
        public static DsTable GetDsTableVwTerminerledigt()
        {
            // Some columns found in both views carry a different domain or flag here than in
            // GetDsTableVwTerminerl. PARTEIID has domain W$REFID here but an empty domain there.
            // ERLEDIGTID uses W$REFID with its second flag true here, against W$ID with false
            // there. Entries copied between the two lists therefore need checking column by
            // column.
            return new DsTable("VW_TERMINERLEDIGT")
            {
                Properties =
                {
                    new RecordProperty("ID", "integer", 4, "W$ID", false, false, false),
                    new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false),
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
                    new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false),
                    new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
                    new RecordProperty("TERMINTYP", "smallint", 2, "", false, true, false),
                    new RecordProperty("BEZEICHNUNG", "varchar", 255, "", false, true, false),
                    new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
                    new RecordProperty("ZEIT", "smallint", 2, "", false, true, false),
                    new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false),
                    new RecordProperty("REFERENZID", "integer", 4, "", false, true, false),
                    new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("REMINDER", "smallint", 2, "", false, true, false),
                    new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("MONAT", "smallint", 2, "", false, true, false),
                    new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
                    new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("TERMINID", "integer", 4, "W$ID", false, false, false),
                    new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false),
                    new RecordProperty("AUFGABENID", "integer", 4, "", false, true, false),
                    new RecordProperty("DURCHGEFUEHRT", "char", 1, "", false, true, false),
                    new RecordProperty("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false),
                    new RecordProperty("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true, false),
                    new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false),
                    new RecordProperty("ARBEITSZEIT", "smallint", 2, "", false, true, false),
                    new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false),
                    new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false),
                    new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
                    new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
                    new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false)
                }
            };
        }
        #endregion

    }
}
