/*
 * Builds table descriptions for six-column manufacturer tables, a boiler type table, a flue type
 * table and a filtered slice of the OPTIONS table. Each static method returns a new
 * TableDescription that carries a select, insert, update and delete statement plus the typed
 * parameter list those statements bind by name. All methods except the options one use the integer
 * ID column as the row key in their UPDATE and DELETE WHERE clauses. No state is shared between
 * calls, so each call yields an independent description object. Every description sets
 * AutoGenerateChangeSql and ParameterCreated to true.
 */
using MeldaVex.DBConnection;

namespace KESA.Engine;

/// <summary>
/// Holds only static factory methods; each method's parameter names must match the @-placeholders
/// in its SQL text, so a column added to one statement needs a matching SqlParameterData entry and
/// matching edits in the other statements.
/// </summary>
public class TableFactory
{

	public static TableDescription GetTableKesaKesselHersteller(DbInfo dbInfo) =>
		new TableDescription(
		"Kesakesselhersteller"
		)
		{
			SqlSelect = @"SELECT ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT
							FROM KESAKESSELHERSTELLER",
			SqlInsert = @"INSERT INTO KESAKESSELHERSTELLER (
							ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)
							VALUES (
							@Id,
@Kurzbezeichnung,
@Name,
@Name2,
@Strasse,
@Plzort)",
			SqlUpdate = @"UPDATE KESAKESSELHERSTELLER SET
							ID=@Id,
KURZBEZEICHNUNG=@Kurzbezeichnung,
NAME=@Name,
NAME2=@Name2,
STRASSE=@Strasse,
PLZORT=@Plzort
							WHERE ID=@Id",
			SqlDelete = "DELETE FROM KESAKESSELHERSTELLER WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters ={
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Kurzbezeichnung", System.Data.DbType.String, 255),
				new SqlParameterData("@Name", System.Data.DbType.String, 255),
				new SqlParameterData("@Name2", System.Data.DbType.String, 255),
				new SqlParameterData("@Strasse", System.Data.DbType.String, 255),
				new SqlParameterData("@Plzort", System.Data.DbType.String, 255),
			},
				ParameterCreated = true
		};

	/// <summary>
	/// Same shape as GetTableKesaKesselHersteller but bound to KESAFANGHERSTELLER, so a column
	/// change here usually means the same change in the boiler manufacturer method. Rows are
	/// updated and deleted by ID.
	/// </summary>
	public static TableDescription GetTableKesaFangHersteller(DbInfo dbInfo) =>
		new TableDescription(
		"Kesafanghersteller"
		)
		{
			SqlSelect = @"SELECT ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT
							FROM KESAFANGHERSTELLER",
			SqlInsert = @"INSERT INTO KESAFANGHERSTELLER (
							ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)
							VALUES (
							@Id,
@Kurzbezeichnung,
@Name,
@Name2,
@Strasse,
@Plzort)",
			SqlUpdate = @"UPDATE KESAFANGHERSTELLER SET
							ID=@Id,
KURZBEZEICHNUNG=@Kurzbezeichnung,
NAME=@Name,
NAME2=@Name2,
STRASSE=@Strasse,
PLZORT=@Plzort
							WHERE ID=@Id",
			SqlDelete = "DELETE FROM KESAFANGHERSTELLER WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters ={
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Kurzbezeichnung", System.Data.DbType.String, 255),
				new SqlParameterData("@Name", System.Data.DbType.String, 255),
				new SqlParameterData("@Name2", System.Data.DbType.String, 255),
				new SqlParameterData("@Strasse", System.Data.DbType.String, 255),
				new SqlParameterData("@Plzort", System.Data.DbType.String, 255),
			},
				ParameterCreated = true
		};

	public static TableDescription GetTableKesaKesselTypen(DbInfo dbInfo) =>
		new TableDescription(
		"Kesakesseltypen"
		)
		{
			SqlSelect = @"SELECT ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME, SONSTIGES
							FROM KESAKESSELTYPEN",
			SqlInsert = @"INSERT INTO KESAKESSELTYPEN (
							ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME, SONSTIGES, DATA)
							VALUES (
							@Id,
@Herstellerid,
@Kategorieid,
@Bezeichnung,
@Vorruecklaufid,
@Brennstoffid,
@Nennwaermeleistung,
@Ueberunterdruck,
@Abgastemp,
@Standwand,
@Abgasstutzen,
@Erstaufnahme,
@Sonstiges,
@Data)",
			SqlUpdate = @"UPDATE KESAKESSELTYPEN SET
							ID=@Id,
