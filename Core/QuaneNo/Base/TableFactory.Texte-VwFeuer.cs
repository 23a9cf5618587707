/*
 * Builds the table descriptions that the data layer uses to read and write the TEXTE table and the
 * VWX_BUCHUNG, VW_ADRBUCH, VW_BUCHUNG and related VwFeuer objects. A table can have up to four
 * builders. Two generator-based ones wrap the DsTable column list in a TableDescription, either as
 * it is or after TableFactoryLegacy.ConvertTable has adapted it to a DbInfo. A Fix variant taking
 * a DbInfo runs the whole generator-based description through the same converter. A Fix variant
 * without arguments carries literal SELECT, INSERT, UPDATE and DELETE text and a prebuilt
 * parameter list. Every builder creates new objects on each call, so callers can change a result
 * without affecting later calls.
 */
namespace QuaneNo.Base
{
    using System;
    using MeldaVex.DBConnection;

    public partial class TableFactory
    {
        
        #region Texte

        /// <summary>
        /// Runs the description from GetTableTexte through TableFactoryLegacy.ConvertTable for the
        /// given database version and returns the converted description instead of the input.
        /// </summary>
        public static TableDescription GetTableTexteFix(DbInfo dbVersion)
        {
            // The conversion runs on a fresh description from each GetTableTexte call, so nothing
            // is cached between versions.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTexte());
        }

        /// <summary>
        /// Returns the TEXTE description with its SQL written out, so no generator is involved; the
        /// statements and parameter list must be kept in step with the columns in GetDsTableTexte
        /// by hand.
        /// </summary>
        public static TableDescription GetTableTexteFix()
        {
            // UPDATE sets ID=@Id and also filters on WHERE ID=@Id, so the key is written back to
            // its own value and never changes through this statement. The braces after Parameters
            // have no new, so they call Add on the collection the constructor provides rather than
            // replacing it. ParameterCreated is set to true because the list is already filled.
            // @Inhalt has no size, matching the unbounded text column.
            return new TableDescription("Texte")
            {
                SqlSelect = @"SELECT  * 
							FROM TEXTE", SqlInsert = @"INSERT INTO TEXTE (
							ID, TITEL, KATEGORIE, INHALT)
							VALUES (
							@Id, @Titel, @Kategorie, @Inhalt)", SqlUpdate = @"UPDATE TEXTE SET
							ID=@Id, TITEL=@Titel, KATEGORIE=@Kategorie, INHALT=@Inhalt
							WHERE ID=@Id", SqlDelete = "DELETE FROM TEXTE WHERE ID=@Id", AutoGenerateChangeSql = true, Parameters = { new SqlParameterData("@Id", System.Data.DbType.Int32), new SqlParameterData("@Titel", System.Data.DbType.String, 80), new SqlParameterData("@Kategorie", System.Data.DbType.String, 20), new SqlParameterData("@Inhalt", System.Data.DbType.String) }, ParameterCreated = true };
        }

        /// <summary>
        /// Lists the TEXTE columns as RecordProperty entries: column name, SQL type, byte or
        /// character size, a W$ type name and three flags; the generator-based builders read this
        /// list.
        /// </summary>
        public static DsTable GetDsTableTexte()
        {
            // ID is the only property here with the first flag set, and INHALT is the only one
            // with the second. INHALT is a Firebird text blob ("blob sub_type 1"), so its size is
            // given as int.MaxValue instead of a fixed length, which matches the unsized @Inhalt
            // parameter.
            return new DsTable("TEXTE")
            {
                Properties = { new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null), new RecordProperty("TITEL", "varchar", 80, "W$TEXT80", false, false, false, null), new RecordProperty("KATEGORIE", "varchar", 20, "W$BEZEICHNUNG", false, false, false, null), new RecordProperty("INHALT", "blob sub_type 1", int.MaxValue, "", false, true, false, null) }
            };
        }

        #endregion

        #region Vwx_buchung

