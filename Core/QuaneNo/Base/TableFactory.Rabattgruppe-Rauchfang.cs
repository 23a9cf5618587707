/*
 * Builds table descriptions for the RABATTGRUPPE and RAUCHFANG tables in two forms. The ...Fix
 * methods write out SELECT, INSERT, UPDATE and DELETE text and list a typed parameter for each
 * @name. The other methods put a column model (DsTable) on a TableDescription as its SqlGenerator.
 * For Rauchfang, the DbInfo overloads pass either that column model or a finished description
 * through TableFactoryLegacy.ConvertTable together with the given DbInfo. The methods keep no
 * state between calls.
 */
using System.Data;
using System.Linq;
using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public partial class TableFactory
{
	public static TableDescription GetTableRabattgruppeFix()
	{
		// The \r\n and tab runs inside the SQL literals are only whitespace to the database. The
		// string sizes 20 and 255 match the varchar lengths that GetDsTableRabattgruppe gives
		// KURZBEZEICHNUNG and BEZEICHNUNG. @Rabatt is bound as DbType.Single, while the column
		// model lists RABATT as numeric of size 4.
		return new TableDescription("Rabattgruppe")
		{
			SqlSelect = "SELECT  * \r\n\t\t\t\t\t\t\tFROM RABATTGRUPPE",
			SqlInsert = "INSERT INTO RABATTGRUPPE (\r\n\t\t\t\t\t\t\tID, KURZBEZEICHNUNG, BEZEICHNUNG, LIEFERID, RABATT, LASTCHANGEID)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Kurzbezeichnung, @Bezeichnung, @Lieferid, @Rabatt, @Lastchangeid)",
			SqlUpdate = "UPDATE RABATTGRUPPE SET\r\n\t\t\t\t\t\t\tID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, BEZEICHNUNG=@Bezeichnung, LIEFERID=@Lieferid, RABATT=@Rabatt, LASTCHANGEID=@Lastchangeid\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
			SqlDelete = "DELETE FROM RABATTGRUPPE WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Kurzbezeichnung", DbType.String, 20),
				new SqlParameterData("@Bezeichnung", DbType.String, 255),
				new SqlParameterData("@Lieferid", DbType.Int32),
				new SqlParameterData("@Rabatt", DbType.Single),
				new SqlParameterData("@Lastchangeid", DbType.Int32)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Describes the same six RABATTGRUPPE columns as a column model. Each RecordProperty takes a
	/// column name, SQL type, size, a fourth string argument and the isPrimary and isNullable
	/// flags. ID is the only primary column. ID, KURZBEZEICHNUNG and RABATT are the columns marked
	/// non-nullable.
	/// </summary>
	public static DsTable GetDsTableRabattgruppe()
	{
		// The table name is upper case here, as in the SQL of GetTableRabattgruppeFix, while the
		// TableDescription there is named "Rabattgruppe".
		DsTable dsTable = new DsTable("RABATTGRUPPE");
		// ID is flagged primary and is also the column that the UPDATE and DELETE of
		// GetTableRabattgruppeFix match on, so both forms find a row the same way.
		dsTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", isPrimary: true, isNullable: false));
		// The size 20 must stay in step with the 20 given for @Kurzbezeichnung in
		// GetTableRabattgruppeFix. The column is non-nullable, so every insert needs a value.
		dsTable.Properties.Add(new RecordProperty("KURZBEZEICHNUNG", "varchar", 20, "W$TARNR", isPrimary: false, isNullable: false));
		// This is a nullable varchar of 255, matching the @Bezeichnung size in the hand-written
		// form.
		dsTable.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", isPrimary: false, isNullable: true));
		// LIEFERID and LASTCHANGEID share the same fourth argument, and both are nullable integers
		// of size 4.
		dsTable.Properties.Add(new RecordProperty("LIEFERID", "integer", 4, "W$REFID", isPrimary: false, isNullable: true));
		// RABATT is non-nullable numeric of size 4, and the hand-written form binds it as
		// DbType.Single.
		dsTable.Properties.Add(new RecordProperty("RABATT", "numeric", 4, "W$PROZENT", isPrimary: false, isNullable: false));
		dsTable.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", isPrimary: false, isNullable: true));
		// The properties are added in the same column order as the INSERT in
		// GetTableRabattgruppeFix: ID, KURZBEZEICHNUNG, BEZEICHNUNG, LIEFERID, RABATT,
		// LASTCHANGEID.
		return dsTable;
	}

	/// <summary>
	/// Builds the column model with GetDsTableRauchfang and hands it, together with dbVersion, to
	/// TableFactoryLegacy.ConvertTable. Whatever that call returns becomes the SqlGenerator, so the
	/// outcome depends on the DbInfo passed in.
	/// </summary>
	public static TableDescription GetTableRauchfang(DbInfo dbVersion)
	{
		// The name "Rauchfang" is the same one used by every Rauchfang method in this file.
		return new TableDescription("Rauchfang")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableRauchfang()),
			AutoGenerateChangeSql = true
		};
	}

	/// <summary>
	/// Works like the DbInfo overload, but it assigns the unconverted DsTable directly as
	/// SqlGenerator, and no DbInfo takes part.
	/// </summary>
	public static TableDescription GetTableRauchfang()
	{
		TableDescription tableDescription = new TableDescription("Rauchfang");
		// Here the DsTable itself is the SqlGenerator. In GetTableRauchfang(DbInfo), the
		// SqlGenerator is the result of ConvertTable instead.
		tableDescription.SqlGenerator = GetDsTableRauchfang();
		tableDescription.AutoGenerateChangeSql = true;
		return tableDescription;
	}

	/// <summary>
	/// Passes the description from the parameterless GetTableRauchfang to ConvertTable, not the
	/// hand-written one from GetTableRauchfangFix(). The result therefore comes from the column
	/// model plus dbVersion, and the SQL text of the parameterless Fix method plays no part in it.
	/// </summary>
	public static TableDescription GetTableRauchfangFix(DbInfo dbVersion)
	{
		// This ConvertTable overload takes and returns a TableDescription, unlike the DsTable
		// overload used in GetTableRauchfang(DbInfo).
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableRauchfang());
	}

	public static TableDescription GetTableRauchfangFix()
	{
		// Both key parameters, @Objekt and @Bezeichnung, are strings of size 10. Yes/no-style
		// columns such as the B01 to B15 and Chk fields get size 1, and free text fields get 255.
		// @Projektguid and @Guid get 38, which is the length of a GUID in braced text form. @Notiz
		// and @Stringfeld are created without a size. The numeric columns use Single, Int16 and
		// Int32, the two leak-rate columns use Double, and @Bearbeitungdatum is a DateTime.
		return new TableDescription("Rauchfang")
		{
			SqlSelect = "SELECT  * \r\n\t\t\t\t\t\t\tFROM RAUCHFANG",
			SqlInsert = "INSERT INTO RAUCHFANG (\r\n\t\t\t\t\t\t\tOBJEKT, BEZEICHNUNG, ID, TYPBEZEICHNUNG, DURCHMESSER1, DURCHMESSER2, FANGHOEHE, FANGART, WAERMESCHUTZ, BEFEUERUNG, KEHRTUER, PUTZTUER, ZUGANG, NOTIZ, LAGE, FANGART_DRUCK, NEBENLUFT, EXPLOSION, BAUSTOFF, KONDENSATABLAUF, KOPFAUSBILDUNG, KLAPPEIMFANG, LAGEPUTZTUER, LAGEKEHRTUER, KEHRUNGVON, ANSCHLUSS, ANZAHL, WIRKFANGHOEHE, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, GRUPPE, FANGSYSTEM, CEZEICHENVORH, CEZEICHEN, ANRGESCHOSSE, UAZEICHENVORH, UAZEICHEN, LASTCHANGEID, STRINGFELD, FTYP, LAENGE, HOEHEKALT, HOEHEDACH, RINGSPALT, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, BEZ1, BEZ2, BEZ3, BAUJAHR, FABRIKAT, FANGTYPE, TEMPERATURKLASSE, RUSSBRANDKLASSE, KONDENSATKLASSE, CHKRUSSBRAND, CHKFEUCHTE, CHKLUFT, CHKRUECKSTROM, CHKPRUEFOEFFNUNG, KESAHERSTELLERID, KESATYPID, HERSTELLERID, PARTEIID, STOCKWERKID, RAUCHFANGGRUPPEID, AUSSEN, PROJEKTGUID, GUID, LECKRATESOLL, LECKRATEIST, BEARBEITUNGDATUM, BEARBEITUNGKZ)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Objekt, @Bezeichnung, @Id, @Typbezeichnung, @Durchmesser1, @Durchmesser2, @Fanghoehe, @Fangart, @Waermeschutz, @Befeuerung, @Kehrtuer, @Putztuer, @Zugang, @Notiz, @Lage, @Fangart_druck, @Nebenluft, @Explosion, @Baustoff, @Kondensatablauf, @Kopfausbildung, @Klappeimfang, @Lageputztuer, @Lagekehrtuer, @Kehrungvon, @Anschluss, @Anzahl, @Wirkfanghoehe, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Gruppe, @Fangsystem, @Cezeichenvorh, @Cezeichen, @Anrgeschosse, @Uazeichenvorh, @Uazeichen, @Lastchangeid, @Stringfeld, @Ftyp, @Laenge, @Hoehekalt, @Hoehedach, @Ringspalt, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Bez1, @Bez2, @Bez3, @Baujahr, @Fabrikat, @Fangtype, @Temperaturklasse, @Russbrandklasse, @Kondensatklasse, @Chkrussbrand, @Chkfeuchte, @Chkluft, @Chkrueckstrom, @Chkpruefoeffnung, @Kesaherstellerid, @Kesatypid, @Herstellerid, @Parteiid, @Stockwerkid, @Rauchfanggruppeid, @Aussen, @Projektguid, @Guid, @Leckratesoll, @Leckrateist, @Bearbeitungdatum, @Bearbeitungkz)",
			SqlUpdate = "UPDATE RAUCHFANG SET\r\n\t\t\t\t\t\t\tOBJEKT=@Objekt, BEZEICHNUNG=@Bezeichnung, ID=@Id, TYPBEZEICHNUNG=@Typbezeichnung, DURCHMESSER1=@Durchmesser1, DURCHMESSER2=@Durchmesser2, FANGHOEHE=@Fanghoehe, FANGART=@Fangart, WAERMESCHUTZ=@Waermeschutz, BEFEUERUNG=@Befeuerung, KEHRTUER=@Kehrtuer, PUTZTUER=@Putztuer, ZUGANG=@Zugang, NOTIZ=@Notiz, LAGE=@Lage, FANGART_DRUCK=@Fangart_druck, NEBENLUFT=@Nebenluft, EXPLOSION=@Explosion, BAUSTOFF=@Baustoff, KONDENSATABLAUF=@Kondensatablauf, KOPFAUSBILDUNG=@Kopfausbildung, KLAPPEIMFANG=@Klappeimfang, LAGEPUTZTUER=@Lageputztuer, LAGEKEHRTUER=@Lagekehrtuer, KEHRUNGVON=@Kehrungvon, ANSCHLUSS=@Anschluss, ANZAHL=@Anzahl, WIRKFANGHOEHE=@Wirkfanghoehe, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, GRUPPE=@Gruppe, FANGSYSTEM=@Fangsystem, CEZEICHENVORH=@Cezeichenvorh, CEZEICHEN=@Cezeichen, ANRGESCHOSSE=@Anrgeschosse, UAZEICHENVORH=@Uazeichenvorh, UAZEICHEN=@Uazeichen, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, FTYP=@Ftyp, LAENGE=@Laenge, HOEHEKALT=@Hoehekalt, HOEHEDACH=@Hoehedach, RINGSPALT=@Ringspalt, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, BEZ1=@Bez1, BEZ2=@Bez2, BEZ3=@Bez3, BAUJAHR=@Baujahr, FABRIKAT=@Fabrikat, FANGTYPE=@Fangtype, TEMPERATURKLASSE=@Temperaturklasse, RUSSBRANDKLASSE=@Russbrandklasse, KONDENSATKLASSE=@Kondensatklasse, CHKRUSSBRAND=@Chkrussbrand, CHKFEUCHTE=@Chkfeuchte, CHKLUFT=@Chkluft, CHKRUECKSTROM=@Chkrueckstrom, CHKPRUEFOEFFNUNG=@Chkpruefoeffnung, KESAHERSTELLERID=@Kesaherstellerid, KESATYPID=@Kesatypid, HERSTELLERID=@Herstellerid, PARTEIID=@Parteiid, STOCKWERKID=@Stockwerkid, RAUCHFANGGRUPPEID=@Rauchfanggruppeid, AUSSEN=@Aussen, PROJEKTGUID=@Projektguid, GUID=@Guid, LECKRATESOLL=@Leckratesoll, LECKRATEIST=@Leckrateist, BEARBEITUNGDATUM=@Bearbeitungdatum, BEARBEITUNGKZ=@Bearbeitungkz\r\n\t\t\t\t\t\t\tWHERE OBJEKT=@Objekt AND BEZEICHNUNG=@Bezeichnung",
			SqlDelete = "DELETE FROM RAUCHFANG WHERE OBJEKT=@Objekt AND BEZEICHNUNG=@Bezeichnung",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new SqlParameterData("@Objekt", DbType.String, 10),
				new SqlParameterData("@Bezeichnung", DbType.String, 10),
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Typbezeichnung", DbType.String, 255),
				new SqlParameterData("@Durchmesser1", DbType.Single),
				new SqlParameterData("@Durchmesser2", DbType.Single),
				new SqlParameterData("@Fanghoehe", DbType.Single),
				new SqlParameterData("@Fangart", DbType.String, 10),
				new SqlParameterData("@Waermeschutz", DbType.Int16),
				new SqlParameterData("@Befeuerung", DbType.String, 1),
				new SqlParameterData("@Kehrtuer", DbType.String, 1),
				new SqlParameterData("@Putztuer", DbType.String, 1),
				new SqlParameterData("@Zugang", DbType.String, 1),
				new SqlParameterData("@Notiz", DbType.String),
				new SqlParameterData("@Lage", DbType.String, 255),
				new SqlParameterData("@Fangart_druck", DbType.String, 10),
				new SqlParameterData("@Nebenluft", DbType.String, 1),
				new SqlParameterData("@Explosion", DbType.String, 1),
				new SqlParameterData("@Baustoff", DbType.String, 255),
				new SqlParameterData("@Kondensatablauf", DbType.String, 255),
				new SqlParameterData("@Kopfausbildung", DbType.String, 255),
				new SqlParameterData("@Klappeimfang", DbType.String, 1),
				new SqlParameterData("@Lageputztuer", DbType.String, 255),
				new SqlParameterData("@Lagekehrtuer", DbType.String, 255),
				new SqlParameterData("@Kehrungvon", DbType.String, 255),
				new SqlParameterData("@Anschluss", DbType.String, 255),
				new SqlParameterData("@Anzahl", DbType.Int16),
				new SqlParameterData("@Wirkfanghoehe", DbType.Single),
				new SqlParameterData("@Frei1", DbType.String, 255),
				new SqlParameterData("@Frei2", DbType.String, 255),
				new SqlParameterData("@Frei3", DbType.String, 255),
				new SqlParameterData("@Frei4", DbType.String, 255),
				new SqlParameterData("@Frei5", DbType.String, 255),
				new SqlParameterData("@Frei6", DbType.String, 255),
				new SqlParameterData("@Frei7", DbType.String, 255),
				new SqlParameterData("@Frei8", DbType.String, 255),
				new SqlParameterData("@Frei9", DbType.String, 255),
				new SqlParameterData("@Gruppe", DbType.Int16),
				new SqlParameterData("@Fangsystem", DbType.String, 255),
				new SqlParameterData("@Sortfang", DbType.String, 0),
				new SqlParameterData("@Cezeichenvorh", DbType.String, 1),
				new SqlParameterData("@Cezeichen", DbType.String, 40),
				new SqlParameterData("@Anrgeschosse", DbType.String, 12),
				new SqlParameterData("@Uazeichenvorh", DbType.String, 1),
				new SqlParameterData("@Uazeichen", DbType.String, 40),
				new SqlParameterData("@Lastchangeid", DbType.Int32),
				new SqlParameterData("@Stringfeld", DbType.String),
				new SqlParameterData("@Ftyp", DbType.Int16),
				new SqlParameterData("@Laenge", DbType.Single),
				new SqlParameterData("@Hoehekalt", DbType.Single),
				new SqlParameterData("@Hoehedach", DbType.Single),
				new SqlParameterData("@Ringspalt", DbType.Single),
				new SqlParameterData("@B01", DbType.String, 1),
				new SqlParameterData("@B02", DbType.String, 1),
				new SqlParameterData("@B03", DbType.String, 1),
				new SqlParameterData("@B04", DbType.String, 1),
				new SqlParameterData("@B05", DbType.String, 1),
				new SqlParameterData("@B06", DbType.String, 1),
				new SqlParameterData("@B07", DbType.String, 1),
				new SqlParameterData("@B08", DbType.String, 1),
				new SqlParameterData("@B09", DbType.String, 1),
				new SqlParameterData("@B10", DbType.String, 1),
				new SqlParameterData("@B11", DbType.String, 1),
				new SqlParameterData("@B12", DbType.String, 1),
				new SqlParameterData("@B13", DbType.String, 1),
				new SqlParameterData("@B14", DbType.String, 1),
				new SqlParameterData("@B15", DbType.String, 1),
				new SqlParameterData("@Z01", DbType.Single),
				new SqlParameterData("@Z02", DbType.Single),
				new SqlParameterData("@Z03", DbType.Single),
				new SqlParameterData("@Z04", DbType.Single),
				new SqlParameterData("@Z05", DbType.Single),
				new SqlParameterData("@Z06", DbType.Single),
				new SqlParameterData("@Z07", DbType.Single),
				new SqlParameterData("@Z08", DbType.Single),
				new SqlParameterData("@Z09", DbType.Single),
				new SqlParameterData("@Z10", DbType.Single),
				new SqlParameterData("@Z11", DbType.Single),
				new SqlParameterData("@Z12", DbType.Single),
				new SqlParameterData("@Z13", DbType.Single),
				new SqlParameterData("@Z14", DbType.Single),
				new SqlParameterData("@Z15", DbType.Single),
				new SqlParameterData("@Frei10", DbType.String, 255),
				new SqlParameterData("@Frei11", DbType.String, 255),
				new SqlParameterData("@Frei12", DbType.String, 255),
				new SqlParameterData("@Frei13", DbType.String, 255),
				new SqlParameterData("@Frei14", DbType.String, 255),
				new SqlParameterData("@Frei15", DbType.String, 255),
				new SqlParameterData("@Bez1", DbType.String, 255),
				new SqlParameterData("@Bez2", DbType.String, 255),
				new SqlParameterData("@Bez3", DbType.String, 255),
				new SqlParameterData("@Baujahr", DbType.Int16),
				new SqlParameterData("@Fabrikat", DbType.String, 255),
				new SqlParameterData("@Fangtype", DbType.String, 255),
				new SqlParameterData("@Temperaturklasse", DbType.String, 10),
				new SqlParameterData("@Russbrandklasse", DbType.String, 1),
				new SqlParameterData("@Kondensatklasse", DbType.String, 1),
				new SqlParameterData("@Chkrussbrand", DbType.String, 1),
				new SqlParameterData("@Chkfeuchte", DbType.String, 1),
				new SqlParameterData("@Chkluft", DbType.String, 1),
				new SqlParameterData("@Chkrueckstrom", DbType.String, 1),
				new SqlParameterData("@Chkpruefoeffnung", DbType.String, 1),
				new SqlParameterData("@Kesaherstellerid", DbType.Int32),
				new SqlParameterData("@Kesatypid", DbType.Int32),
				new SqlParameterData("@Herstellerid", DbType.Int32),
				new SqlParameterData("@Parteiid", DbType.Int32),
				new SqlParameterData("@Stockwerkid", DbType.Int32),
				new SqlParameterData("@Rauchfanggruppeid", DbType.Int32),
				new SqlParameterData("@Aussen", DbType.String, 1),
				new SqlParameterData("@Projektguid", DbType.String, 38),
				new SqlParameterData("@Guid", DbType.String, 38),
				new SqlParameterData("@Leckratesoll", DbType.Double),
				new SqlParameterData("@Leckrateist", DbType.Double),
				new SqlParameterData("@Bearbeitungdatum", DbType.DateTime),
				new SqlParameterData("@Bearbeitungkz", DbType.String, 2)
			},
			ParameterCreated = true
		};
	}
}