HERSTELLERID=@Herstellerid,
KATEGORIEID=@Kategorieid,
BEZEICHNUNG=@Bezeichnung,
VORRUECKLAUFID=@Vorruecklaufid,
BRENNSTOFFID=@Brennstoffid,
NENNWAERMELEISTUNG=@Nennwaermeleistung,
UEBERUNTERDRUCK=@UEBERUNTERDRUCK,
ABGASTEMP=@Abgastemp,
STANDWAND=@STANDWAND,
ABGASSTUTZEN=@Abgasstutzen,
ERSTAUFNAHME=@Erstaufnahme,
SONSTIGES=@Sonstiges,
DATA=@Data
							WHERE ID=@Id",
			SqlDelete = "DELETE FROM KESAKESSELTYPEN WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters ={
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Herstellerid", System.Data.DbType.Int32),
				new SqlParameterData("@Kategorieid", System.Data.DbType.Int16),
				new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 255),
				new SqlParameterData("@Vorruecklaufid", System.Data.DbType.Int32),
				new SqlParameterData("@Brennstoffid", System.Data.DbType.Int16),
				new SqlParameterData("@Nennwaermeleistung", System.Data.DbType.Single),
				new SqlParameterData("@Ueberunterdruck", System.Data.DbType.Int16),
				new SqlParameterData("@Abgastemp", System.Data.DbType.Single),
				new SqlParameterData("@Standwand", System.Data.DbType.String, 1),
				new SqlParameterData("@Abgasstutzen", System.Data.DbType.Single),
				new SqlParameterData("@Erstaufnahme", System.Data.DbType.Int16),
				new SqlParameterData("@Sonstiges", System.Data.DbType.String, 255),
				new SqlParameterData("@Data", System.Data.DbType.String),
			},
				ParameterCreated = true
		};

	public static TableDescription GetTableKesaOptions(DbInfo dbInfo) =>
		new TableDescription(
		"Options"
		)
		{
			SqlSelect = @"SELECT NAME, WERT, ID
							FROM OPTIONS WHERE NAME=upper('Kesalastsync') OR NAME=upper('Kesavoll')",
			SqlInsert = @"INSERT INTO OPTIONS (
							NAME, WERT, ID)
							VALUES (
							@Name,
@Wert,
@Id)",
			SqlUpdate = @"UPDATE OPTIONS SET
							NAME=@Name,
