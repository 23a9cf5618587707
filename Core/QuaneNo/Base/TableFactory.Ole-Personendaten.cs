/*
 * Describes the tables OLE, ORT, PARTEI, PERSON and PERSONENDATEN as part of the shared
 * TableFactory class. Each table is first laid out as a DsTable: a list of columns, each with its
 * SQL type, length and a W$ token. For ORT, PARTEI, PERSON and PERSONENDATEN, GetTableX() puts
 * that layout straight into a TableDescription as its SqlGenerator. GetTableX(DbInfo) first passes
 * the layout through TableFactoryLegacy.ConvertTable for the given database version.
 * GetTableXFix() writes out SELECT, INSERT, UPDATE and DELETE text with typed parameters by hand,
 * while GetTableXFix(DbInfo) converts the generator-based description instead. OLE has only its
 * layout here.
 */
using System.Data;
using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public partial class TableFactory
{
    /// <summary>
    /// Builds a new OLE column layout on every call. ID is the only entry that passes true as its
    /// fifth argument. Every other entry (NAME, OBJEKT, DATUM, TYP, LASTCHANGEID, ARCHIVID,
    /// FORMULARTYP and REFERENZID) passes false and then true. TYP, ARCHIVID and FORMULARTYP share
    /// the same smallint, length 2, W$SHORTNUM_N shape.
    /// </summary>
    public static DsTable GetDsTableOle()
    {
        // Properties is never assigned here. The collection initializer inside the object
        // initializer calls Add on the collection the new DsTable already holds, once per entry
        // and in the listed order.
        return new("OLE")
        {
            Properties =
            {
                new("ID", "integer", 4, "W$ID", true),
                new("NAME", "varchar", 255, "W$TEXTLARGE", false, true),
                new("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true),
                new("DATUM", "timestamp", 8, "W$DATUM", false, true),
                new("TYP", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
                new("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("FORMULARTYP", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("REFERENZID", "integer", 4, "W$REFID", false, true)

            }
        };
    }

    /// <summary>
    /// Builds the ORT layout and hands it to TableFactoryLegacy.ConvertTable together with the
    /// caller's database version. The converted result, not the raw DsTable, becomes the
    /// SqlGenerator. The description is named "Ort" while the layout and the SQL use "ORT".
    /// </summary>
    public static TableDescription GetTableOrt(DbInfo dbVersion)
    {
        return new TableDescription("Ort")
        {
            SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableOrt()), AutoGenerateChangeSql = true
        };
    }

    /// <summary>
    /// Version-independent form: the freshly built ORT layout becomes the SqlGenerator unchanged.
    /// Each call creates its own description and its own layout object, so nothing is shared
    /// between callers.
    /// </summary>
    public static TableDescription GetTableOrt()
    {
        return new TableDescription("Ort")
        {
            SqlGenerator = GetDsTableOrt(), AutoGenerateChangeSql = true
        };
    }


    /// <summary>
    /// Converts the generator-based description from GetTableOrt(), not the hand-written SQL of
    /// GetTableOrtFix(). Here ConvertTable receives a whole TableDescription, whereas
    /// GetTableOrt(DbInfo) passes it only the DsTable.
    /// </summary>
    public static TableDescription GetTableOrtFix(DbInfo dbVersion)
    {
        return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableOrt());
    }

    public static TableDescription GetTableOrtFix()
    {
        // Each statement is joined from verbatim literals and plain strings. The line breaks and
        // tabs inside the verbatim literals are only whitespace to SQL. The VALUES literal ends in
        // "@", so when it is joined with "Id, @Plz, ..." the first placeholder reads @Id. UPDATE
        // writes ID=@Id while filtering on ID=@Id, so a call with @Id = 7 rewrites row 7 and sets
        // its ID to 7 again. SqlSelect has no WHERE clause and returns every row.
        return new TableDescription("Ort")
        {
            SqlSelect =
                @"SELECT  * 
							FROM " + "ORT",
            SqlInsert =
                @"INSERT INTO " + "ORT (" +
                @"
							" + "ID, PLZ, STAAT, ORT, GEMEINDENR, LASTCHANGEID, VORWAHL, ORTKENNZIFFER, BEZIRK" +
                @")
							VALUES (
							@" + "Id, @Plz, @Staat, @Ort, @Gemeindenr, @Lastchangeid, @Vorwahl, @Ortkennziffer, @Bezirk" + @")",
            SqlUpdate =
                @"UPDATE " + "ORT" + @" SET
							" + "ID=@Id, PLZ=@Plz, STAAT=@Staat, ORT=@Ort, GEMEINDENR=@Gemeindenr, LASTCHANGEID=@Lastchangeid, VORWAHL=@Vorwahl, ORTKENNZIFFER=@Ortkennziffer, BEZIRK=@Bezirk" +
                @"
							WHERE " + "ID=@Id",
            SqlDelete = @"DELETE FROM " + "ORT" + @" WHERE " + "ID=@Id",
            AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Plz", DbType.String, 6),
                new SqlParameterData("@Staat", DbType.String, 3), new SqlParameterData("@Ort", DbType.String, 40),
                new SqlParameterData("@Gemeindenr", DbType.Int32), new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Vorwahl", DbType.String, 20),
                new SqlParameterData("@Ortkennziffer", DbType.Int32), new SqlParameterData("@Bezirk", DbType.String, 40)
            },
            ParameterCreated = true
        };
    }

    /// <summary>
    /// ID, PLZ, STAAT and ORT are the only entries without a sixth argument; the other five pass
    /// false and then true. Every ORT column except LASTCHANGEID also appears in the PERSONENDATEN
    /// layout with identical type, length and token.
    /// </summary>
    public static DsTable GetDsTableOrt()
    {
        return new("ORT")
        {
            Properties =
            {
                new("ID", "integer", 4, "W$ID", true),
                new("PLZ", "varchar", 6, "W$PLZ"),
                new("STAAT", "varchar", 3, "W$STAAT"),
                new("ORT", "varchar", 40, "W$NAME"),
                new("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true),
                new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
                new("VORWAHL", "varchar", 20, "W$TEXT20", false, true),
                new("ORTKENNZIFFER", "integer", 4, "W$GWZ1", false, true),
                new("BEZIRK", "varchar", 40, "W$TEXT40", false, true)

            }
        };
    }

    /// <summary>
    /// Same pattern as GetTableOrt(DbInfo), applied to PARTEI: the layout is converted for the
    /// given database version before it becomes the SqlGenerator.
    /// </summary>
    public static TableDescription GetTablePartei(DbInfo dbVersion)
    {
        return new TableDescription("Partei")
        {
            SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePartei()), AutoGenerateChangeSql = true
        };
    }

    /// <summary>
    /// Uses the unconverted PARTEI layout as the SqlGenerator, with a new layout object built on
    /// each call.
    /// </summary>
    public static TableDescription GetTablePartei()
    {
        return new TableDescription("Partei")
        {
            SqlGenerator = GetDsTablePartei(), AutoGenerateChangeSql = true
        };
    }


    /// <summary>
    /// Like GetTableOrtFix(DbInfo), this converts the description from GetTablePartei(), not the
    /// hand-written SQL of GetTableParteiFix().
    /// </summary>
    public static TableDescription GetTableParteiFix(DbInfo dbVersion)
    {
        return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTablePartei());
    }

    public static TableDescription GetTableParteiFix()
    {
        // Parameter types follow the layout. @Lfdnr is Int16 for the smallint LFDNR,
        // @Bearbeitungdatum is DateTime for the timestamp BEARBEITUNGDATUM, and char columns
        // become sized Strings, such as @Kehrkarte with size 1. @Freitext is a String without a
        // size, matching the text blob column whose layout length is int.MaxValue.
        return new TableDescription("Partei")
        {
            SqlSelect =
                @"SELECT  * 
							FROM " + "PARTEI",
            SqlInsert =
                @"INSERT INTO " + "PARTEI (" +
                @"
							" +
                "OBJEKT, WGSNR, PERSON, KUNDE, STIEGE, GESCHOSS, ID, OUTLOOKID, LFDNR, KEHRKARTE, LASTCHANGEID, OBJEKTTYP, FREITEXT, GWZ1, GWZ2, GWZ3, PARTEINAMEAUFRECHNUNG, BEARBEITUNGDATUM, BEARBEITUNGKZ" +
                @")
							VALUES (
							@" +
                "Objekt, @Wgsnr, @Person, @Kunde, @Stiege, @Geschoss, @Id, @Outlookid, @Lfdnr, @Kehrkarte, @Lastchangeid, @Objekttyp, @Freitext, @Gwz1, @Gwz2, @Gwz3, @Parteinameaufrechnung, @Bearbeitungdatum, @Bearbeitungkz" +
                @")",
            SqlUpdate =
                @"UPDATE " + "PARTEI" + @" SET
							" +
                "OBJEKT=@Objekt, WGSNR=@Wgsnr, PERSON=@Person, KUNDE=@Kunde, STIEGE=@Stiege, GESCHOSS=@Geschoss, ID=@Id, OUTLOOKID=@Outlookid, LFDNR=@Lfdnr, KEHRKARTE=@Kehrkarte, LASTCHANGEID=@Lastchangeid, OBJEKTTYP=@Objekttyp, FREITEXT=@Freitext, GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, PARTEINAMEAUFRECHNUNG=@Parteinameaufrechnung, BEARBEITUNGDATUM=@Bearbeitungdatum, BEARBEITUNGKZ=@Bearbeitungkz" +
                @"
							WHERE " + "ID=@Id",
            SqlDelete = @"DELETE FROM " + "PARTEI" + @" WHERE " + "ID=@Id",
            AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Objekt", DbType.String, 10), new SqlParameterData("@Wgsnr", DbType.String, 10),
                new SqlParameterData("@Person", DbType.Int32), new SqlParameterData("@Kunde", DbType.String, 10),
                new SqlParameterData("@Stiege", DbType.String, 10), new SqlParameterData("@Geschoss", DbType.String, 10),
                new SqlParameterData("@Sortwgsnr", DbType.String, 0), new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Outlookid", DbType.String, 255), new SqlParameterData("@Lfdnr", DbType.Int16),
                new SqlParameterData("@Kehrkarte", DbType.String, 1), new SqlParameterData("@Lastchangeid", DbType.Int32),
                new SqlParameterData("@Objekttyp", DbType.String, 255), new SqlParameterData("@Freitext", DbType.String),
                new SqlParameterData("@Gwz1", DbType.Int32), new SqlParameterData("@Gwz2", DbType.Int32),
                new SqlParameterData("@Gwz3", DbType.Int32), new SqlParameterData("@Parteinameaufrechnung", DbType.String, 1),
                new SqlParameterData("@Bearbeitungdatum", DbType.DateTime), new SqlParameterData("@Bearbeitungkz", DbType.String, 2)
            },
            ParameterCreated = true
        };
    }

    /// <summary>
    /// OBJEKT, WGSNR, KEHRKARTE and PARTEINAMEAUFRECHNUNG stop after four arguments, and ID after
    /// five. The remaining entries pass false and then true. SORTWGSNR is the only entry in this
    /// file with a seventh argument. KEHRKARTE and PARTEINAMEAUFRECHNUNG are both char(1) but carry
    /// different tokens.
    /// </summary>
    public static DsTable GetDsTablePartei()
    {
        // FREITEXT uses the multi-word type string "blob sub_type 1" with length int.MaxValue; it
        // is the only column here whose type is not a single keyword.
        return new("PARTEI")
        {
            Properties =
            {
                new("OBJEKT", "varchar", 10, "W$OBJNR"),
                new("WGSNR", "varchar", 10, "W$SHORTNAME"),
                new("PERSON", "integer", 4, "W$REFID", false, true),
                new("KUNDE", "varchar", 10, "W$OBJNR_N", false, true),
                new("STIEGE", "varchar", 10, "W$SHORTNAME_N", false, true),
                new("GESCHOSS", "varchar", 10, "W$SHORTNAME_N", false, true),
                new("SORTWGSNR", "char", 0, "",false, true, true),
                new("ID", "integer", 4, "W$ID", true),
                new("OUTLOOKID", "varchar", 255, "W$OUTLOOKID", false, true),
                new("LFDNR", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("KEHRKARTE", "char", 1, "W$BOOL_T"),
                new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
                new("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true),
                new("FREITEXT", "blob sub_type 1", int.MaxValue, "", false, true),
                new("GWZ1", "integer", 4, "W$GWZ1", false, true),
                new("GWZ2", "integer", 4, "W$GWZ2", false, true),
                new("GWZ3", "integer", 4, "W$GWZ3", false, true),
                new("PARTEINAMEAUFRECHNUNG", "char", 1, "W$BOOL_F"),
                new("BEARBEITUNGDATUM", "timestamp", 8, "W$DATUM", false, true),
                new("BEARBEITUNGKZ", "char", 2, "W$KENNUNG", false, true)

            }
        };
    }

    /// <summary>
    /// Same pattern as the other versioned wrappers: the PERSON layout is run through ConvertTable
    /// for the given database version before it becomes the SqlGenerator.
    /// </summary>
    public static TableDescription GetTablePerson(DbInfo dbVersion)
    {
        return new TableDescription("Person")
        {
            SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePerson()), AutoGenerateChangeSql = true
        };
    }

    /// <summary>
    /// Uses the unconverted PERSON layout as the SqlGenerator, with a new layout object built on
    /// each call.
    /// </summary>
    public static TableDescription GetTablePerson()
    {
        return new TableDescription("Person")
        {
            SqlGenerator = GetDsTablePerson(), AutoGenerateChangeSql = true
        };
    }


    /// <summary>
    /// Converts the description from GetTablePerson(), not the hand-written SQL that follows.
    /// </summary>
    public static TableDescription GetTablePersonFix(DbInfo dbVersion)
    {
        return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTablePerson());
    }

    public static TableDescription GetTablePersonFix()
    {
        // DELETE removes only the row whose ID equals @Id. Under standard SQL, an @Id with no
        // matching row affects zero rows rather than failing.
        return new TableDescription("Person")
        {
            SqlSelect =
                @"SELECT  * 
							FROM " + "PERSON",
            SqlInsert =
                @"INSERT INTO " + "PERSON (" +
                @"
							" +
                "ID, NAME1, NAME2, NAME3, ADRESSE, TEL1, TEL2, EMAIL, BLZ, KTONR, FAX, TITEL, ANREDE, VORNAME, HNR, HNRTXT, WWW, KENNWORT, LASTCHANGEID, TEL3, SMSINDEX, EMAIL2, EMAILPERMISSION" +
                @")
							VALUES (
							@" +
                "Id, @Name1, @Name2, @Name3, @Adresse, @Tel1, @Tel2, @Email, @Blz, @Ktonr, @Fax, @Titel, @Anrede, @Vorname, @Hnr, @Hnrtxt, @Www, @Kennwort, @Lastchangeid, @Tel3, @Smsindex, @Email2, @Emailpermission" +
                @")",
            SqlUpdate =
                @"UPDATE " + "PERSON" + @" SET
							" +
                "ID=@Id, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, ADRESSE=@Adresse, TEL1=@Tel1, TEL2=@Tel2, EMAIL=@Email, BLZ=@Blz, KTONR=@Ktonr, FAX=@Fax, TITEL=@Titel, ANREDE=@Anrede, VORNAME=@Vorname, HNR=@Hnr, HNRTXT=@Hnrtxt, WWW=@Www, KENNWORT=@Kennwort, LASTCHANGEID=@Lastchangeid, TEL3=@Tel3, SMSINDEX=@Smsindex, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission" +
                @"
							WHERE " + "ID=@Id",
            SqlDelete = @"DELETE FROM " + "PERSON" + @" WHERE " + "ID=@Id",
            AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Name1", DbType.String, 40),
                new SqlParameterData("@Name2", DbType.String, 80), new SqlParameterData("@Name3", DbType.String, 255),
                new SqlParameterData("@Adresse", DbType.Int32), new SqlParameterData("@Tel1", DbType.String, 80),
                new SqlParameterData("@Tel2", DbType.String, 80), new SqlParameterData("@Email", DbType.String, 80),
                new SqlParameterData("@Blz", DbType.Int32), new SqlParameterData("@Ktonr", DbType.String, 15),
                new SqlParameterData("@Fax", DbType.String, 80), new SqlParameterData("@Titel", DbType.String, 40),
                new SqlParameterData("@Anrede", DbType.String, 255), new SqlParameterData("@Vorname", DbType.String, 40),
                new SqlParameterData("@Hnr", DbType.Int16), new SqlParameterData("@Hnrtxt", DbType.String, 40),
                new SqlParameterData("@Www", DbType.String, 255), new SqlParameterData("@Kennwort", DbType.String, 20),
                new SqlParameterData("@Lastchangeid", DbType.Int32), new SqlParameterData("@Tel3", DbType.String, 80),
                new SqlParameterData("@Smsindex", DbType.Int16), new SqlParameterData("@Email2", DbType.String, 80),
                new SqlParameterData("@Emailpermission", DbType.Int16)
            },
            ParameterCreated = true
        };
    }

    /// <summary>
    /// NAME1 is the only entry besides ID that stops before a sixth argument, and ID alone passes
    /// true as its fifth. TEL1, TEL2, TEL3 and FAX share varchar(80) with W$TELNR. EMAIL and EMAIL2
    /// share varchar(80) with W$TEXT80.
    /// </summary>
    public static DsTable GetDsTablePerson()
    {
        return new("PERSON")
        {
            Properties =
            {
                new("ID", "integer", 4, "W$ID", true),
                new("NAME1", "varchar", 40, "W$NAME"),
                new("NAME2", "varchar", 80, "W$TEXT80", false, true),
                new("NAME3", "varchar", 255, "W$TEXTLARGE", false, true),
                new("ADRESSE", "integer", 4, "W$REFID", false, true),
                new("TEL1", "varchar", 80, "W$TELNR", false, true),
                new("TEL2", "varchar", 80, "W$TELNR", false, true),
                new("EMAIL", "varchar", 80, "W$TEXT80", false, true),
                new("BLZ", "integer", 4, "W$BLZ_N", false, true),
                new("KTONR", "varchar", 15, "W$KTONR", false, true),
                new("FAX", "varchar", 80, "W$TELNR", false, true),
                new("TITEL", "varchar", 40, "W$TEXT40", false, true),
                new("ANREDE", "varchar", 255, "W$EINGABE", false, true),
                new("VORNAME", "varchar", 40, "W$TEXT40", false, true),
                new("HNR", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("HNRTXT", "varchar", 40, "W$TEXT40", false, true),
                new("WWW", "varchar", 255, "W$TEXTLARGE", false, true),
                new("KENNWORT", "varchar", 20, "W$TEXT20", false, true),
                new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
                new("TEL3", "varchar", 80, "W$TELNR", false, true),
                new("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("EMAIL2", "varchar", 80, "W$TEXT80", false, true),
                new("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true)

            }
        };
    }

    /// <summary>
    /// Versioned wrapper for PERSONENDATEN: ConvertTable adapts the layout for the given database
    /// version, and the result becomes the SqlGenerator.
    /// </summary>
    public static TableDescription GetTablePersonendaten(DbInfo dbVersion)
    {
        return new TableDescription("Personendaten")
        {
            SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePersonendaten()), AutoGenerateChangeSql = true
        };
    }

    /// <summary>
    /// Uses the unconverted PERSONENDATEN layout as the SqlGenerator, with a new layout object
    /// built on each call.
    /// </summary>
    public static TableDescription GetTablePersonendaten()
    {
        return new TableDescription("Personendaten")
        {
            SqlGenerator = GetDsTablePersonendaten(), AutoGenerateChangeSql = true
        };
    }


    /// <summary>
    /// Converts the description from GetTablePersonendaten(), not the hand-written SQL of
    /// GetTablePersonendatenFix().
    /// </summary>
    public static TableDescription GetTablePersonendatenFix(DbInfo dbVersion)
    {
        return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTablePersonendaten());
    }

    /// <summary>
    /// Hand-written PERSONENDATEN SQL over thirty-one columns, in the same order in the INSERT, the
    /// UPDATE SET list and Parameters. Unlike the other tables in this file, PERSONENDATEN has no
    /// LASTCHANGEID column, so these statements bind none. The three 254-length varchars
    /// (TITELNAME, HAUSNR and ANSCHRIFT) become Strings with size 254.
    /// </summary>
    public static TableDescription GetTablePersonendatenFix()
    {
        // As with ORT and PERSON, the VALUES literal ends in "@" so the first placeholder reads
        // @Id. The UPDATE SET list rewrites ID=@Id while filtering on ID=@Id.
        return new TableDescription("Personendaten")
        {
            SqlSelect =
                @"SELECT  * 
							FROM " + "PERSONENDATEN",
            SqlInsert =
                @"INSERT INTO " + "PERSONENDATEN (" +
                @"
							" +
                "ID, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, TEL1, TEL2, TEL3, EMAIL, EMAIL2, EMAILPERMISSION, SMSINDEX, FAX, STRASSE, HNR, HNRTXT, HAUSNR, ANSCHRIFT, ORTID, PLZ, ORT, STAAT, BEZIRK, VORWAHL, ORTKENNZIFFER, STRASSENKENNZIFFER, GEMEINDENR" +
                @")
							VALUES (
							@" +
                "Id, @Titelname, @Name1, @Name2, @Name3, @Vorname, @Titel, @Anrede, @Adresseid, @Tel1, @Tel2, @Tel3, @Email, @Email2, @Emailpermission, @Smsindex, @Fax, @Strasse, @Hnr, @Hnrtxt, @Hausnr, @Anschrift, @Ortid, @Plz, @Ort, @Staat, @Bezirk, @Vorwahl, @Ortkennziffer, @Strassenkennziffer, @Gemeindenr" +
                @")",
            SqlUpdate =
                @"UPDATE " + "PERSONENDATEN" + @" SET
							" +
                "ID=@Id, TITELNAME=@Titelname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, VORNAME=@Vorname, TITEL=@Titel, ANREDE=@Anrede, ADRESSEID=@Adresseid, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, EMAIL=@Email, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission, SMSINDEX=@Smsindex, FAX=@Fax, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, HAUSNR=@Hausnr, ANSCHRIFT=@Anschrift, ORTID=@Ortid, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, BEZIRK=@Bezirk, VORWAHL=@Vorwahl, ORTKENNZIFFER=@Ortkennziffer, STRASSENKENNZIFFER=@Strassenkennziffer, GEMEINDENR=@Gemeindenr" +
                @"
							WHERE " + "ID=@Id",
            SqlDelete =
                @"DELETE FROM " + "PERSONENDATEN" + @" WHERE " + "ID=@Id",
            AutoGenerateChangeSql = true,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Titelname", DbType.String, 254),
                new SqlParameterData("@Name1", DbType.String, 40), new SqlParameterData("@Name2", DbType.String, 80),
                new SqlParameterData("@Name3", DbType.String, 255), new SqlParameterData("@Vorname", DbType.String, 40),
                new SqlParameterData("@Titel", DbType.String, 40), new SqlParameterData("@Anrede", DbType.String, 255),
                new SqlParameterData("@Adresseid", DbType.Int32), new SqlParameterData("@Tel1", DbType.String, 80),
                new SqlParameterData("@Tel2", DbType.String, 80), new SqlParameterData("@Tel3", DbType.String, 80),
                new SqlParameterData("@Email", DbType.String, 80), new SqlParameterData("@Email2", DbType.String, 80),
                new SqlParameterData("@Emailpermission", DbType.Int16), new SqlParameterData("@Smsindex", DbType.Int16),
                new SqlParameterData("@Fax", DbType.String, 80), new SqlParameterData("@Strasse", DbType.String, 40),
                new SqlParameterData("@Hnr", DbType.Int16), new SqlParameterData("@Hnrtxt", DbType.String, 40),
                new SqlParameterData("@Hausnr", DbType.String, 254), new SqlParameterData("@Anschrift", DbType.String, 254),
                new SqlParameterData("@Ortid", DbType.Int32), new SqlParameterData("@Plz", DbType.String, 6),
                new SqlParameterData("@Ort", DbType.String, 40), new SqlParameterData("@Staat", DbType.String, 3),
                new SqlParameterData("@Bezirk", DbType.String, 40), new SqlParameterData("@Vorwahl", DbType.String, 20),
                new SqlParameterData("@Ortkennziffer", DbType.Int32), new SqlParameterData("@Strassenkennziffer", DbType.Int32),
                new SqlParameterData("@Gemeindenr", DbType.Int32)
            },
            ParameterCreated = true
        };
    }

    /// <summary>
    /// Many of PERSON's columns reappear here with identical type, length and token, with ADRESSE
    /// appearing under the name ADRESSEID. Every ORT column except LASTCHANGEID is added the same
    /// way. NAME1, PLZ, ORT and STAAT stop after four arguments, as they do in PERSON and ORT. ID
    /// alone passes true as its fifth argument, and all other entries pass false and then true.
    /// </summary>
    public static DsTable GetDsTablePersonendaten()
    {
        return new("PERSONENDATEN")
        {
            Properties =
            {
                new("ID", "integer", 4, "W$ID", true),
                new("TITELNAME", "varchar", 254, "W$TEXTLARGE", false, true),
                new("NAME1", "varchar", 40, "W$NAME"),
                new("NAME2", "varchar", 80, "W$TEXT80", false, true),
                new("NAME3", "varchar", 255, "W$TEXTLARGE", false, true),
                new("VORNAME", "varchar", 40, "W$TEXT40", false, true),
                new("TITEL", "varchar", 40, "W$TEXT40", false, true),
                new("ANREDE", "varchar", 255, "W$EINGABE", false, true),
                new("ADRESSEID", "integer", 4, "W$REFID", false, true),
                new("TEL1", "varchar", 80, "W$TELNR", false, true),
                new("TEL2", "varchar", 80, "W$TELNR", false, true),
                new("TEL3", "varchar", 80, "W$TELNR", false, true),
                new("EMAIL", "varchar", 80, "W$TEXT80", false, true),
                new("EMAIL2", "varchar", 80, "W$TEXT80", false, true),
                new("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true),
                new("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("FAX", "varchar", 80, "W$TELNR", false, true),
                new("STRASSE", "varchar", 40, "W$TEXT40", false, true),
                new("HNR", "smallint", 2, "W$SHORTNUM_N", false, true),
                new("HNRTXT", "varchar", 40, "W$TEXT40", false, true),
                new("HAUSNR", "varchar", 254, "W$TEXTLARGE", false, true),
                new("ANSCHRIFT", "varchar", 254, "W$TEXTLARGE", false, true),
                new("ORTID", "integer", 4, "W$REFID", false, true),
                new("PLZ", "varchar", 6, "W$PLZ"),
                new("ORT", "varchar", 40, "W$NAME"),
                new("STAAT", "varchar", 3, "W$STAAT"),
                new("BEZIRK", "varchar", 40, "W$TEXT40", false, true),
                new("VORWAHL", "varchar", 20, "W$TEXT20", false, true),
                new("ORTKENNZIFFER", "integer", 4, "W$GWZ1", false, true),
                new("STRASSENKENNZIFFER", "integer", 4, "W$GWZ1", false, true),
                new("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true)

            }
        };
    }
}
