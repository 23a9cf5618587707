/*
 * Builds the column definitions and SQL descriptions for the RAUCHFANG, RAUCHFANGGRUPPE, ROUTE and
 * ROUTE_TERMINE tables as part of the partial TableFactory. A DsTable lists a table's columns as
 * RecordProperty entries, each with a name, SQL type, size, a W$ string and three flags. Each of
 * the other three tables has TableDescription factories in two styles. One style uses the DsTable
 * as SqlGenerator. The other, the Fix style without arguments, carries hand-written SELECT,
 * INSERT, UPDATE and DELETE text plus a parameter list. Overloads taking a DbInfo pass their input
 * and that value to TableFactoryLegacy.ConvertTable. For RAUCHFANGGRUPPE and ROUTE, column names,
 * types and sizes appear in both the DsTable and the Fix SQL, so a change to one must be copied to
 * the other.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base;

public partial class TableFactory
{
    /// <summary>
    /// Describes RAUCHFANG column by column. Each RecordProperty receives the column name, the SQL
    /// type text, a size, a W$ string (empty on NOTIZ, ANZAHL, SORTFANG, ANRGESCHOSSE and
    /// STRINGFELD) and three flags. The first flag is true only on OBJEKT and BEZEICHNUNG. ID has
    /// it false here, unlike the ID columns of RAUCHFANGGRUPPE and ROUTE.
    /// </summary>
    public static MeldaVex.DBConnection.DsTable GetDsTableRauchfang()
    {
        // The second flag is false on OBJEKT, BEZEICHNUNG and ID, and on every char 1 column whose
        // W$ string is W$BOOL_T or W$BOOL_F. It is true everywhere else, including the W$BOOLX
        // columns. SORTFANG is the only entry with size 0 and the only one whose third flag is
        // true. NOTIZ and STRINGFELD are declared as blob sub_type 1 with Int32.MaxValue as their
        // size. RAUCHFANGGRUPPEID is integer of size 4, the same type and size as ID in
        // GetDsTableRauchfanggruppe.
        return new DsTable("RAUCHFANG") { Properties = { new RecordProperty("OBJEKT","varchar",10,"W$OBJNR",true,false,false),
        new RecordProperty("BEZEICHNUNG","varchar",10,"W$SHORTNAME",true,false,false),
        new RecordProperty("ID","integer",4,"W$ID",false,false,false),
        new RecordProperty("TYPBEZEICHNUNG","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("DURCHMESSER1","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("DURCHMESSER2","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("FANGHOEHE","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("FANGART","varchar",10,"W$SHORTNAME_N",false,true,false),
        new RecordProperty("WAERMESCHUTZ","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("BEFEUERUNG","char",1,"W$BOOL_T",false,false,false),
        new RecordProperty("KEHRTUER","char",1,"W$BOOL_T",false,false,false),
        new RecordProperty("PUTZTUER","char",1,"W$BOOL_T",false,false,false),
        new RecordProperty("ZUGANG","char",1,"W$BOOL_F",false,false,false),
        new RecordProperty("NOTIZ","blob sub_type 1",Int32.MaxValue,"",false,true,false),
        new RecordProperty("LAGE","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FANGART_DRUCK","varchar",10,"W$SHORTNAME_N",false,true,false),
        new RecordProperty("NEBENLUFT","char",1,"W$BOOLX",false,true,false),
        new RecordProperty("EXPLOSION","char",1,"W$BOOLX",false,true,false),
        new RecordProperty("BAUSTOFF","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("KONDENSATABLAUF","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("KOPFAUSBILDUNG","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("KLAPPEIMFANG","char",1,"W$BOOLX",false,true,false),
        new RecordProperty("LAGEPUTZTUER","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("LAGEKEHRTUER","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("KEHRUNGVON","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("ANSCHLUSS","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("ANZAHL","smallint",2,"",false,true,false),
        new RecordProperty("WIRKFANGHOEHE","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("FREI1","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI2","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI3","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI4","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI5","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI6","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI7","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI8","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI9","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("GRUPPE","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("FANGSYSTEM","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("SORTFANG","char",0,"",false,true,true),
        new RecordProperty("CEZEICHENVORH","char",1,"W$BOOL_F",false,false,false),
        new RecordProperty("CEZEICHEN","varchar",40,"W$TEXT40",false,true,false),
        new RecordProperty("ANRGESCHOSSE","varchar",12,"",false,true,false),
        new RecordProperty("UAZEICHENVORH","char",1,"W$BOOL_F",false,false,false),
        new RecordProperty("UAZEICHEN","varchar",40,"W$TEXT40",false,true,false),
        new RecordProperty("LASTCHANGEID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("STRINGFELD","blob sub_type 1",Int32.MaxValue,"",false,true,false),
        new RecordProperty("FTYP","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("LAENGE","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("HOEHEKALT","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("HOEHEDACH","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("RINGSPALT","numeric",4,"W$PROZENT_N",false,true,false),
        new RecordProperty("B01","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B02","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B03","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B04","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B05","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B06","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B07","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B08","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B09","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B10","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B11","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B12","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B13","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B14","char",1,"W$CHAR",false,true,false),
        new RecordProperty("B15","char",1,"W$CHAR",false,true,false),
        new RecordProperty("Z01","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z02","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z03","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z04","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z05","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z06","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z07","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z08","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z09","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z10","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z11","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z12","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z13","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z14","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("Z15","numeric",4,"W$KOMMA",false,true,false),
        new RecordProperty("FREI10","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI11","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI12","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI13","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI14","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FREI15","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("BEZ1","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("BEZ2","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("BEZ3","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("BAUJAHR","smallint",2,"W$JAHR_N",false,true,false),
        new RecordProperty("FABRIKAT","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("FANGTYPE","varchar",255,"W$EINGABE",false,true,false),
        new RecordProperty("TEMPERATURKLASSE","varchar",10,"W$SHORTNAME_N",false,true,false),
        new RecordProperty("RUSSBRANDKLASSE","char",1,"W$CHAR",false,true,false),
        new RecordProperty("KONDENSATKLASSE","char",1,"W$CHAR",false,true,false),
        new RecordProperty("CHKRUSSBRAND","char",1,"W$CHAR",false,true,false),
        new RecordProperty("CHKFEUCHTE","char",1,"W$CHAR",false,true,false),
        new RecordProperty("CHKLUFT","char",1,"W$CHAR",false,true,false),
        new RecordProperty("CHKRUECKSTROM","char",1,"W$CHAR",false,true,false),
        new RecordProperty("CHKPRUEFOEFFNUNG","char",1,"W$CHAR",false,true,false),
        new RecordProperty("KESAHERSTELLERID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("KESATYPID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("HERSTELLERID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("PARTEIID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("STOCKWERKID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("RAUCHFANGGRUPPEID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("AUSSEN","char",1,"W$BOOL_F",false,false,false),
        new RecordProperty("PROJEKTGUID","varchar",38,"W$GUID",false,true,false),
        new RecordProperty("GUID","varchar",38,"W$GUID",false,true,false),
        new RecordProperty("LECKRATESOLL","decimal",8,"W$KOMMA2",false,true,false),
        new RecordProperty("LECKRATEIST","decimal",8,"W$KOMMA2",false,true,false),
        new RecordProperty("BEARBEITUNGDATUM","timestamp",8,"W$DATUM",false,true,false),
        new RecordProperty("BEARBEITUNGKZ","char",2,"W$KENNUNG",false,true,false) } };
    }

    /// <summary>
    /// Builds the generator-based description for RAUCHFANGGRUPPE. The DsTable and dbVersion go
    /// through TableFactoryLegacy.ConvertTable, and whatever it returns becomes SqlGenerator, so
    /// this description holds no fixed SQL text of its own.
    /// </summary>
    public static TableDescription GetTableRauchfanggruppe(DbInfo dbVersion)
    {
        return new TableDescription("Rauchfanggruppe") { SqlGenerator =TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableRauchfanggruppe()), AutoGenerateChangeSql = true};
    }
    /// <summary>
    /// Same as the DbInfo overload, except the DsTable from GetDsTableRauchfanggruppe is used
    /// directly as SqlGenerator with no conversion step. AutoGenerateChangeSql is set to true in
    /// both overloads.
    /// </summary>
    public static TableDescription GetTableRauchfanggruppe()
    {
        return new TableDescription("Rauchfanggruppe") { SqlGenerator =GetDsTableRauchfanggruppe(), AutoGenerateChangeSql = true};
    }

    /// <summary>
    /// Despite the Fix suffix, this converts the result of the generator-based
    /// GetTableRauchfanggruppe(), not the hand-written SQL of GetTableRauchfanggruppeFix(). The
    /// return value is exactly what ConvertTable produces.
    /// </summary>
    public static TableDescription GetTableRauchfanggruppeFix(DbInfo dbVersion)
    {
        return TableFactoryLegacy.ConvertTable(dbVersion,GetTableRauchfanggruppe());
    }
    public static TableDescription GetTableRauchfanggruppeFix()
    {
        // The UPDATE sets ID from @Id and also filters on ID=@Id, so the row's ID is written back
        // with its own value. Both UPDATE and DELETE locate the row by ID alone. Every @
        // placeholder in the four statements must have an entry in Parameters with the same name.
        return new TableDescription("Rauchfanggruppe")
        {
            SqlSelect = @"SELECT  * 
							FROM RAUCHFANGGRUPPE",

            SqlInsert = @"INSERT INTO RAUCHFANGGRUPPE (
							ID, GEBAEUDEID, BEZEICHNUNG)
							VALUES (
							@Id, @Gebaeudeid, @Bezeichnung)",

            SqlUpdate = @"UPDATE RAUCHFANGGRUPPE SET
							ID=@Id, GEBAEUDEID=@Gebaeudeid, BEZEICHNUNG=@Bezeichnung
							WHERE ID=@Id",

            SqlDelete = "DELETE FROM RAUCHFANGGRUPPE WHERE ID=@Id",AutoGenerateChangeSql = true, 
            Parameters = { 
	        new SqlParameterData("@Id",DbType.Int32),
	        new SqlParameterData("@Gebaeudeid",DbType.Int32),
	        new SqlParameterData("@Bezeichnung",DbType.String,40)}
	        ,ParameterCreated=true
        };
    }
    /// <summary>
    /// ID is the only column here with the first flag true. BEZEICHNUNG has an empty W$ string and
    /// the second flag false, while GEBAEUDEID uses W$REFID with the second flag true.
    /// </summary>
    public static MeldaVex.DBConnection.DsTable GetDsTableRauchfanggruppe()
    {
        return new DsTable("RAUCHFANGGRUPPE") { Properties = { new RecordProperty("ID","integer",4,"W$ID",true,false,false),
        new RecordProperty("GEBAEUDEID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("BEZEICHNUNG","varchar",40,"",false,false,false) } };
    }

    /// <summary>
    /// Generator-based ROUTE description. GetDsTableRoute and dbVersion go through
    /// TableFactoryLegacy.ConvertTable before being stored as SqlGenerator.
    /// </summary>
    public static TableDescription GetTableRoute(DbInfo dbVersion)
    {
        return new TableDescription("Route") { SqlGenerator =TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableRoute()), AutoGenerateChangeSql = true};
    }
    /// <summary>
    /// Uses GetDsTableRoute unconverted as SqlGenerator, for callers that have no DbInfo.
    /// </summary>
    public static TableDescription GetTableRoute()
    {
        return new TableDescription("Route") { SqlGenerator =GetDsTableRoute(), AutoGenerateChangeSql = true};
    }

    /// <summary>
    /// Like the RAUCHFANGGRUPPE variant, this converts the generator-based GetTableRoute() result
    /// rather than the hand-written statements of GetTableRouteFix().
    /// </summary>
    public static TableDescription GetTableRouteFix(DbInfo dbVersion)
    {
        return TableFactoryLegacy.ConvertTable(dbVersion,GetTableRoute());
    }
    public static TableDescription GetTableRouteFix()
    {
        // The INSERT binds 19 placeholders to the 19 declared parameters. Adding a column means
        // editing the column list, the VALUES list, the SET list and Parameters together, and
        // mirroring the column in GetDsTableRoute. The UPDATE overwrites every listed column from
        // its parameter, so all parameters must carry the row's full intended state, not just the
        // changed fields.
        return new TableDescription("Route")
        {
            SqlSelect = @"SELECT  * 
							FROM ROUTE",

            SqlInsert = @"INSERT INTO ROUTE (
							ID, KURZBEZEICHNUNG, ROUTENNAME, PLANUNGSTYP, KEHRTAG, LASTCHANGEID, AKTIVIERT, M1, M2, M3, M4, M5, M6, M7, M8, M9, M10, M11, M12)
							VALUES (
							@Id, @Kurzbezeichnung, @Routenname, @Planungstyp, @Kehrtag, @Lastchangeid, @Aktiviert, @M1, @M2, @M3, @M4, @M5, @M6, @M7, @M8, @M9, @M10, @M11, @M12)",

            SqlUpdate = @"UPDATE ROUTE SET
							ID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, ROUTENNAME=@Routenname, PLANUNGSTYP=@Planungstyp, KEHRTAG=@Kehrtag, LASTCHANGEID=@Lastchangeid, AKTIVIERT=@Aktiviert, M1=@M1, M2=@M2, M3=@M3, M4=@M4, M5=@M5, M6=@M6, M7=@M7, M8=@M8, M9=@M9, M10=@M10, M11=@M11, M12=@M12
							WHERE ID=@Id",

            SqlDelete = "DELETE FROM ROUTE WHERE ID=@Id",AutoGenerateChangeSql = true, 
            Parameters = { 
	        new SqlParameterData("@Id",DbType.Int32),
	        new SqlParameterData("@Kurzbezeichnung",DbType.String,10),
	        new SqlParameterData("@Routenname",DbType.String,255),
	        new SqlParameterData("@Planungstyp",DbType.String,1),
	        new SqlParameterData("@Kehrtag",DbType.Int16),
	        new SqlParameterData("@Lastchangeid",DbType.Int32),
	        new SqlParameterData("@Aktiviert",DbType.String,1),
	        new SqlParameterData("@M1",DbType.Int16),
	        new SqlParameterData("@M2",DbType.Int16),
	        new SqlParameterData("@M3",DbType.Int16),
	        new SqlParameterData("@M4",DbType.Int16),
	        new SqlParameterData("@M5",DbType.Int16),
	        new SqlParameterData("@M6",DbType.Int16),
	        new SqlParameterData("@M7",DbType.Int16),
	        new SqlParameterData("@M8",DbType.Int16),
	        new SqlParameterData("@M9",DbType.Int16),
	        new SqlParameterData("@M10",DbType.Int16),
	        new SqlParameterData("@M11",DbType.Int16),
	        new SqlParameterData("@M12",DbType.Int16)}
	        ,ParameterCreated=true
        };
    }
    /// <summary>
    /// These column types and sizes are what GetTableRouteFix copies by hand. Apart from ID,
    /// PLANUNGSTYP and AKTIVIERT are the only columns whose second flag is false. PLANUNGSTYP has
    /// an empty W$ string, and AKTIVIERT uses W$BOOL_T.
    /// </summary>
    public static MeldaVex.DBConnection.DsTable GetDsTableRoute()
    {
        return new DsTable("ROUTE") { Properties = { new RecordProperty("ID","integer",4,"W$ID",true,false,false),
        new RecordProperty("KURZBEZEICHNUNG","varchar",10,"W$SHORTNAME_N",false,true,false),
        new RecordProperty("ROUTENNAME","varchar",255,"W$TEXTLARGE",false,true,false),
        new RecordProperty("PLANUNGSTYP","char",1,"",false,false,false),
        new RecordProperty("KEHRTAG","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("LASTCHANGEID","integer",4,"W$REFID",false,true,false),
        new RecordProperty("AKTIVIERT","char",1,"W$BOOL_T",false,false,false),
        new RecordProperty("M1","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M2","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M3","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M4","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M5","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M6","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M7","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M8","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M9","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M10","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M11","smallint",2,"W$SHORTNUM_N",false,true,false),
        new RecordProperty("M12","smallint",2,"W$SHORTNUM_N",false,true,false) } };
    }

    /// <summary>
    /// Generator-based ROUTE_TERMINE description. The result of GetDsTableRoute_termine is passed
    /// with dbVersion through TableFactoryLegacy.ConvertTable and stored as SqlGenerator.
    /// </summary>
    public static TableDescription GetTableRoute_termine(DbInfo dbVersion)
    {
        return new TableDescription("Route_termine") { SqlGenerator =TableFactoryLegacy.ConvertTable(dbVersion,GetDsTableRoute_termine()), AutoGenerateChangeSql = true};
    }
    /// <summary>
    /// Same description without conversion, using GetDsTableRoute_termine directly as SqlGenerator.
    /// </summary>
    public static TableDescription GetTableRoute_termine()
    {
        return new TableDescription("Route_termine") { SqlGenerator =GetDsTableRoute_termine(), AutoGenerateChangeSql = true};
    }

    /// <summary>
    /// Converts the generator-based GetTableRoute_termine() result, not the hand-written statements
    /// of GetTableRoute_termineFix(), and returns what ConvertTable gives back.
    /// </summary>
    public static TableDescription GetTableRoute_termineFix(DbInfo dbVersion)
    {
        return TableFactoryLegacy.ConvertTable(dbVersion,GetTableRoute_termine());
    }
    /// <summary>
    /// Eighteen columns: ID, ROUTE, JAHR, ANZAHLKEHRUNGEN, MITARBEITER, TERMIN1 to TERMIN12, and
    /// LASTCHANGEID last. ROUTE binds as DbType.Int32, the same type that ID has in the ROUTE
    /// parameters. JAHR and ANZAHLKEHRUNGEN bind as Int16, and the twelve TERMIN parameters as
    /// DbType.DateTime.
    /// </summary>
    public static TableDescription GetTableRoute_termineFix()
    {
        // As in the other Fix descriptions, the UPDATE writes ID back from @Id and matches on
        // ID=@Id. It also sets all seventeen other columns, so changing one TERMIN value still
        // requires every parameter to hold the row's current data. MITARBEITER is bound as a
        // one-character string, and the INSERT, SET and Parameters lists must keep the same
        // eighteen names in step.
        return new TableDescription("Route_termine")
        {
            SqlSelect = @"SELECT  * 
							FROM ROUTE_TERMINE",

            SqlInsert = @"INSERT INTO ROUTE_TERMINE (
							ID, ROUTE, JAHR, ANZAHLKEHRUNGEN, MITARBEITER, TERMIN1, TERMIN2, TERMIN3, TERMIN4, TERMIN5, TERMIN6, TERMIN7, TERMIN8, TERMIN9, TERMIN10, TERMIN11, TERMIN12, LASTCHANGEID)
							VALUES (
							@Id, @Route, @Jahr, @Anzahlkehrungen, @Mitarbeiter, @Termin1, @Termin2, @Termin3, @Termin4, @Termin5, @Termin6, @Termin7, @Termin8, @Termin9, @Termin10, @Termin11, @Termin12, @Lastchangeid)",

            SqlUpdate = @"UPDATE ROUTE_TERMINE SET
							ID=@Id, ROUTE=@Route, JAHR=@Jahr, ANZAHLKEHRUNGEN=@Anzahlkehrungen, MITARBEITER=@Mitarbeiter, TERMIN1=@Termin1, TERMIN2=@Termin2, TERMIN3=@Termin3, TERMIN4=@Termin4, TERMIN5=@Termin5, TERMIN6=@Termin6, TERMIN7=@Termin7, TERMIN8=@Termin8, TERMIN9=@Termin9, TERMIN10=@Termin10, TERMIN11=@Termin11, TERMIN12=@Termin12, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id",

            SqlDelete = "DELETE FROM ROUTE_TERMINE WHERE ID=@Id",AutoGenerateChangeSql = true, 
            Parameters = { 
	        new SqlParameterData("@Id",DbType.Int32),
	        new SqlParameterData("@Route",DbType.Int32),
	        new SqlParameterData("@Jahr",DbType.Int16),
	        new SqlParameterData("@Anzahlkehrungen",DbType.Int16),
	        new SqlParameterData("@Mitarbeiter",DbType.String,1),
	        new SqlParameterData("@Termin1",DbType.DateTime),
	        new SqlParameterData("@Termin2",DbType.DateTime),
	        new SqlParameterData("@Termin3",DbType.DateTime),
	        new SqlParameterData("@Termin4",DbType.DateTime),
	        new SqlParameterData("@Termin5",DbType.DateTime),
	        new SqlParameterData("@Termin6",DbType.DateTime),
	        new SqlParameterData("@Termin7",DbType.DateTime),
	        new SqlParameterData("@Termin8",DbType.DateTime),
	        new SqlParameterData("@Termin9",DbType.DateTime),
	        new SqlParameterData("@Termin10",DbType.DateTime),
	        new SqlParameterData("@Termin11",DbType.DateTime),
	        new SqlParameterData("@Termin12",DbType.DateTime),
	        new SqlParameterData("@Lastchangeid",DbType.Int32)}
	        ,ParameterCreated=true
        };
    }
}