WERT=@Wert,
ID=@Id
							WHERE NAME=@Name",
			SqlDelete = "DELETE FROM OPTIONS WHERE NAME=@Name",
			AutoGenerateChangeSql = true,
			Parameters ={
				new SqlParameterData("@Name", System.Data.DbType.String, 40),
				new SqlParameterData("@Wert", System.Data.DbType.String, 255),
				new SqlParameterData("@Id", System.Data.DbType.Int32),
			},
				ParameterCreated = true
		};

	/// <summary>
	/// Describes KESAFANGTYPEN with twenty-one parameters. ID and HERSTELLERID are Int32 and
	/// KATEGORIEID is Int16. The five classification fields (temperature, pressure, dry/wet,
	/// corrosion resistance, soot fire resistance) are strings limited to size 10, and every other
	/// text field is limited to 255. The SELECT lists column names in upper case, while INSERT and
	/// UPDATE use mixed case. UPDATE and DELETE are keyed on the ID column.
	/// </summary>
	public static TableDescription GetTableKesaFangTypen(DbInfo dbInfo) =>
		new TableDescription(
		"Kesafangtypen"
		)
		{
			SqlSelect = @"SELECT ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, BEZEICHNUNGB, BEZEICHNUNGC, KLASSTEMP, KLASSDRUCK, KLASSTROCKENFEUCHT, KORROSIONSWID, RUSSBRANDBEST, KONFORMITAET, ZERTGEGENSTAND, ZERTGUELTIG, ZULASSUNG, ZUSZULASSUNG, LEISTA, LEISTB, CEZEICHEN, ZULASSUNGA, ZULASSUNGB
							FROM KESAFANGTYPEN",
			SqlInsert = @"INSERT INTO KESAFANGTYPEN (
							Id, Herstellerid, Kategorieid, Bezeichnung, Bezeichnungb, Bezeichnungc, Klasstemp, Klassdruck, Klasstrockenfeucht, Korrosionswid, Russbrandbest, Konformitaet, Zertgegenstand, Zertgueltig, Zulassung, Zuszulassung, Leista, Leistb, Cezeichen, Zulassunga, Zulassungb)
							VALUES (
							@Id,
@Herstellerid,
@Kategorieid,
@Bezeichnung,
@Bezeichnungb,
@Bezeichnungc,
@Klasstemp,
@Klassdruck,
@Klasstrockenfeucht,
@Korrosionswid,
@Russbrandbest,
@Konformitaet,
@Zertgegenstand,
@Zertgueltig,
@Zulassung,
@Zuszulassung,
@Leista,
@Leistb,
@Cezeichen,
@Zulassunga,
@Zulassungb)",
			SqlUpdate = @"UPDATE KESAFANGTYPEN SET
							Id=@Id,
Herstellerid=@Herstellerid,
Kategorieid=@Kategorieid,
Bezeichnung=@Bezeichnung,
Bezeichnungb=@Bezeichnungb,
Bezeichnungc=@Bezeichnungc,
Klasstemp=@Klasstemp,
Klassdruck=@Klassdruck,
Klasstrockenfeucht=@Klasstrockenfeucht,
Korrosionswid=@Korrosionswid,
Russbrandbest=@Russbrandbest,
Konformitaet=@Konformitaet,
Zertgegenstand=@Zertgegenstand,
Zertgueltig=@Zertgueltig,
Zulassung=@Zulassung,
Zuszulassung=@Zuszulassung,
Leista=@Leista,
Leistb=@Leistb,
Cezeichen=@Cezeichen,
Zulassunga=@Zulassunga,
Zulassungb=@Zulassungb
							WHERE Id=@Id",
			SqlDelete = "DELETE FROM KESAFANGTYPEN WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters ={
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Herstellerid", System.Data.DbType.Int32),
				new SqlParameterData("@Kategorieid", System.Data.DbType.Int16),
				new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 255),
				new SqlParameterData("@Bezeichnungb", System.Data.DbType.String, 255),
				new SqlParameterData("@Bezeichnungc", System.Data.DbType.String, 255),
				new SqlParameterData("@Klasstemp", System.Data.DbType.String, 10),
				new SqlParameterData("@Klassdruck", System.Data.DbType.String, 10),
				new SqlParameterData("@Klasstrockenfeucht", System.Data.DbType.String, 10),
				new SqlParameterData("@Korrosionswid", System.Data.DbType.String, 10),
				new SqlParameterData("@Russbrandbest", System.Data.DbType.String, 10),
				new SqlParameterData("@Konformitaet", System.Data.DbType.String, 255),
				new SqlParameterData("@Zertgegenstand", System.Data.DbType.String, 255),
				new SqlParameterData("@Zertgueltig", System.Data.DbType.String, 255),
				new SqlParameterData("@Zulassung", System.Data.DbType.String, 255),
				new SqlParameterData("@Zuszulassung", System.Data.DbType.String, 255),
				new SqlParameterData("@Leista", System.Data.DbType.String, 255),
				new SqlParameterData("@Leistb", System.Data.DbType.String, 255),
				new SqlParameterData("@Cezeichen", System.Data.DbType.String, 255),
				new SqlParameterData("@Zulassunga", System.Data.DbType.String, 255),
				new SqlParameterData("@Zulassungb", System.Data.DbType.String, 255),
			},
				ParameterCreated = true
		};

}
