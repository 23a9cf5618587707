/*
 * Defines table schemas and the TableDescription objects built from them for KEHROBJEKTE,
 * KESABRENNSTOFF, KESAFANGHERSTELLER and KESAFANGTYPEN, as static methods of the partial
 * TableFactory. Each GetDsTable method returns a new DsTable holding one RecordProperty per
 * column. The GetTable methods either assign that DsTable as the description's SqlGenerator
 * directly or first pass it through TablesEnhanced.TableFactoryLegacy.ConvertTable with a DbInfo,
 * and both turn on AutoGenerateChangeSql. The Fix methods either carry hand-written SELECT,
 * INSERT, UPDATE and DELETE text with a matching parameter list, or run a whole description
 * through ConvertTable. Nothing is cached or shared: every call builds new objects, so a caller
 * may change its result without affecting later calls.
 */
using System.Data;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		/// <summary>
		/// Builds the KEHROBJEKTE schema. Each RecordProperty gives the column name, the SQL type
		/// and a size (4 for integer, 2 for smallint, 8 for timestamp, the declared length for char
		/// and varchar). Next come a W$ type name and four further arguments. The type name is
		/// empty for FREITEXT, BAUJAHR, TEXT, VEREINBARUNG, TITELNAME, ADRESSE, SELEKTION, FBART,
		/// KEHRPLANTEXT and MITARBEITERNOTIZ. The first boolean is false for every column here,
		/// while the ID columns of the KESABRENNSTOFF and KESAFANGHERSTELLER schemas below set it
		/// to true.
		/// </summary>
		public static DsTable GetDsTableKehrobjekte()
		{
			// The text blobs ("blob sub_type 1") carry int.MaxValue as their size because they
			// have no declared length. The second boolean is true for every column whose type name
			// ends in _N, and false for every W$BOOL_T or W$BOOL_F flag and for key-like columns
			// such as NUMMER, ID, ADRESSEID and ORTID. The third boolean is false and the last
			// argument null in every entry. A new column should follow the same pattern as its
			// neighbours of the same W$ type.
			return new DsTable("KEHROBJEKTE")
			{
				Properties =
				{
					new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", false, false, false, null),
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null),
					new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false, null),
					new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null),
					new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false, null),
					new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false, null),
					new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false, null),
					new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null),
					new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false, null),
					new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false, null),
					new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false, null),
					new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false, null),
					new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false, null),
					new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false, null),
					new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false, null),
					new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("FREITEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null),
					new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false, null),
					new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true, false, null),
					new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false, null),
					new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false, null),
					new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null),
					new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_T", false, false, false, null),
					new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false, null),
					new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false, null),
					new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false, null),
					new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null),
					new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("VEREINBARUNG", "blob sub_type 1", int.MaxValue, "", false, true, false, null),
					new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null),
					new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null),
					new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false, null),
					new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false, null),
					new RecordProperty("TITELNAME", "varchar", 254, "", false, true, false, null),
					new RecordProperty("NAME1", "varchar", 40, "W$NAME", false, false, false, null),
					new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false, null),
					new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("ADRESSEID", "integer", 4, "W$ID", false, false, false, null),
					new RecordProperty("VORWAHL", "varchar", 20, "W$TEXT20", false, true, false, null),
					new RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true, false, null),
					new RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true, false, null),
					new RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true, false, null),
					new RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true, false, null),
					new RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true, false, null),
					new RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true, false, null),
					new RecordProperty("BLZ", "integer", 4, "W$BLZ_N", false, true, false, null),
					new RecordProperty("KTONR", "varchar", 15, "W$KTONR", false, true, false, null),
					new RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true, false, null),
					new RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true, false, null),
					new RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false, null),
					new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("ADRESSE", "varchar", 255, "", false, true, false, null),
					new RecordProperty("GEBIET", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("ORTID", "integer", 4, "W$ID", false, false, false, null),
					new RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false, null),
					new RecordProperty("ORT", "varchar", 40, "W$NAME", false, false, false, null),
					new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false, null),
					new RecordProperty("ORTGEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null),
					new RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true, false, null),
					new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false, null),
					new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true, false, null),
					new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true, false, null),
					new RecordProperty("FBART", "varchar", 1, "", false, true, false, null),
					new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false, null),
					new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false, null),
					new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true, false, null),
					new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true, false, null),
					new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null),
					new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
					new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", int.MaxValue, "", false, true, false, null),
					new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F", false, false, false, null),
					new RecordProperty("BEARBEITUNGDATUM", "timestamp", 8, "W$DATUM", false, true, false, null),
					new RecordProperty("BEARBEITUNGKZ", "char", 2, "W$KENNUNG", false, true, false, null)
				}
			};
		}
		/// <summary>
		/// Returns a description whose SqlGenerator is the KESABRENNSTOFF schema after ConvertTable
		/// has adapted it to dbVersion. Change statements are generated automatically.
		/// </summary>
		public static TableDescription GetTableKesabrennstoff(DbInfo dbVersion)
		{
		    // GetDsTableKesabrennstoff builds a fresh DsTable on each call, so ConvertTable never
		    // works on an instance that another description also holds.
		    return new TableDescription("Kesabrennstoff"){SqlGenerator=TablesEnhanced.TableFactoryLegacy.
		        ConvertTable(dbVersion,GetDsTableKesabrennstoff()), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Same description as the overload above, but the DsTable is assigned unconverted. It
		/// serves callers that have no DbInfo to hand.
		/// </summary>
		public static TableDescription GetTableKesabrennstoff()
		{
		    // Assigning the DsTable to SqlGenerator works because it is the same member that
		    // receives ConvertTable's output in the DbInfo overload.
		    return new TableDescription("Kesabrennstoff"){SqlGenerator=GetDsTableKesabrennstoff(), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Converts a complete TableDescription rather than a bare DsTable. The input comes from
		/// the parameterless GetTableKesabrennstoff, so the result is still based on the DsTable
		/// schema, not on the hand-written statements of the parameterless Fix method.
		/// </summary>
		public static TableDescription GetTableKesabrennstoffFix(DbInfo dbVersion)
		{
		    // The whole object built by GetTableKesabrennstoff() goes to ConvertTable, and
		    // whatever ConvertTable returns is handed back to the caller.
		    return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion,GetTableKesabrennstoff());
		}
		public static TableDescription GetTableKesabrennstoffFix()
		{
		    // The \r\n and \t sequences inside the statements are only layout whitespace. Every @
		    // name in the four statements appears in Parameters. UPDATE sets ID from the same @Id
		    // it filters on in WHERE, so this statement writes a row's ID back unchanged and
		    // cannot renumber a row.
		    return new TableDescription("Kesabrennstoff")
		    {
		        SqlSelect="SELECT  * \r\n\t\t\t\t\t\t\tFROM KESABRENNSTOFF",
		        SqlInsert="INSERT INTO KESABRENNSTOFF (\r\n\t\t\t\t\t\t\tID, BEZEICHNUNG)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Bezeichnung)",
		        SqlUpdate="UPDATE KESABRENNSTOFF SET\r\n\t\t\t\t\t\t\tID=@Id, BEZEICHNUNG=@Bezeichnung\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
		        SqlDelete="DELETE FROM KESABRENNSTOFF WHERE ID=@Id",
		        AutoGenerateChangeSql = true,
		        Parameters =
		        {
		            new SqlParameterData("@Id",DbType.Int16),
		            new SqlParameterData("@Bezeichnung",DbType.String,255)
		        },
		        ParameterCreated=true
		    };
        }
		public static DsTable GetDsTableKesabrennstoff()
		{
			// The table name is upper case here, while the TableDescription wrappers use the
			// mixed-case "Kesabrennstoff".
			return new DsTable("KESABRENNSTOFF")
			{
				Properties =
				{
					new RecordProperty("ID", "smallint", 2, "W$SHORTNUM", true, false, false, null),
					new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
				}
			};
		}
		/// <summary>
		/// Returns a description whose SqlGenerator is the KESAFANGHERSTELLER schema after
		/// ConvertTable has adapted it to dbVersion. AutoGenerateChangeSql is on.
		/// </summary>
		public static TableDescription GetTableKesafanghersteller(DbInfo dbVersion)
		{
		    // A new DsTable is built for this call, so the converter's output does not share a
		    // schema object with other descriptions.
		    return new TableDescription("Kesafanghersteller"){SqlGenerator=TablesEnhanced.TableFactoryLegacy.
		        ConvertTable(dbVersion,GetDsTableKesafanghersteller()), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Unconverted counterpart of the overload above: the DsTable from
		/// GetDsTableKesafanghersteller becomes the SqlGenerator as is.
		/// </summary>
		public static TableDescription GetTableKesafanghersteller()
		{
		    // Like the Kesabrennstoff version, this relies on DsTable being assignable to
		    // SqlGenerator.
		    return new TableDescription("Kesafanghersteller"){SqlGenerator=GetDsTableKesafanghersteller(), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Runs the description from the parameterless GetTableKesafanghersteller through
		/// ConvertTable for dbVersion. The hand-written statements of
		/// GetTableKesafangherstellerFix() are not involved.
		/// </summary>
		public static TableDescription GetTableKesafangherstellerFix(DbInfo dbVersion)
		{
		    // The converter receives a full TableDescription here, not a DsTable as in
		    // GetTableKesafanghersteller(DbInfo).
		    return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion,GetTableKesafanghersteller());
		}
		public static TableDescription GetTableKesafangherstellerFix()
		{
		    // INSERT and UPDATE name the columns in the same order as the Parameters list. The
		    // UPDATE writes ID from the same @Id used in its WHERE clause, so a row's ID stays the
		    // same. The DELETE needs only @Id.
		    return new TableDescription("Kesafanghersteller")
		    {
		        SqlSelect="SELECT  * \r\n\t\t\t\t\t\t\tFROM KESAFANGHERSTELLER",
		        SqlInsert="INSERT INTO KESAFANGHERSTELLER (\r\n\t\t\t\t\t\t\tID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Kurzbezeichnung, @Name, @Name2, @Strasse, @Plzort)",
		        SqlUpdate="UPDATE KESAFANGHERSTELLER SET\r\n\t\t\t\t\t\t\tID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, NAME=@Name, NAME2=@Name2, STRASSE=@Strasse, PLZORT=@Plzort\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
		        SqlDelete="DELETE FROM KESAFANGHERSTELLER WHERE ID=@Id",
		        AutoGenerateChangeSql = true,
		        Parameters =
		        {
		            new SqlParameterData("@Id",DbType.Int32),
		            new SqlParameterData("@Kurzbezeichnung",DbType.String,255),
		            new SqlParameterData("@Name",DbType.String,255),
		            new SqlParameterData("@Name2",DbType.String,255),
		            new SqlParameterData("@Strasse",DbType.String,255),
		            new SqlParameterData("@Plzort",DbType.String,255)
		        },
		        ParameterCreated=true
		    };
        }
		/// <summary>
		/// Six-column schema for KESAFANGHERSTELLER. ID is the only column with the first boolean
		/// true and the second false. The five text columns are all varchar(255) with type
		/// W$TEXTLARGE, and any length change has to be mirrored in the @ parameters of
		/// GetTableKesafangherstellerFix.
		/// </summary>
		public static DsTable GetDsTableKesafanghersteller()
		{
			// The table name is upper case, matching the names used in the hand-written SQL rather
			// than the mixed-case description name.
			return new DsTable("KESAFANGHERSTELLER")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
					new RecordProperty("KURZBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("NAME", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("NAME2", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("STRASSE", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
					new RecordProperty("PLZORT", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
				}
			};
		}
		/// <summary>
		/// Returns a description whose SqlGenerator is the KESAFANGTYPEN schema from
		/// GetDsTableKesafangtypen after ConvertTable has adapted it to dbVersion.
		/// AutoGenerateChangeSql is on.
		/// </summary>
		public static TableDescription GetTableKesafangtypen(DbInfo dbVersion)
		{
		    // Same conversion path as the other two GetTable overloads that take a DbInfo, so all
		    // three differ only in the schema method they call.
		    return new TableDescription("Kesafangtypen"){SqlGenerator=TablesEnhanced.TableFactoryLegacy.
		        ConvertTable(dbVersion,GetDsTableKesafangtypen()), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Uses the schema from GetDsTableKesafangtypen without conversion, as the other
		/// parameterless GetTable methods do.
		/// </summary>
		public static TableDescription GetTableKesafangtypen()
		{
		    // The description name is the mixed-case "Kesafangtypen", as for the other wrappers in
		    // this file.
		    return new TableDescription("Kesafangtypen"){SqlGenerator=GetDsTableKesafangtypen(), AutoGenerateChangeSql = true};
        }
		/// <summary>
		/// Converts the description from the parameterless GetTableKesafangtypen for dbVersion, so
		/// the result is based on the schema-driven description.
		/// </summary>
		public static TableDescription GetTableKesafangtypenFix(DbInfo dbVersion)
		{
		    // ConvertTable receives a whole TableDescription here, as in the other Fix overloads
		    // that take a DbInfo.
		    return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion,GetTableKesafangtypen());
		}
	}
}
