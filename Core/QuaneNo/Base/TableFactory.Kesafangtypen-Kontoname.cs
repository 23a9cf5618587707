#pragma warning disable 1591
namespace QuaneNo.Base
{
    using System;
    using System.Data;
    using LorleVel;
    using QuaneNo.Base.TablesEnhanced;
    using MeldaVex.DBConnection;

    public partial class TableFactory
    {
        /// <summary>
        /// Hand-written SQL form for KESAFANGTYPEN, where a row is identified by the pair ID and
        /// HERSTELLERID: both UPDATE and DELETE match on the two together. So Id 7 under
        /// Herstellerid 1 and Id 7 under Herstellerid 2 are separate rows, and deleting one leaves
        /// the other in place. SET assigns ID and HERSTELLERID from the same parameters the WHERE
        /// clause reads, so this UPDATE cannot move a row to a new key pair.
        /// </summary>
        public static TableDescription GetTableKesafangtypenFix()
        {
            // Each parameter mirrors a column of GetDsTableKesafangtypen with the same size:
            // integer becomes Int32, smallint becomes Int16 and varchar(n) becomes String with
            // length n. For example, KLASSTEMP varchar 10 becomes @Klasstemp String 10. The INSERT
            // column list, its VALUES list and this parameter list run in the same order, and
            // every @ name used in the SQL text has an entry here.
            var tableDescription = new TableDescription("Kesafangtypen")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KESAFANGTYPEN",
                SqlInsert = @"INSERT INTO KESAFANGTYPEN (
							ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, BEZEICHNUNGB, BEZEICHNUNGC, KLASSTEMP, KLASSDRUCK, KLASSTROCKENFEUCHT, KORROSIONSWID, RUSSBRANDBEST, KONFORMITAET, ZERTGEGENSTAND, ZERTGUELTIG, ZULASSUNG, ZUSZULASSUNG, LEISTA, LEISTB, CEZEICHEN, ZULASSUNGA, ZULASSUNGB)
							VALUES (
							@Id, @Herstellerid, @Kategorieid, @Bezeichnung, @Bezeichnungb, @Bezeichnungc, @Klasstemp, @Klassdruck, @Klasstrockenfeucht, @Korrosionswid, @Russbrandbest, @Konformitaet, @Zertgegenstand, @Zertgueltig, @Zulassung, @Zuszulassung, @Leista, @Leistb, @Cezeichen, @Zulassunga, @Zulassungb)",
                SqlUpdate = @"UPDATE KESAFANGTYPEN SET
							ID=@Id, HERSTELLERID=@Herstellerid, KATEGORIEID=@Kategorieid, BEZEICHNUNG=@Bezeichnung, BEZEICHNUNGB=@Bezeichnungb, BEZEICHNUNGC=@Bezeichnungc, KLASSTEMP=@Klasstemp, KLASSDRUCK=@Klassdruck, KLASSTROCKENFEUCHT=@Klasstrockenfeucht, KORROSIONSWID=@Korrosionswid, RUSSBRANDBEST=@Russbrandbest, KONFORMITAET=@Konformitaet, ZERTGEGENSTAND=@Zertgegenstand, ZERTGUELTIG=@Zertgueltig, ZULASSUNG=@Zulassung, ZUSZULASSUNG=@Zuszulassung, LEISTA=@Leista, LEISTB=@Leistb, CEZEICHEN=@Cezeichen, ZULASSUNGA=@Zulassunga, ZULASSUNGB=@Zulassungb
							WHERE ID=@Id AND HERSTELLERID=@Herstellerid",
                SqlDelete = @"DELETE FROM KESAFANGTYPEN WHERE ID=@Id AND HERSTELLERID=@Herstellerid",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Herstellerid", DbType.Int32),
                    new SqlParameterData("@Kategorieid", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 255),
                    new SqlParameterData("@Bezeichnungb", DbType.String, 255),
                    new SqlParameterData("@Bezeichnungc", DbType.String, 255),
                    new SqlParameterData("@Klasstemp", DbType.String, 10),
                    new SqlParameterData("@Klassdruck", DbType.String, 10),
                    new SqlParameterData("@Klasstrockenfeucht", DbType.String, 10),
                    new SqlParameterData("@Korrosionswid", DbType.String, 10),
                    new SqlParameterData("@Russbrandbest", DbType.String, 10),
                    new SqlParameterData("@Konformitaet", DbType.String, 255),
                    new SqlParameterData("@Zertgegenstand", DbType.String, 255),
                    new SqlParameterData("@Zertgueltig", DbType.String, 255),
                    new SqlParameterData("@Zulassung", DbType.String, 255),
                    new SqlParameterData("@Zuszulassung", DbType.String, 255),
                    new SqlParameterData("@Leista", DbType.String, 255),
                    new SqlParameterData("@Leistb", DbType.String, 255),
                    new SqlParameterData("@Cezeichen", DbType.String, 255),
                    new SqlParameterData("@Zulassunga", DbType.String, 255),
                    new SqlParameterData("@Zulassungb", DbType.String, 255),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Column model for KESAFANGTYPEN, where each RecordProperty gives the column name, SQL
        /// type, size, domain name and three positional flags. Only ID and HERSTELLERID carry true
        /// in the first flag, the same two columns the Fix SQL uses in its WHERE clauses; every
        /// other column has false, true, false. Both of those columns use the W$ID domain, whereas
        /// KESAKESSELTYPEN gives its HERSTELLERID W$REFID and false.
        /// </summary>
        public static DsTable GetDsTableKesafangtypen()
        {
            var tableDescription = new DsTable("KESAFANGTYPEN")
            {
                Properties =
                {
                    new RecordProperty("ID","integer", 4, "W$ID",true, false, false, null),
                    new RecordProperty("HERSTELLERID","integer", 4, "W$ID",true, false, false, null),
                    new RecordProperty("KATEGORIEID","smallint", 2, "W$SHORTNUM_N",false, true, false, null),
                    new RecordProperty("BEZEICHNUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("BEZEICHNUNGB","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("BEZEICHNUNGC","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("KLASSTEMP","varchar", 10, "W$SHORTNAME_N",false, true, false, null),
                    new RecordProperty("KLASSDRUCK","varchar", 10, "W$SHORTNAME_N",false, true, false, null),
                    new RecordProperty("KLASSTROCKENFEUCHT","varchar", 10, "W$SHORTNAME_N",false, true, false, null),
                    new RecordProperty("KORROSIONSWID","varchar", 10, "W$SHORTNAME_N",false, true, false, null),
                    new RecordProperty("RUSSBRANDBEST","varchar", 10, "W$SHORTNAME_N",false, true, false, null),
                    new RecordProperty("KONFORMITAET","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZERTGEGENSTAND","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZERTGUELTIG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZULASSUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZUSZULASSUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("LEISTA","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("LEISTB","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("CEZEICHEN","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZULASSUNGA","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("ZULASSUNGB","varchar", 255, "W$TEXTLARGE",false, true, false, null),

                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Version-specific form. The DsTable is handed to TableFactoryLegacy.ConvertTable together
        /// with dbVersion, and the result becomes the SqlGenerator, so statements come from the
        /// generator rather than from fixed text. Every GetTableX(DbInfo) method in this file
        /// follows this same pattern.
        /// </summary>
        public static TableDescription GetTableKesakategorie(DbInfo dbVersion)
        {
            // AutoGenerateChangeSql is set to true on every TableDescription built in this file,
            // in both the generator-based and the fixed-SQL forms.
            var tableDescription = new TableDescription("Kesakategorie")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesakategorie()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Version-neutral form: the DsTable itself is the SqlGenerator with no conversion step, so
        /// no DbInfo is involved.
        /// </summary>
        public static TableDescription GetTableKesakategorie()
        {
            var tableDescription = new TableDescription("Kesakategorie")
            {
                SqlGenerator = GetDsTableKesakategorie(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Despite the Fix name, this overload converts the generator-based description from
        /// GetTableKesakategorie(), not the hand-written SQL of the parameterless Fix overload.
        /// ConvertTable receives a TableDescription here, whereas GetTableKesakategorie(DbInfo)
        /// passes it a DsTable; the same holds for every Fix(DbInfo) method below.
        /// </summary>
        public static TableDescription GetTableKesakategorieFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesakategorie()));
        }

        public static TableDescription GetTableKesakategorieFix()
        {
            var tableDescription = new TableDescription("Kesakategorie")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KESAKATEGORIE",
                SqlInsert = @"INSERT INTO KESAKATEGORIE (
							ID, BEZEICHNUNG)
							VALUES (
							@Id, @Bezeichnung)",
                SqlUpdate = @"UPDATE KESAKATEGORIE SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung
							WHERE ID=@Id",
                SqlDelete = @"DELETE FROM KESAKATEGORIE WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 255),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Two-column model whose ID is smallint with the W$SHORTNUM domain. The KATEGORIEID
        /// columns of KESAFANGTYPEN and KESAKESSELTYPEN are also smallint, though they use
        /// W$SHORTNUM_N. Only ID has true in the first flag, matching the ID-only WHERE clause of
        /// the Fix SQL.
        /// </summary>
        public static DsTable GetDsTableKesakategorie()
        {
            var tableDescription = new DsTable("KESAKATEGORIE")
            {
                Properties =
                {
                    new RecordProperty("ID","smallint", 2, "W$SHORTNUM",true, false, false, null),
                    new RecordProperty("BEZEICHNUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Same version-specific pattern as GetTableKesakategorie(DbInfo), built on
        /// GetDsTableKesakesselhersteller.
        /// </summary>
        public static TableDescription GetTableKesakesselhersteller(DbInfo dbVersion)
        {
            var tableDescription = new TableDescription("Kesakesselhersteller")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesakesselhersteller()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Unconverted form: the KESAKESSELHERSTELLER column model serves directly as the SQL
        /// generator.
        /// </summary>
        public static TableDescription GetTableKesakesselhersteller()
        {
            var tableDescription = new TableDescription("Kesakesselhersteller")
            {
                SqlGenerator = GetDsTableKesakesselhersteller(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Converts the generator-based GetTableKesakesselhersteller() result for dbVersion, not
        /// the fixed SQL below.
        /// </summary>
        public static TableDescription GetTableKesakesselherstellerFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesakesselhersteller()));
        }

        /// <summary>
        /// Fixed SQL for KESAKESSELHERSTELLER, keyed by ID. Because SET lists every column, each of
        /// the six parameters needs a value on every update, even when only one field changes. The
        /// five text parameters all have length 255 to match the varchar 255 columns.
        /// </summary>
        public static TableDescription GetTableKesakesselherstellerFix()
        {
            var tableDescription = new TableDescription("Kesakesselhersteller")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KESAKESSELHERSTELLER",
                SqlInsert = @"INSERT INTO KESAKESSELHERSTELLER (
							ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)
							VALUES (
							@Id, @Kurzbezeichnung, @Name, @Name2, @Strasse, @Plzort)",
                SqlUpdate = @"UPDATE KESAKESSELHERSTELLER SET
							ID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, NAME=@Name, NAME2=@Name2, STRASSE=@Strasse, PLZORT=@Plzort
							WHERE ID=@Id",
                SqlDelete = @"DELETE FROM KESAKESSELHERSTELLER WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Kurzbezeichnung", DbType.String, 255),
                    new SqlParameterData("@Name", DbType.String, 255),
                    new SqlParameterData("@Name2", DbType.String, 255),
                    new SqlParameterData("@Strasse", DbType.String, 255),
                    new SqlParameterData("@Plzort", DbType.String, 255),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// All five text columns are varchar 255 with W$TEXTLARGE and the flags false, true, false.
        /// Only ID carries the first flag, in line with the ID-only WHERE clause.
        /// </summary>
        public static DsTable GetDsTableKesakesselhersteller()
        {
            var tableDescription = new DsTable("KESAKESSELHERSTELLER")
            {
                Properties =
                {
                    new RecordProperty("ID","integer", 4, "W$ID",true, false, false, null),
                    new RecordProperty("KURZBEZEICHNUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("NAME","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("NAME2","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("STRASSE","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("PLZORT","varchar", 255, "W$TEXTLARGE",false, true, false, null),

                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Version-specific form for KESAKESSELTYPEN, converting GetDsTableKesakesseltypen with
        /// dbVersion.
        /// </summary>
        public static TableDescription GetTableKesakesseltypen(DbInfo dbVersion)
        {
            var tableDescription = new TableDescription("Kesakesseltypen")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKesakesseltypen()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Unconverted form using the KESAKESSELTYPEN column model directly as SQL generator.
        /// </summary>
        public static TableDescription GetTableKesakesseltypen()
        {
            var tableDescription = new TableDescription("Kesakesseltypen")
            {
                SqlGenerator = GetDsTableKesakesseltypen(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Converts the generator-based GetTableKesakesseltypen() result, not the fixed SQL of the
        /// next overload.
        /// </summary>
        public static TableDescription GetTableKesakesseltypenFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKesakesseltypen()));
        }

        public static TableDescription GetTableKesakesseltypenFix()
        {
            // Type mapping against GetDsTableKesakesseltypen: the numeric size-4 columns
            // NENNWAERMELEISTUNG, ABGASTEMP and ABGASSTUTZEN are sent as Single. The char(1)
            // columns UEBERUNTERDRUCK and STANDWAND are String of length 1. @Data, for the text
            // blob column, is String with no length.
            var tableDescription = new TableDescription("Kesakesseltypen")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KESAKESSELTYPEN",
                SqlInsert = @"INSERT INTO KESAKESSELTYPEN (
							ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME, SONSTIGES, DATA)
							VALUES (
							@Id, @Herstellerid, @Kategorieid, @Bezeichnung, @Vorruecklaufid, @Brennstoffid, @Nennwaermeleistung, @Ueberunterdruck, @Abgastemp, @Standwand, @Abgasstutzen, @Erstaufnahme, @Sonstiges, @Data)",
                SqlUpdate = @"UPDATE KESAKESSELTYPEN SET
							ID=@Id, HERSTELLERID=@Herstellerid, KATEGORIEID=@Kategorieid, BEZEICHNUNG=@Bezeichnung, VORRUECKLAUFID=@Vorruecklaufid, BRENNSTOFFID=@Brennstoffid, NENNWAERMELEISTUNG=@Nennwaermeleistung, UEBERUNTERDRUCK=@Ueberunterdruck, ABGASTEMP=@Abgastemp, STANDWAND=@Standwand, ABGASSTUTZEN=@Abgasstutzen, ERSTAUFNAHME=@Erstaufnahme, SONSTIGES=@Sonstiges, DATA=@Data
							WHERE ID=@Id",
                SqlDelete = @"DELETE FROM KESAKESSELTYPEN WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Herstellerid", DbType.Int32),
                    new SqlParameterData("@Kategorieid", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 255),
                    new SqlParameterData("@Vorruecklaufid", DbType.Int16),
                    new SqlParameterData("@Brennstoffid", DbType.Int16),
                    new SqlParameterData("@Nennwaermeleistung", DbType.Single),
                    new SqlParameterData("@Ueberunterdruck", DbType.String, 1),
                    new SqlParameterData("@Abgastemp", DbType.Single),
                    new SqlParameterData("@Standwand", DbType.String, 1),
                    new SqlParameterData("@Abgasstutzen", DbType.Single),
                    new SqlParameterData("@Erstaufnahme", DbType.Int16),
                    new SqlParameterData("@Sonstiges", DbType.String, 255),
                    new SqlParameterData("@Data", DbType.String),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// DATA is declared as "blob sub_type 1" with size int.MaxValue and an empty domain string,
        /// the only column in this file without a W$ domain. HERSTELLERID has W$REFID and false in
        /// the first flag, so, unlike in KESAFANGTYPEN, it is not among the columns the Fix SQL
        /// matches on.
        /// </summary>
        public static DsTable GetDsTableKesakesseltypen()
        {
            var tableDescription = new DsTable("KESAKESSELTYPEN")
            {
                Properties =
                {
                    new RecordProperty("ID","integer", 4, "W$ID",true, false, false, null),
                    new RecordProperty("HERSTELLERID","integer", 4, "W$REFID",false, true, false, null),
                    new RecordProperty("KATEGORIEID","smallint", 2, "W$SHORTNUM_N",false, true, false, null),
                    new RecordProperty("BEZEICHNUNG","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("VORRUECKLAUFID","smallint", 2, "W$SHORTNUM_N",false, true, false, null),
                    new RecordProperty("BRENNSTOFFID","smallint", 2, "W$SHORTNUM_N",false, true, false, null),
                    new RecordProperty("NENNWAERMELEISTUNG","numeric", 4, "W$KOMMA",false, true, false, null),
                    new RecordProperty("UEBERUNTERDRUCK","char", 1, "W$CHAR",false, true, false, null),
                    new RecordProperty("ABGASTEMP","numeric", 4, "W$KOMMA",false, true, false, null),
                    new RecordProperty("STANDWAND","char", 1, "W$CHAR",false, true, false, null),
                    new RecordProperty("ABGASSTUTZEN","numeric", 4, "W$KOMMA",false, true, false, null),
                    new RecordProperty("ERSTAUFNAHME","smallint", 2, "W$SHORTNUM_N",false, true, false, null),
                    new RecordProperty("SONSTIGES","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("DATA","blob sub_type 1", int.MaxValue,"",false, true, false, null),

                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Version-specific form for KONTAKT, converting GetDsTableKontakt with dbVersion.
        /// </summary>
        public static TableDescription GetTableKontakt(DbInfo dbVersion)
        {
            var tableDescription = new TableDescription("Kontakt")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKontakt()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Unconverted form using the KONTAKT column model directly as SQL generator.
        /// </summary>
        public static TableDescription GetTableKontakt()
        {
            var tableDescription = new TableDescription("Kontakt")
            {
                SqlGenerator = GetDsTableKontakt(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Converts the generator-based GetTableKontakt() result, not the fixed SQL of the next
        /// overload.
        /// </summary>
        public static TableDescription GetTableKontaktFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKontakt()));
        }

        /// <summary>
        /// Fixed SQL for KONTAKT, keyed by ID. PARTEIID and PERSONID are Int32 like the integer ids
        /// elsewhere, and KONTAKTART is Int16 for its smallint column. OBJEKT and KUNDE are
        /// 10-character strings and AKTIV is a single character, sized exactly as in
        /// GetDsTableKontakt.
        /// </summary>
        public static TableDescription GetTableKontaktFix()
        {
            var tableDescription = new TableDescription("Kontakt")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KONTAKT",
                SqlInsert = @"INSERT INTO KONTAKT (
							ID, OBJEKT, KONTAKTART, PARTEIID, PERSONID, INFO, AKTIV, KUNDE)
							VALUES (
							@Id, @Objekt, @Kontaktart, @Parteiid, @Personid, @Info, @Aktiv, @Kunde)",
                SqlUpdate = @"UPDATE KONTAKT SET
							ID=@Id, OBJEKT=@Objekt, KONTAKTART=@Kontaktart, PARTEIID=@Parteiid, PERSONID=@Personid, INFO=@Info, AKTIV=@Aktiv, KUNDE=@Kunde
							WHERE ID=@Id",
                SqlDelete = @"DELETE FROM KONTAKT WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Objekt", DbType.String, 10),
                    new SqlParameterData("@Kontaktart", DbType.Int16),
                    new SqlParameterData("@Parteiid", DbType.Int32),
                    new SqlParameterData("@Personid", DbType.Int32),
                    new SqlParameterData("@Info", DbType.String, 255),
                    new SqlParameterData("@Aktiv", DbType.String, 1),
                    new SqlParameterData("@Kunde", DbType.String, 10),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// OBJEKT and AKTIV are, apart from ID, the only columns here with false in the second
        /// flag. OBJEKT and KUNDE are both varchar 10 but use different domains, W$OBJNR and
        /// W$OBJNR_N, and AKTIV is char 1 with W$BOOL_T.
        /// </summary>
        public static DsTable GetDsTableKontakt()
        {
            var tableDescription = new DsTable("KONTAKT")
            {
                Properties =
                {
                    new RecordProperty("ID","integer", 4, "W$ID",true, false, false, null),
                    new RecordProperty("OBJEKT","varchar", 10, "W$OBJNR",false, false, false, null),
                    new RecordProperty("KONTAKTART","smallint", 2, "W$SHORTID_REF",false, true, false, null),
                    new RecordProperty("PARTEIID","integer", 4, "W$REFID",false, true, false, null),
                    new RecordProperty("PERSONID","integer", 4, "W$REFID",false, true, false, null),
                    new RecordProperty("INFO","varchar", 255, "W$TEXTLARGE",false, true, false, null),
                    new RecordProperty("AKTIV","char", 1, "W$BOOL_T",false, false, false, null),
                    new RecordProperty("KUNDE","varchar", 10, "W$OBJNR_N",false, true, false, null),

                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Version-specific form for KONTAKTART, converting GetDsTableKontaktart with dbVersion.
        /// </summary>
        public static TableDescription GetTableKontaktart(DbInfo dbVersion)
        {
            var tableDescription = new TableDescription("Kontaktart")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKontaktart()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Unconverted form using the KONTAKTART column model directly as SQL generator.
        /// </summary>
        public static TableDescription GetTableKontaktart()
        {
            var tableDescription = new TableDescription("Kontaktart")
            {
                SqlGenerator = GetDsTableKontaktart(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Converts the generator-based GetTableKontaktart() result, not the fixed SQL of the next
        /// overload.
        /// </summary>
        public static TableDescription GetTableKontaktartFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKontaktart()));
        }

        public static TableDescription GetTableKontaktartFix()
        {
            var tableDescription = new TableDescription("Kontaktart")
            {
                SqlSelect =
             @"SELECT  * 
							FROM KONTAKTART",
                SqlInsert = @"INSERT INTO KONTAKTART (
							ID, BEZEICHNUNG, PERSONID)
							VALUES (
							@Id, @Bezeichnung, @Personid)",
                SqlUpdate = @"UPDATE KONTAKTART SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, PERSONID=@Personid
							WHERE ID=@Id",
                SqlDelete = @"DELETE FROM KONTAKTART WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Id", DbType.Int16),
                    new SqlParameterData("@Bezeichnung", DbType.String, 40),
                    new SqlParameterData("@Personid", DbType.Int32),
                },
                ParameterCreated = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// BEZEICHNUNG uses the W$NAME domain with size 40 and false in the second flag, unlike the
        /// W$TEXTLARGE description columns elsewhere. ID uses W$SHORTID rather than W$SHORTNUM, and
        /// PERSONID is an integer with W$REFID as in KONTAKT.
        /// </summary>
        public static DsTable GetDsTableKontaktart()
        {
            var tableDescription = new DsTable("KONTAKTART")
            {
                Properties =
                {
                    new RecordProperty("ID","smallint", 2, "W$SHORTID",true, false, false, null),
                    new RecordProperty("BEZEICHNUNG","varchar", 40, "W$NAME",false, false, false, null),
                    new RecordProperty("PERSONID","integer", 4, "W$REFID",false, true, false, null),
                }
            };
            return (tableDescription);
        }


        /// <summary>
        /// Version-specific form for KONTONAME: the column model from GetDsTableKontoname is
        /// converted with dbVersion and used as SQL generator.
        /// </summary>
        public static TableDescription GetTableKontoname(DbInfo dbVersion)
        {
            var tableDescription = new TableDescription("Kontoname")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKontoname()),
                AutoGenerateChangeSql = true,
            };
            return (tableDescription);
        }

        /// <summary>
        /// Unconverted form: GetDsTableKontoname is set directly as the SQL generator, with no
        /// DbInfo involved.
        /// </summary>
        public static TableDescription GetTableKontoname()
        {
            var tableDescription = new TableDescription("Kontoname")
            {
                SqlGenerator = GetDsTableKontoname(),
                AutoGenerateChangeSql = true
            };
            return (tableDescription);
        }

        /// <summary>
        /// Converts the generator-based GetTableKontoname() result for dbVersion, in the same way
        /// as the other Fix(DbInfo) overloads in this file.
        /// </summary>
        public static TableDescription GetTableKontonameFix(DbInfo dbVersion)
        {
            return (TableFactoryLegacy.ConvertTable(dbVersion, GetTableKontoname()));
        }

    }
}
#pragma warning restore 1591
