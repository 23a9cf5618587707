/*
 * Builds, on each call, fresh metadata objects describing the tables MANGEL, MANGELGRUPPE,
 * MANGELINHALT, MANGELKATALOG, MESSGERAET and MITARBEITER for the data layer. There are two
 * shapes. A DsTable lists columns with SQL type, size, a W$ token and three flags. A
 * TableDescription either carries literal SQL with typed parameters or points at a DsTable as its
 * SqlGenerator. The parameterless variants wrap the DsTable directly, and the DbInfo variants
 * first pass the DsTable or the wrapped description through TableFactoryLegacy.ConvertTable. No
 * fields or caches are shared, so callers may call these in any order.
 */
namespace QuaneNo.Base;

using System.Data;
using MeldaVex.DBConnection;

/// <summary>Factory for table metadata.</summary>
public partial class TableFactory
{
    //DsTable="MANGEL" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Mangel"</summary>
    public static TableDescription GetTableMangelFix()
    {
        // Returns literal SQL instead of a generator, so nothing here is derived from
        // GetDsTableMangel. A column added to MANGEL must be added separately to the INSERT column
        // list, its VALUES list, the UPDATE SET list and Parameters. Parameters follow the INSERT
        // column order, and each DbType follows the column type in GetDsTableMangel: integer ID
        // becomes Int32, varchar(10) OBJEKT becomes String of size 10, smallint LFDNR becomes
        // Int16. UPDATE writes ID=@Id while also matching WHERE ID=@Id, so the key is set to its
        // own value.
        return new TableDescription("Mangel"){SqlSelect = @"SELECT  * 
							FROM MANGEL", SqlInsert = @"INSERT INTO MANGEL (
							ID, DATENSATZ, OBJEKT, ERSTELLDATUM, WARNDATUM, BEHEBUNGSDATUM, BEANSTANDUNG, TABELLE, ZUSATZ, NUMMER, TEXT, LEBENSGEFAHR, TERMINID, PARTEIID, LASTCHANGEID, STRINGFELD, LFDNR, MANGELID, ERLEDIGTID, ERFASSUNG, STATUS)
							VALUES (
							@Id, @Datensatz, @Objekt, @Erstelldatum, @Warndatum, @Behebungsdatum, @Beanstandung, @Tabelle, @Zusatz, @Nummer, @Text, @Lebensgefahr, @Terminid, @Parteiid, @Lastchangeid, @Stringfeld, @Lfdnr, @Mangelid, @Erledigtid, @Erfassung, @Status)", SqlUpdate = @"UPDATE MANGEL SET
							ID=@Id, DATENSATZ=@Datensatz, OBJEKT=@Objekt, ERSTELLDATUM=@Erstelldatum, WARNDATUM=@Warndatum, BEHEBUNGSDATUM=@Behebungsdatum, BEANSTANDUNG=@Beanstandung, TABELLE=@Tabelle, ZUSATZ=@Zusatz, NUMMER=@Nummer, TEXT=@Text, LEBENSGEFAHR=@Lebensgefahr, TERMINID=@Terminid, PARTEIID=@Parteiid, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, LFDNR=@Lfdnr, MANGELID=@Mangelid, ERLEDIGTID=@Erledigtid, ERFASSUNG=@Erfassung, STATUS=@Status
							WHERE ID=@Id", SqlDelete = @"DELETE FROM MANGEL WHERE ID=@Id", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Datensatz", DbType.Int32),
                new SqlParameterData("@Objekt", DbType.String, 10),
                new SqlParameterData("@Erstelldatum", DbType.DateTime),
                new SqlParameterData("@Warndatum", DbType.DateTime),
                new SqlParameterData("@Behebungsdatum", DbType.DateTime),
                new SqlParameterData("@Beanstandung", DbType.String, 1),
                new SqlParameterData("@Tabelle", DbType.Int32),
                new SqlParameterData("@Zusatz", DbType.String),
                new SqlParameterData("@Nummer", DbType.String, 10),
                new SqlParameterData("@Text", DbType.String),
                new SqlParameterData("@Lebensgefahr", DbType.String, 1),
                new SqlParameterData("@Terminid", DbType.Int32),
                new SqlParameterData("@Parteiid", DbType.Int32),
                new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Stringfeld", DbType.String),
                new SqlParameterData("@Lfdnr", DbType.Int16),
                new SqlParameterData("@Mangelid", DbType.Int32),
                new SqlParameterData("@Erledigtid", DbType.Int32),
                new SqlParameterData("@Erfassung", DbType.Int16),
                new SqlParameterData("@Status", DbType.Int16)
            }, ParameterCreated = true};
    }

    /// <summary>CS Table: MANGEL</summary>
    public static DsTable GetDsTableMangel()
    {
        // Column order matches the INSERT list and Parameters of GetTableMangelFix. The blob
        // sub_type 1 columns ZUSATZ, TEXT and STRINGFELD carry size 2147483647, which is
        // int.MaxValue, and appear in the fixed version as String parameters with no size. The
        // first flag is true only on ID, the column the fixed UPDATE and DELETE match on. Columns
        // built with the four-argument overload leave all three flags to that overload.
        return new DsTable("MANGEL"){Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
            new RecordProperty("DATENSATZ", "integer", 4, "W$ID", false, false, false),
            new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
            new RecordProperty("ERSTELLDATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false),
            new RecordProperty("WARNDATUM", "timestamp", 8, "W$DATUM"),
            new RecordProperty("BEHEBUNGSDATUM", "timestamp", 8, "W$DATUM"),
            new RecordProperty("BEANSTANDUNG", "char", 1, "W$BOOL_T", false, false, false),
            new RecordProperty("TABELLE", "integer", 4, "W$FIXWERT", false, false, false),
            new RecordProperty("ZUSATZ", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", false, false, false),
            new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("LEBENSGEFAHR", "char", 1, "W$BOOL_F", false, false, false),
            new RecordProperty("TERMINID", "integer", 4, "W$REFID"),
            new RecordProperty("PARTEIID", "integer", 4, "W$REFID"),
            new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
            new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("LFDNR", "smallint", 2, "W$SHORTNUM_N"),
            new RecordProperty("MANGELID", "integer", 4, "W$ID", false, false, false),
            new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID"),
            new RecordProperty("ERFASSUNG", "smallint", 2, "W$SHORTNUM_N"),
            new RecordProperty("STATUS", "smallint", 2, "", false, true, false)}};
    }
    #region Mangelgruppe


    //DsTable="MANGELGRUPPE" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Legacy SQL version for "Mangelgruppe"</summary>
    public static TableDescription GetTableMangelgruppe(DbInfo dbVersion)
    {
        // Hands the DsTable from GetDsTableMangelgruppe, together with dbVersion, to
        // TableFactoryLegacy.ConvertTable, and whatever that returns becomes the SqlGenerator. The
        // result therefore depends on the DbInfo passed in, unlike the parameterless overload.
        return new TableDescription("Mangelgruppe"){SqlGenerator=Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableMangelgruppe()), AutoGenerateChangeSql = true};
    }

    /// <summary>Enhanced SQL version for "Mangelgruppe"</summary>
    public static TableDescription GetTableMangelgruppe()
    {
        // Uses the DsTable itself as SqlGenerator with no DbInfo involved, so the same description
        // comes back whatever database the caller targets. A new DsTable is built per call, so
        // changing one result does not affect another.
        return new TableDescription("Mangelgruppe"){SqlGenerator=GetDsTableMangelgruppe(), AutoGenerateChangeSql = true};
    }

    /// <summary>Dynamic fix for "Mangelgruppe"</summary>
    public static TableDescription GetTableMangelgruppeFix(DbInfo dbVersion)
    {
        // Builds on the parameterless overload and passes the whole TableDescription, not just its
        // DsTable, to ConvertTable together with dbVersion. The returned description goes straight
        // back to the caller.
        return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableMangelgruppe());
    }
    //DsTable="MANGELGRUPPE" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Mangelgruppe"</summary>
    public static TableDescription GetTableMangelgruppeFix()
    {
        // @Id is Int16 here because ID is a smallint in GetDsTableMangelgruppe, and @Bez has size
        // 255 to match the varchar(255) BEZ column. Neither method reads the other, so changing
        // either column type means editing both this method and the DsTable.
        return new TableDescription("Mangelgruppe"){SqlSelect = @"SELECT  * 
							FROM MANGELGRUPPE", SqlInsert = @"INSERT INTO MANGELGRUPPE (
							ID, BEZ)
							VALUES (
							@Id, @Bez)", SqlUpdate = @"UPDATE MANGELGRUPPE SET
							ID=@Id, BEZ=@Bez
							WHERE ID=@Id", SqlDelete = @"DELETE FROM MANGELGRUPPE WHERE ID=@Id", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int16),
                new SqlParameterData("@Bez", DbType.String, 255)
            }, ParameterCreated = true};
    }

    /// <summary>CS Table: MANGELGRUPPE</summary>
    public static DsTable GetDsTableMangelgruppe()
    {
        // ID is the only column whose first flag is true. BEZ uses the four-argument overload, so
        // its flags are whatever that overload supplies.
        return new DsTable("MANGELGRUPPE"){Properties = {new RecordProperty("ID", "smallint", 2, "W$SHORTNUM", true, false, false),
            new RecordProperty("BEZ", "varchar", 255, "W$TEXTLARGE")}};
    }
    #endregion
    #region Mangelinhalt


    //DsTable="MANGELINHALT" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Legacy SQL version for "Mangelinhalt"</summary>
    public static TableDescription GetTableMangelinhalt(DbInfo dbVersion)
    {
        // ConvertTable receives dbVersion and the MANGELINHALT DsTable, and its result is stored
        // as SqlGenerator with AutoGenerateChangeSql switched on.
        return new TableDescription("Mangelinhalt"){SqlGenerator=Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableMangelinhalt()), AutoGenerateChangeSql = true};
    }

    /// <summary>Enhanced SQL version for "Mangelinhalt"</summary>
    public static TableDescription GetTableMangelinhalt()
    {
        // The freshly built MANGELINHALT DsTable serves directly as SqlGenerator. Its columns keep
        // the order GetDsTableMangelinhalt lists, which starts with NUMMER rather than ID.
        return new TableDescription("Mangelinhalt"){SqlGenerator=GetDsTableMangelinhalt(), AutoGenerateChangeSql = true};
    }

    /// <summary>Dynamic fix for "Mangelinhalt"</summary>
    public static TableDescription GetTableMangelinhaltFix(DbInfo dbVersion)
    {
        // Passes the finished TableDescription, including AutoGenerateChangeSql, to ConvertTable,
        // whereas the legacy overload passes only the DsTable.
        return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableMangelinhalt());
    }
    //DsTable="MANGELINHALT" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Mangelinhalt"</summary>
    public static TableDescription GetTableMangelinhaltFix()
    {
        // Literal SQL with 21 parameters. ID sits in the middle of the column list, and UPDATE and
        // DELETE still match on ID=@Id. Sizes mirror the DsTable: TEXTCHKLISTE varchar(1024) gives
        // String 1024, FILTERCHKLISTE varchar(20) gives String 20, and the blob columns INHALT,
        // VORSCHLAG and GESETZ give unsized String. GRUPPE is Int16, the same width as
        // MANGELGRUPPE.ID, while KATALOGID is Int32 like MANGELKATALOG.ID.
        return new TableDescription("Mangelinhalt"){SqlSelect = @"SELECT  * 
							FROM MANGELINHALT", SqlInsert = @"INSERT INTO MANGELINHALT (
							NUMMER, TITEL, INHALT, VORSCHLAG, GRUPPE, FRIST, FEUERBESCHAU, LASTCHANGEID, SORTNR, GESETZ, ID, MOBILE, KATALOGID, BEFUND, KATEGORIE, HINWEIS, ZUORDNUNG, TEXTCHKLISTE, FILTERCHKLISTE, SORTIERUNG, AKTIV)
							VALUES (
							@Nummer, @Titel, @Inhalt, @Vorschlag, @Gruppe, @Frist, @Feuerbeschau, @Lastchangeid, @Sortnr, @Gesetz, @Id, @Mobile, @Katalogid, @Befund, @Kategorie, @Hinweis, @Zuordnung, @Textchkliste, @Filterchkliste, @Sortierung, @Aktiv)", SqlUpdate = @"UPDATE MANGELINHALT SET
							NUMMER=@Nummer, TITEL=@Titel, INHALT=@Inhalt, VORSCHLAG=@Vorschlag, GRUPPE=@Gruppe, FRIST=@Frist, FEUERBESCHAU=@Feuerbeschau, LASTCHANGEID=@Lastchangeid, SORTNR=@Sortnr, GESETZ=@Gesetz, ID=@Id, MOBILE=@Mobile, KATALOGID=@Katalogid, BEFUND=@Befund, KATEGORIE=@Kategorie, HINWEIS=@Hinweis, ZUORDNUNG=@Zuordnung, TEXTCHKLISTE=@Textchkliste, FILTERCHKLISTE=@Filterchkliste, SORTIERUNG=@Sortierung, AKTIV=@Aktiv
							WHERE ID=@Id", SqlDelete = @"DELETE FROM MANGELINHALT WHERE ID=@Id", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Nummer", DbType.String, 10),
                new SqlParameterData("@Titel", DbType.String, 255),
                new SqlParameterData("@Inhalt", DbType.String),
                new SqlParameterData("@Vorschlag", DbType.String),
                new SqlParameterData("@Gruppe", DbType.Int16),
                new SqlParameterData("@Frist", DbType.Int16),
                new SqlParameterData("@Feuerbeschau", DbType.String, 1),
                new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Sortnr", DbType.String, 10),
                new SqlParameterData("@Gesetz", DbType.String),
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Mobile", DbType.String, 1),
                new SqlParameterData("@Katalogid", DbType.Int32),
                new SqlParameterData("@Befund", DbType.String, 1),
                new SqlParameterData("@Kategorie", DbType.String, 255),
                new SqlParameterData("@Hinweis", DbType.String, 1),
                new SqlParameterData("@Zuordnung", DbType.String, 10),
                new SqlParameterData("@Textchkliste", DbType.String, 1024),
                new SqlParameterData("@Filterchkliste", DbType.String, 20),
                new SqlParameterData("@Sortierung", DbType.Int32),
                new SqlParameterData("@Aktiv", DbType.String, 1)
            }, ParameterCreated = true};
    }

    /// <summary>CS Table: MANGELINHALT</summary>
    public static DsTable GetDsTableMangelinhalt()
    {
        // The first flag is true only on ID, the eleventh column here. ID uses the token W$INTEGER
        // while KATALOGID uses W$ID, so the token does not mark which column is the key.
        // TEXTCHKLISTE, FILTERCHKLISTE and SORTIERUNG pass an empty token through the
        // four-argument overload.
        return new DsTable("MANGELINHALT"){Properties = {new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", false, false, false),
            new RecordProperty("TITEL", "varchar", 255, "W$TEXTLARGE"),
            new RecordProperty("INHALT", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("VORSCHLAG", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("GRUPPE", "smallint", 2, "W$SHORTNUM", false, false, false),
            new RecordProperty("FRIST", "smallint", 2, "W$SHORTNUM_N"),
            new RecordProperty("FEUERBESCHAU", "char", 1, "W$BOOL_F", false, false, false),
            new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
            new RecordProperty("SORTNR", "varchar", 10, "W$OBJNR_N"),
            new RecordProperty("GESETZ", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("ID", "integer", 4, "W$INTEGER", true, false, false),
            new RecordProperty("MOBILE", "char", 1, "W$BOOL_T", false, false, false),
            new RecordProperty("KATALOGID", "integer", 4, "W$ID", false, false, false),
            new RecordProperty("BEFUND", "char", 1, "W$BOOL_T", false, false, false),
            new RecordProperty("KATEGORIE", "varchar", 255, "W$TEXTLARGE"),
            new RecordProperty("HINWEIS", "char", 1, "W$BOOL_F", false, false, false),
            new RecordProperty("ZUORDNUNG", "varchar", 10, "W$SHORTNAME_N"),
            new RecordProperty("TEXTCHKLISTE", "varchar", 1024, ""),
            new RecordProperty("FILTERCHKLISTE", "varchar", 20, ""),
            new RecordProperty("SORTIERUNG", "integer", 4, ""),
            new RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false)}};
    }
    #endregion
    #region Mangelkatalog


    //DsTable="MANGELKATALOG" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Legacy SQL version for "Mangelkatalog"</summary>
    public static TableDescription GetTableMangelkatalog(DbInfo dbVersion)
    {
        // The value ConvertTable returns for the MANGELKATALOG DsTable and dbVersion becomes the
        // SqlGenerator. This method adds only the table name and AutoGenerateChangeSql.
        return new TableDescription("Mangelkatalog"){SqlGenerator=Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableMangelkatalog()), AutoGenerateChangeSql = true};
    }

    /// <summary>Enhanced SQL version for "Mangelkatalog"</summary>
    public static TableDescription GetTableMangelkatalog()
    {
        // The DsTable built by GetDsTableMangelkatalog becomes the SqlGenerator as is, with no
        // version input.
        return new TableDescription("Mangelkatalog"){SqlGenerator=GetDsTableMangelkatalog(), AutoGenerateChangeSql = true};
    }

    /// <summary>Dynamic fix for "Mangelkatalog"</summary>
    public static TableDescription GetTableMangelkatalogFix(DbInfo dbVersion)
    {
        // Sends the description from the parameterless overload through ConvertTable with
        // dbVersion and returns the result directly.
        return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableMangelkatalog());
    }
    //DsTable="MANGELKATALOG" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Mangelkatalog"</summary>
    public static TableDescription GetTableMangelkatalogFix()
    {
        // Literal SQL for six columns. The char(1) columns AKTIV and INVERWENDUNG become String
        // parameters of size 1, and the timestamp column DATUM becomes DateTime. Because these
        // statements are fixed text, a renamed column shows up only when the statement runs, not
        // at compile time.
        return new TableDescription("Mangelkatalog"){SqlSelect = @"SELECT  * 
							FROM MANGELKATALOG", SqlInsert = @"INSERT INTO MANGELKATALOG (
							ID, BEZEICHNUNG, DATUM, AKTIV, LASTCHANGEID, INVERWENDUNG)
							VALUES (
							@Id, @Bezeichnung, @Datum, @Aktiv, @Lastchangeid, @Inverwendung)", SqlUpdate = @"UPDATE MANGELKATALOG SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, DATUM=@Datum, AKTIV=@Aktiv, LASTCHANGEID=@Lastchangeid, INVERWENDUNG=@Inverwendung
							WHERE ID=@Id", SqlDelete = @"DELETE FROM MANGELKATALOG WHERE ID=@Id", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Bezeichnung", DbType.String, 255),
                new SqlParameterData("@Datum", DbType.DateTime),
                new SqlParameterData("@Aktiv", DbType.String, 1),
                new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Inverwendung", DbType.String, 1)
            }, ParameterCreated = true};
    }

    /// <summary>CS Table: MANGELKATALOG</summary>
    public static DsTable GetDsTableMangelkatalog()
    {
        // ID carries the first flag. DATUM uses W$DATUM_NOW and both AKTIV and INVERWENDUNG use
        // W$BOOL_T, each with all three flags false, while BEZEICHNUNG and LASTCHANGEID take the
        // four-argument overload.
        return new DsTable("MANGELKATALOG"){Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
            new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE"),
            new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false),
            new RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false),
            new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
            new RecordProperty("INVERWENDUNG", "char", 1, "W$BOOL_T", false, false, false)}};
    }
    #endregion
    #region Messgeraet


    //DsTable="MESSGERAET" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Legacy SQL version for "Messgeraet"</summary>
    public static TableDescription GetTableMessgeraet(DbInfo dbVersion)
    {
        // The result of ConvertTable for dbVersion and the MESSGERAET DsTable becomes
        // SqlGenerator, following the same pattern as the other DbInfo overloads that take a
        // DsTable.
        return new TableDescription("Messgeraet"){SqlGenerator=Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableMessgeraet()), AutoGenerateChangeSql = true};
    }

    /// <summary>Enhanced SQL version for "Messgeraet"</summary>
    public static TableDescription GetTableMessgeraet()
    {
        // The new MESSGERAET DsTable is used directly as SqlGenerator.
        return new TableDescription("Messgeraet"){SqlGenerator=GetDsTableMessgeraet(), AutoGenerateChangeSql = true};
    }

    /// <summary>Dynamic fix for "Messgeraet"</summary>
    public static TableDescription GetTableMessgeraetFix(DbInfo dbVersion)
    {
        // ConvertTable receives dbVersion and the parameterless TableDescription, and its result
        // is returned as is.
        return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableMessgeraet());
    }
    //DsTable="MESSGERAET" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Messgeraet"</summary>
    public static TableDescription GetTableMessgeraetFix()
    {
        // Literal SQL for twelve columns keyed on ID. KONSTANTEN, a blob sub_type 1 column, is an
        // unsized String. ZWECK and NAME are varchar(40) and get String of size 40, and TYPE and
        // SERNO are varchar(255) and get size 255. PRUEFER is Int32 because it is an integer
        // column, while NR is Int16 because it is a smallint.
        return new TableDescription("Messgeraet"){SqlSelect = @"SELECT  * 
							FROM MESSGERAET", SqlInsert = @"INSERT INTO MESSGERAET (
							ID, ZWECK, NAME, PRUEFSTELLE, PRUEFDATUM, PRUEFER, LASTCHANGEID, KONSTANTEN, NR, AKTIV, TYPE, SERNO)
							VALUES (
							@Id, @Zweck, @Name, @Pruefstelle, @Pruefdatum, @Pruefer, @Lastchangeid, @Konstanten, @Nr, @Aktiv, @Type, @Serno)", SqlUpdate = @"UPDATE MESSGERAET SET
							ID=@Id, ZWECK=@Zweck, NAME=@Name, PRUEFSTELLE=@Pruefstelle, PRUEFDATUM=@Pruefdatum, PRUEFER=@Pruefer, LASTCHANGEID=@Lastchangeid, KONSTANTEN=@Konstanten, NR=@Nr, AKTIV=@Aktiv, TYPE=@Type, SERNO=@Serno
							WHERE ID=@Id", SqlDelete = @"DELETE FROM MESSGERAET WHERE ID=@Id", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Zweck", DbType.String, 40),
                new SqlParameterData("@Name", DbType.String, 40),
                new SqlParameterData("@Pruefstelle", DbType.String, 255),
                new SqlParameterData("@Pruefdatum", DbType.DateTime),
                new SqlParameterData("@Pruefer", DbType.Int32),
                new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Konstanten", DbType.String),
                new SqlParameterData("@Nr", DbType.Int16),
                new SqlParameterData("@Aktiv", DbType.String, 1),
                new SqlParameterData("@Type", DbType.String, 255),
                new SqlParameterData("@Serno", DbType.String, 255)
            }, ParameterCreated = true};
    }

    /// <summary>CS Table: MESSGERAET</summary>
    public static DsTable GetDsTableMessgeraet()
    {
        // ID is the only column with the first flag set. ZWECK, NAME, KONSTANTEN and AKTIV pass
        // all three flags explicitly. The rest use the four-argument overload, and TYPE and SERNO
        // give an empty token.
        return new DsTable("MESSGERAET"){Properties = {new RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
            new RecordProperty("ZWECK", "varchar", 40, "W$NAME", false, false, false),
            new RecordProperty("NAME", "varchar", 40, "W$NAME", false, false, false),
            new RecordProperty("PRUEFSTELLE", "varchar", 255, "W$TEXTLARGE"),
            new RecordProperty("PRUEFDATUM", "timestamp", 8, "W$DATUM"),
            new RecordProperty("PRUEFER", "integer", 4, "W$REFID"),
            new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
            new RecordProperty("KONSTANTEN", "blob sub_type 1", 2147483647, "", false, true, false),
            new RecordProperty("NR", "smallint", 2, "W$SHORTNUM_N"),
            new RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false),
            new RecordProperty("TYPE", "varchar", 255, ""),
            new RecordProperty("SERNO", "varchar", 255, "")}};
    }
    #endregion
    #region Mitarbeiter


    //DsTable="MITARBEITER" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Legacy SQL version for "Mitarbeiter"</summary>
    public static TableDescription GetTableMitarbeiter(DbInfo dbVersion)
    {
        // GetDsTableMitarbeiter supplies the DsTable that ConvertTable receives along with
        // dbVersion, and the result becomes SqlGenerator.
        return new TableDescription("Mitarbeiter"){SqlGenerator=Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableMitarbeiter()), AutoGenerateChangeSql = true};
    }

    /// <summary>Enhanced SQL version for "Mitarbeiter"</summary>
    public static TableDescription GetTableMitarbeiter()
    {
        // The DsTable from GetDsTableMitarbeiter is used as SqlGenerator without any version
        // input.
        return new TableDescription("Mitarbeiter"){SqlGenerator=GetDsTableMitarbeiter(), AutoGenerateChangeSql = true};
    }

    /// <summary>Dynamic fix for "Mitarbeiter"</summary>
    public static TableDescription GetTableMitarbeiterFix(DbInfo dbVersion)
    {
        // Passes the parameterless description through ConvertTable with dbVersion and returns the
        // result.
        return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableMitarbeiter());
    }
    //DsTable="MITARBEITER" DbVersion="4.2.2.0" DbPlatform="FIREBIRD"
    /// <summary>Fixed SQL version for "Mitarbeiter"</summary>
    public static TableDescription GetTableMitarbeiterFix()
    {
        // Literal SQL for sixteen columns. Unlike the other tables here, UPDATE and DELETE match
        // rows on BEZEICHNUNG=@Bezeichnung rather than on ID. So @Bezeichnung must hold the value
        // identifying the row to change, and ID is written like an ordinary column. GEHALT is the
        // only Double parameter in this document, GEBDATUM and EINSTELLDATUM are DateTime, and
        // SOZNR and WOCHENSTUNDEN are Int16.
        return new TableDescription("Mitarbeiter"){SqlSelect = @"SELECT  * 
							FROM MITARBEITER", SqlInsert = @"INSERT INTO MITARBEITER (
							BEZEICHNUNG, PERSON, GEBDATUM, SOZNR, EINSTELLDATUM, ANSTELLUNGSTYP, WOCHENSTUNDEN, GEHALT, ID, PRUEFER, ERLOESKONTO, KASSAKONTO, LASTCHANGEID, FARBE, AKTIV, PERSONHISTORYID)
							VALUES (
							@Bezeichnung, @Person, @Gebdatum, @Soznr, @Einstelldatum, @Anstellungstyp, @Wochenstunden, @Gehalt, @Id, @Pruefer, @Erloeskonto, @Kassakonto, @Lastchangeid, @Farbe, @Aktiv, @Personhistoryid)", SqlUpdate = @"UPDATE MITARBEITER SET
							BEZEICHNUNG=@Bezeichnung, PERSON=@Person, GEBDATUM=@Gebdatum, SOZNR=@Soznr, EINSTELLDATUM=@Einstelldatum, ANSTELLUNGSTYP=@Anstellungstyp, WOCHENSTUNDEN=@Wochenstunden, GEHALT=@Gehalt, ID=@Id, PRUEFER=@Pruefer, ERLOESKONTO=@Erloeskonto, KASSAKONTO=@Kassakonto, LASTCHANGEID=@Lastchangeid, FARBE=@Farbe, AKTIV=@Aktiv, PERSONHISTORYID=@Personhistoryid
							WHERE BEZEICHNUNG=@Bezeichnung", SqlDelete = @"DELETE FROM MITARBEITER WHERE BEZEICHNUNG=@Bezeichnung", AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Bezeichnung", DbType.String, 1),
                new SqlParameterData("@Person", DbType.Int32),
                new SqlParameterData("@Gebdatum", DbType.DateTime),
                new SqlParameterData("@Soznr", DbType.Int16),
                new SqlParameterData("@Einstelldatum", DbType.DateTime),
                new SqlParameterData("@Anstellungstyp", DbType.Int32),
                new SqlParameterData("@Wochenstunden", DbType.Int16),
                new SqlParameterData("@Gehalt", DbType.Double),
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Pruefer", DbType.Int32),
                new SqlParameterData("@Erloeskonto", DbType.Int32),
                new SqlParameterData("@Kassakonto", DbType.Int32),
                new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Farbe", DbType.Int32),
                new SqlParameterData("@Aktiv", DbType.String, 1),
                new SqlParameterData("@Personhistoryid", DbType.Int32)
            }, ParameterCreated = true};
    }
    #endregion
}