        /// <summary>
        /// Adapts the VWX_BUCHUNG column list to the given database version first and then wraps
        /// it. By contrast, GetTableVwx_buchungFix(DbInfo) converts the finished description after
        /// it has been wrapped.
        /// </summary>
        public static TableDescription GetTableVwx_buchung(DbInfo dbVersion)
        {
            // AutoGenerateChangeSql is set so that the change statements come from SqlGenerator
            // rather than from literal SQL properties, none of which are set here.
            return new TableDescription("Vwx_buchung")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwx_buchung()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Same as the DbInfo overload but with no version conversion; the DsTable from
        /// GetDsTableVwx_buchung becomes the generator unchanged.
        /// </summary>
        public static TableDescription GetTableVwx_buchung()
        {
            return new TableDescription("Vwx_buchung")
            {
                SqlGenerator = GetDsTableVwx_buchung(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Converts the generator-based description from GetTableVwx_buchung(), not the literal-SQL
        /// one from GetTableVwx_buchungFix(), so the column list in GetDsTableVwx_buchung is what
        /// gets converted.
        /// </summary>
        public static TableDescription GetTableVwx_buchungFix(DbInfo dbVersion)
        {
            // GetTableVwx_buchung() is called without the version, and the DbInfo is applied only
            // once, by this ConvertTable call.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwx_buchung());
        }

        public static TableDescription GetTableVwx_buchungFix()
        {
            // The INSERT and UPDATE column lists leave out BRUTTO and JAHR, yet @Brutto and @Jahr
            // stay in Parameters between @Ust/@Buchungstext and @Ustid/@Istust. Those two are the
            // only properties with the third flag set in GetDsTableVwx_buchung. The decimal
            // columns BETRAG and UST are bound as DbType.Double, the smallint FIRMA as Int16, the
            // timestamp DATUM as DateTime and the char(1) ISTUST as a one-character String.
            return new TableDescription("Vwx_buchung")
            {
                SqlSelect = @"SELECT  * 
							FROM VWX_BUCHUNG", SqlInsert = @"INSERT INTO VWX_BUCHUNG (
							ID, DATUM, BETRAG, KUNDE, TEXT, BELEGNR, RECHNUNG, SOLLKTO, HABENKTO, FIRMA, BUCHUNGSART, UST, BUCHUNGSTEXT, ADRBUCH, LIEFERANT, USTID, ISTUST, SOLLHABEN)
							VALUES (
							@Id, @Datum, @Betrag, @Kunde, @Text, @Belegnr, @Rechnung, @Sollkto, @Habenkto, @Firma, @Buchungsart, @Ust, @Buchungstext, @Adrbuch, @Lieferant, @Ustid, @Istust, @Sollhaben)", SqlUpdate = @"UPDATE VWX_BUCHUNG SET
							ID=@Id, DATUM=@Datum, BETRAG=@Betrag, KUNDE=@Kunde, TEXT=@Text, BELEGNR=@Belegnr, RECHNUNG=@Rechnung, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, FIRMA=@Firma, BUCHUNGSART=@Buchungsart, UST=@Ust, BUCHUNGSTEXT=@Buchungstext, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, ISTUST=@Istust, SOLLHABEN=@Sollhaben
							WHERE ", SqlDelete = "DELETE FROM VWX_BUCHUNG WHERE ", AutoGenerateChangeSql = true, Parameters = { new SqlParameterData("@Id", System.Data.DbType.Int32), new SqlParameterData("@Datum", System.Data.DbType.DateTime), new SqlParameterData("@Betrag", System.Data.DbType.Double), new SqlParameterData("@Kunde", System.Data.DbType.String, 10), new SqlParameterData("@Text", System.Data.DbType.String, 40), new SqlParameterData("@Belegnr", System.Data.DbType.String, 15), new SqlParameterData("@Rechnung", System.Data.DbType.Int32), new SqlParameterData("@Sollkto", System.Data.DbType.Int32), new SqlParameterData("@Habenkto", System.Data.DbType.Int32), new SqlParameterData("@Firma", System.Data.DbType.Int16), new SqlParameterData("@Buchungsart", System.Data.DbType.String, 2), new SqlParameterData("@Ust", System.Data.DbType.Double), new SqlParameterData("@Brutto", System.Data.DbType.Double), new SqlParameterData("@Buchungstext", System.Data.DbType.String, 255), new SqlParameterData("@Adrbuch", System.Data.DbType.Int32), new SqlParameterData("@Lieferant", System.Data.DbType.String, 40), new SqlParameterData("@Ustid", System.Data.DbType.Int32), new SqlParameterData("@Jahr", System.Data.DbType.Int32), new SqlParameterData("@Istust", System.Data.DbType.String, 1), new SqlParameterData("@Sollhaben", System.Data.DbType.String, 1) }, ParameterCreated = true };
        }

        /// <summary>
        /// Column list for VWX_BUCHUNG, used by both generator-based builders and, through them, by
        /// the versioned Fix builder.
        /// </summary>
        public static DsTable GetDsTableVwx_buchung()
        {
            // No property here sets the first flag, unlike ID in TEXTE. BRUTTO and JAHR are the
            // only entries with the third flag and an empty W$ name, and they are the columns
            // missing from the literal INSERT and UPDATE lists in the Fix builder. Sizes are in
            // bytes for numeric types: 4 for integer, 2 for smallint, 8 for decimal, timestamp and
            // double precision.
            return new DsTable("VWX_BUCHUNG")
            {
                Properties = { new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null), new RecordProperty("BETRAG", "decimal", 8, "W$SUMME", false, false, false, null), new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR_N", false, true, false, null), new RecordProperty("TEXT", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("BELEGNR", "varchar", 15, "W$BELEGNR", false, true, false, null), new RecordProperty("RECHNUNG", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("SOLLKTO", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("HABENKTO", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null), new RecordProperty("BUCHUNGSART", "varchar", 2, "W$BART", false, true, false, null), new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false, null), new RecordProperty("BRUTTO", "double precision", 8, "", false, true, true, null), new RecordProperty("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null), new RecordProperty("ADRBUCH", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("LIEFERANT", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("USTID", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("JAHR", "integer", 4, "", false, true, true, null), new RecordProperty("ISTUST", "char", 1, "W$BOOL_F", false, false, false, null), new RecordProperty("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true, false, null) }
            };
        }

        #endregion

        #region VwAdrbuch

        /// <summary>
        /// Version-converted, generator-based description of VW_ADRBUCH; it follows the same order
        /// as the VWX_BUCHUNG variant: the column list is converted, then wrapped.
        /// </summary>
        public static TableDescription GetTableVwAdrbuch(DbInfo dbVersion)
        {
            // Because SqlGenerator holds the converted DsTable, the DbInfo affects the generated
            // SQL only through ConvertTable.
            return new TableDescription("VwAdrbuch")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwAdrbuch()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Unconverted variant; it also serves as the input for GetTableVwAdrbuchFix(DbInfo).
        /// </summary>
        public static TableDescription GetTableVwAdrbuch()
        {
            return new TableDescription("VwAdrbuch")
            {
                SqlGenerator = GetDsTableVwAdrbuch(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Converts the whole generator-based VW_ADRBUCH description for the given version; the
        /// literal-SQL variant is not involved.
        /// </summary>
        public static TableDescription GetTableVwAdrbuchFix(DbInfo dbVersion)
        {
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwAdrbuch());
        }

        /// <summary>
        /// Literal-SQL description of VW_ADRBUCH. Here, unlike the two booking tables, the
        /// parameters, the INSERT columns and the UPDATE assignments match one to one and in the
        /// same order.
        /// </summary>
        public static TableDescription GetTableVwAdrbuchFix()
        {
            // String lengths follow the varchar sizes in GetDsTableVwAdrbuch, for example 6 for
            // @Plz and 3 for @Staat, so a change to a column width has to be made in both places.
            // The smallint columns EMAILPERMISSION, SMSINDEX and HNR are bound as Int16. Like the
            // other builders, ParameterCreated is true because every parameter is added here.
            return new TableDescription("VwAdrbuch")
            {
                SqlSelect = @"SELECT  * 
							FROM VW_ADRBUCH", SqlInsert = @"INSERT INTO VW_ADRBUCH (
							ID, BEZEICHNUNG, PERSON, EINTRAGSTYP, VERWENDUNG, PERSONHISTORYID, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, TEL1, TEL2, TEL3, FAX, WWW, EMAIL, EMAIL2, EMAILPERMISSION, SMSINDEX, STRASSE, HNR, HNRTXT, HAUSNR, ANSCHRIFT, ORTID, PLZ, ORT, STAAT, BEZIRK, GEMEINDENR, STRASSENKENNZIFFER, ORTKENNZIFFER)
							VALUES (
							@Id, @Bezeichnung, @Person, @Eintragstyp, @Verwendung, @Personhistoryid, @Titelname, @Name1, @Name2, @Name3, @Vorname, @Titel, @Anrede, @Adresseid, @Tel1, @Tel2, @Tel3, @Fax, @Www, @Email, @Email2, @Emailpermission, @Smsindex, @Strasse, @Hnr, @Hnrtxt, @Hausnr, @Anschrift, @Ortid, @Plz, @Ort, @Staat, @Bezirk, @Gemeindenr, @Strassenkennziffer, @Ortkennziffer)", SqlUpdate = @"UPDATE VW_ADRBUCH SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, PERSON=@Person, EINTRAGSTYP=@Eintragstyp, VERWENDUNG=@Verwendung, PERSONHISTORYID=@Personhistoryid, TITELNAME=@Titelname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, VORNAME=@Vorname, TITEL=@Titel, ANREDE=@Anrede, ADRESSEID=@Adresseid, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, FAX=@Fax, WWW=@Www, EMAIL=@Email, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission, SMSINDEX=@Smsindex, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, HAUSNR=@Hausnr, ANSCHRIFT=@Anschrift, ORTID=@Ortid, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, BEZIRK=@Bezirk, GEMEINDENR=@Gemeindenr, STRASSENKENNZIFFER=@Strassenkennziffer, ORTKENNZIFFER=@Ortkennziffer
							WHERE ", SqlDelete = "DELETE FROM VW_ADRBUCH WHERE ", AutoGenerateChangeSql = true, Parameters = { new SqlParameterData("@Id", System.Data.DbType.Int32), new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 40), new SqlParameterData("@Person", System.Data.DbType.Int32), new SqlParameterData("@Eintragstyp", System.Data.DbType.String, 40), new SqlParameterData("@Verwendung", System.Data.DbType.Int32), new SqlParameterData("@Personhistoryid", System.Data.DbType.Int32), new SqlParameterData("@Titelname", System.Data.DbType.String, 254), new SqlParameterData("@Name1", System.Data.DbType.String, 40), new SqlParameterData("@Name2", System.Data.DbType.String, 80), new SqlParameterData("@Name3", System.Data.DbType.String, 255), new SqlParameterData("@Vorname", System.Data.DbType.String, 40), new SqlParameterData("@Titel", System.Data.DbType.String, 40), new SqlParameterData("@Anrede", System.Data.DbType.String, 255), new SqlParameterData("@Adresseid", System.Data.DbType.Int32), new SqlParameterData("@Tel1", System.Data.DbType.String, 80), new SqlParameterData("@Tel2", System.Data.DbType.String, 80), new SqlParameterData("@Tel3", System.Data.DbType.String, 80), new SqlParameterData("@Fax", System.Data.DbType.String, 80), new SqlParameterData("@Www", System.Data.DbType.String, 255), new SqlParameterData("@Email", System.Data.DbType.String, 80), new SqlParameterData("@Email2", System.Data.DbType.String, 80), new SqlParameterData("@Emailpermission", System.Data.DbType.Int16), new SqlParameterData("@Smsindex", System.Data.DbType.Int16), new SqlParameterData("@Strasse", System.Data.DbType.String, 40), new SqlParameterData("@Hnr", System.Data.DbType.Int16), new SqlParameterData("@Hnrtxt", System.Data.DbType.String, 40), new SqlParameterData("@Hausnr", System.Data.DbType.String, 254), new SqlParameterData("@Anschrift", System.Data.DbType.String, 254), new SqlParameterData("@Ortid", System.Data.DbType.Int32), new SqlParameterData("@Plz", System.Data.DbType.String, 6), new SqlParameterData("@Ort", System.Data.DbType.String, 40), new SqlParameterData("@Staat", System.Data.DbType.String, 3), new SqlParameterData("@Bezirk", System.Data.DbType.String, 40), new SqlParameterData("@Gemeindenr", System.Data.DbType.Int32), new SqlParameterData("@Strassenkennziffer", System.Data.DbType.Int32), new SqlParameterData("@Ortkennziffer", System.Data.DbType.Int32) }, ParameterCreated = true };
        }

        /// <summary>
        /// Column list for VW_ADRBUCH; none of its properties sets the first or the third flag,
        /// which is consistent with every column appearing in the literal INSERT.
        /// </summary>
        public static DsTable GetDsTableVwAdrbuch()
        {
            // TITELNAME, HAUSNR, ANSCHRIFT and GEMEINDENR are the only entries with an empty W$
            // name. Every other entry names a W$ type, and several columns share one, such as
            // W$TELNR for TEL1 to FAX and W$GWZ1 for the two KENNZIFFER columns.
            return new DsTable("VW_ADRBUCH")
            {
                Properties = { new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("BEZEICHNUNG", "varchar", 40, "W$NAME", false, false, false, null), new RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("EINTRAGSTYP", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("VERWENDUNG", "integer", 4, "W$INTEGER", false, false, false, null), new RecordProperty("PERSONHISTORYID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("TITELNAME", "varchar", 254, "", false, true, false, null), new RecordProperty("NAME1", "varchar", 40, "W$NAME", false, false, false, null), new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false, null), new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false, null), new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true, false, null), new RecordProperty("ADRESSEID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true, false, null), new RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true, false, null), new RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true, false, null), new RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true, false, null), new RecordProperty("WWW", "varchar", 255, "W$TEXTLARGE", false, true, false, null), new RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true, false, null), new RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true, false, null), new RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true, false, null), new RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true, false, null), new RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false, null), new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null), new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("HAUSNR", "varchar", 254, "", false, true, false, null), new RecordProperty("ANSCHRIFT", "varchar", 254, "", false, true, false, null), new RecordProperty("ORTID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false, null), new RecordProperty("ORT", "varchar", 40, "W$NAME", false, false, false, null), new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false, null), new RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("GEMEINDENR", "integer", 4, "", false, true, false, null), new RecordProperty("STRASSENKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null), new RecordProperty("ORTKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null) }
            };
        }

        #endregion

        #region VwBuchung

        /// <summary>
        /// Version-converted, generator-based description of VW_BUCHUNG, built the same way as the
        /// VWX_BUCHUNG and VW_ADRBUCH variants.
        /// </summary>
        public static TableDescription GetTableVwBuchung(DbInfo dbVersion)
        {
            return new TableDescription("VwBuchung")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwBuchung()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Unconverted variant that wraps GetDsTableVwBuchung directly and feeds
        /// GetTableVwBuchungFix(DbInfo).
        /// </summary>
        public static TableDescription GetTableVwBuchung()
        {
            return new TableDescription("VwBuchung")
            {
                SqlGenerator = GetDsTableVwBuchung(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Applies ConvertTable to the generator-based VW_BUCHUNG description, so
        /// GetDsTableVwBuchung is what determines the converted SQL.
        /// </summary>
        public static TableDescription GetTableVwBuchungFix(DbInfo dbVersion)
        {
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwBuchung());
        }

        /// <summary>
        /// Literal-SQL description of VW_BUCHUNG, with a narrower column set than VWX_BUCHUNG: it
        /// has no JAHR or ISTUST, and its columns are in a different order.
        /// </summary>
        public static TableDescription GetTableVwBuchungFix()
        {
            // @Brutto sits between @Ust and @Buchungsart, in step with the property order in
            // GetDsTableVwBuchung, but BRUTTO is absent from the INSERT and UPDATE column lists.
            // All the other parameters appear in both statements in the same order.
            return new TableDescription("VwBuchung")
            {
                SqlSelect = @"SELECT  * 
							FROM VW_BUCHUNG", SqlInsert = @"INSERT INTO VW_BUCHUNG (
							ID, DATUM, FIRMA, BETRAG, UST, BUCHUNGSART, SOLLHABEN, BELEGNR, KUNDE, RECHNUNG, ADRBUCH, LIEFERANT, USTID, SOLLKTO, HABENKTO, TEXT, BUCHUNGSTEXT)
							VALUES (
							@Id, @Datum, @Firma, @Betrag, @Ust, @Buchungsart, @Sollhaben, @Belegnr, @Kunde, @Rechnung, @Adrbuch, @Lieferant, @Ustid, @Sollkto, @Habenkto, @Text, @Buchungstext)", SqlUpdate = @"UPDATE VW_BUCHUNG SET
							ID=@Id, DATUM=@Datum, FIRMA=@Firma, BETRAG=@Betrag, UST=@Ust, BUCHUNGSART=@Buchungsart, SOLLHABEN=@Sollhaben, BELEGNR=@Belegnr, KUNDE=@Kunde, RECHNUNG=@Rechnung, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, TEXT=@Text, BUCHUNGSTEXT=@Buchungstext
							WHERE ", SqlDelete = "DELETE FROM VW_BUCHUNG WHERE ", AutoGenerateChangeSql = true, Parameters = { new SqlParameterData("@Id", System.Data.DbType.Int32), new SqlParameterData("@Datum", System.Data.DbType.DateTime), new SqlParameterData("@Firma", System.Data.DbType.Int16), new SqlParameterData("@Betrag", System.Data.DbType.Double), new SqlParameterData("@Ust", System.Data.DbType.Double), new SqlParameterData("@Brutto", System.Data.DbType.Double), new SqlParameterData("@Buchungsart", System.Data.DbType.String, 2), new SqlParameterData("@Sollhaben", System.Data.DbType.String, 1), new SqlParameterData("@Belegnr", System.Data.DbType.String, 15), new SqlParameterData("@Kunde", System.Data.DbType.String, 10), new SqlParameterData("@Rechnung", System.Data.DbType.Int32), new SqlParameterData("@Adrbuch", System.Data.DbType.Int32), new SqlParameterData("@Lieferant", System.Data.DbType.String, 40), new SqlParameterData("@Ustid", System.Data.DbType.Int32), new SqlParameterData("@Sollkto", System.Data.DbType.Int32), new SqlParameterData("@Habenkto", System.Data.DbType.Int32), new SqlParameterData("@Text", System.Data.DbType.String, 40), new SqlParameterData("@Buchungstext", System.Data.DbType.String, 255) }, ParameterCreated = true };
        }

        /// <summary>
        /// Column list for VW_BUCHUNG; its entries share their types, sizes and W$ names with the
        /// matching VWX_BUCHUNG columns.
        /// </summary>
        public static DsTable GetDsTableVwBuchung()
        {
            // BRUTTO is the only property with the third flag set and an empty W$ name, and it is
            // the column missing from the literal INSERT list in the Fix builder.
            return new DsTable("VW_BUCHUNG")
            {
                Properties = { new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null), new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null), new RecordProperty("BETRAG", "decimal", 8, "W$SUMME", false, false, false, null), new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false, null), new RecordProperty("BRUTTO", "double precision", 8, "", false, true, true, null), new RecordProperty("BUCHUNGSART", "varchar", 2, "W$BART", false, true, false, null), new RecordProperty("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true, false, null), new RecordProperty("BELEGNR", "varchar", 15, "W$BELEGNR", false, true, false, null), new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR_N", false, true, false, null), new RecordProperty("RECHNUNG", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("ADRBUCH", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("LIEFERANT", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("USTID", "integer", 4, "W$REFID", false, true, false, null), new RecordProperty("SOLLKTO", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("HABENKTO", "integer", 4, "W$ID", false, false, false, null), new RecordProperty("TEXT", "varchar", 40, "W$TEXT40", false, true, false, null), new RecordProperty("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null) }
            };
        }

        #endregion

        #region VwFeuer

        /// <summary>
        /// Version-converted, generator-based description of VwFeuer: GetDsTableVwFeuer supplies
        /// the columns, which are converted for the given DbInfo before being wrapped.
        /// </summary>
        public static TableDescription GetTableVwFeuer(DbInfo dbVersion)
        {
            return new TableDescription("VwFeuer")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwFeuer()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Unconverted variant; the DsTable from GetDsTableVwFeuer becomes the generator as it is,
        /// and the result feeds GetTableVwFeuerFix(DbInfo).
        /// </summary>
        public static TableDescription GetTableVwFeuer()
        {
            return new TableDescription("VwFeuer")
            {
                SqlGenerator = GetDsTableVwFeuer(),
                AutoGenerateChangeSql = true
            };
        }


        /// <summary>
        /// Converts the generator-based VwFeuer description for the given version, in the same way
        /// as the other versioned Fix builders in this class.
        /// </summary>
        public static TableDescription GetTableVwFeuerFix(DbInfo dbVersion)
        {
            // A new description is built and converted on each call, so two calls with different
            // DbInfo values do not share state.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwFeuer());
        }

        #endregion
    }
}
