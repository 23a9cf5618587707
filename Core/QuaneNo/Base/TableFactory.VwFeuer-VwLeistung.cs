/*
 * Describes the column layouts of VW_FEUER and VW_FEUERBETREIBER, and wraps these and the
 * VwLeistung layout in TableDescription objects. Column lists are DsTable instances filled with
 * RecordProperty entries. The TableDescription factories either attach such a DsTable directly as
 * SqlGenerator or first pass it through TableFactoryLegacy.ConvertTable together with a DbInfo.
 * The DbInfo "Fix" variants instead convert the whole finished description, while the
 * parameterless VwFeuerbetreiber "Fix" variant carries hand-written SQL and parameters in place of
 * a generator. Every method is static and builds a new object on each call, so callers share no
 * state.
 */
using MeldaVex.DBConnection;
using System.Data;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
        /// <summary>
        /// Builds the VW_FEUER column list in the order written. Each RecordProperty gets a column
        /// name, an SQL type name, a size, a W$-prefixed name or an empty string, and three flags.
        /// The first flag is false for every column. The second flag is false only for OBJEKT,
        /// BEZEICHNUNG, ID, EIGENPRUEFUNG, VBFIXVERLEGT, ALTANLAGE and BRENNSTOFFID and true for
        /// all the rest. Repeated groups share one shape: FREI1–FREI20 are varchar 255 with
        /// W$EINGABE, Z01–Z15 are numeric with W$KOMMA, and B01–B15 are char 1 with W$CHAR.
        /// </summary>
        public static MeldaVex.DBConnection.DsTable GetDsTableVwFeuer()
        {
            // A new DsTable is returned on each call, so a caller can change its Properties
            // without affecting other callers. The size argument follows the SQL type: 4 for
            // integer and numeric, 2 for smallint, 8 for timestamp, and the declared length for
            // char and varchar. The text blobs NOTIZ, RUECKBRANDSICH, STRINGFELD and
            // BRENNSTOFFKOEFFIZIENTEN get 2147483647 (int.MaxValue). Only SORTFEUER,
            // AGGREGATSZUSTAND and BRENNWERT set the last flag; SORTFEUER and BRENNWERT have char
            // size 0.
            return new DsTable("VW_FEUER")
			{
				Properties = 
				{
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
					new RecordProperty("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", false, false, false),
					new RecordProperty("ID", "integer", 4, "W$ID", false, false, false),
					new RecordProperty("ANLAGENSTATUS", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("HDBBETRIEB", "varchar", 3, "", false, true, false),
					new RecordProperty("ANLNR", "varchar", 20, "W$TEXT20", false, true, false),
					new RecordProperty("INSTALLATIONSFIRMA", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("AENDERUNGID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("TYPBEZEICHNUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BEZ1", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BEZ2", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BEZ3", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("RAUCHFANG", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("BETRIEB", "smallint", 2, "W$SHORTNUM_N", false, true, false),
					new RecordProperty("NOTIZ", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("FAV", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("W_BAUJAHR", "smallint", 2, "W$JAHR_N", false, true, false),
					new RecordProperty("RUECKBRANDSICH", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("WASSERGEHALT", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("LUFTQUERSCHNITT", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("GERAETETYP", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("V_BAUJAHR", "smallint", 2, "W$JAHR_N", false, true, false),
					new RecordProperty("V_DURCHSATZ", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("T_NUMMER", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new RecordProperty("T_BAUJAHR", "smallint", 2, "W$JAHR_N", false, true, false),
					new RecordProperty("T_GEFAESSE", "smallint", 2, "W$SHORTNUM_N", false, true, false),
					new RecordProperty("T_VOLUMEN", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("T_TEMPWAECHTER", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("T_TAGESBEHAELTER", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("VB_INNENLICHTE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("VB_ROHRGESAMT", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("VB_ROHRLAENGEWAAGRECHT", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("VB_BOGEN", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new RecordProperty("T_BEHAELTERART", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("T_LAGERUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("RAUCHGASUEBERW", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("W_LAGE", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BESCHICKUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("LUFTZUFUHR", "char", 4, "", false, true, false),
					new RecordProperty("WARMWASSER", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("HEIZUNG", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("VB_WAERMEDAEMMUNG", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("VB_PRUEFOEFFNUNG", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("VB_WAERMEERF", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("VB_PRUEFERF", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("ABSPERR", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("V_TYPE", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("W_TYPE", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("W_BAUART", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("NENNLEISTUNG_MIN", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("NENNLEISTUNG_MAX", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("NENNBELASTUNG_MIN", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("NENNBELASTUNG_MAX", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("DIMENSIONIERUNG", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("AUFSTELLUNG", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("LASTAUSGLEICH", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("V_DUESENGROESSE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("V_DUESENWINKEL", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("WAERMEDAEMMUNG", "char", 1, "", false, true, false),
					new RecordProperty("WAERMESANIERT", "char", 1, "", false, true, false),
					new RecordProperty("REGELUNG_AUTO", "char", 1, "", false, true, false),
					new RecordProperty("KONDENSATABLAUF", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("REGELUNG_MAN", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("TEMPERATURGEFUEHRT", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("SOMMERWASSER", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("PRUEFBAR", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("PRUEFPFLICHT", "char", 1, "W$BOOLX", false, true, false),
					new RecordProperty("BESCHICKUNGSART", "char", 1, "", false, true, false),
					new RecordProperty("ABZUG", "char", 1, "", false, true, false),
					new RecordProperty("LUFTVERBUND", "varchar", 10, "W$SHORTNAME_N", false, true, false),
					new RecordProperty("VB_EINBAUTEN", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new RecordProperty("VB_ANSCHLUSSHOEHE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("RAUMGROESSE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("BRENNSTOFF", "varchar", 255, "", false, true, false),
					new RecordProperty("KESSELART", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BRENNERART", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI16", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI17", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI18", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI19", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FREI20", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("ANLAGENNUMMER", "varchar", 15, "", false, true, false),
					new RecordProperty("DUESENFABR", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("EIGENPRUEFUNG", "char", 1, "W$BOOL_T", false, false, false),
					new RecordProperty("STRAHLUNG", "numeric", 4, "W$PROZENT_N", false, true, false),
					new RecordProperty("V_DUESE", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("VB_ABGASSTUTZEN", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("VB_BAUART", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("VB_TYPE", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("VB_BAUSTOFF", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("KOORDINATEN1", "smallint", 2, "", false, true, false),
					new RecordProperty("KOORDINATEN2", "smallint", 2, "", false, true, false),
					new RecordProperty("KOORDINATEN3", "smallint", 2, "", false, true, false),
					new RecordProperty("KESSELHERSTELLER", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("BRENNERHERSTELLER", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("VBFIXVERLEGT", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("SORTFEUER", "char", 0, "", false, true, true),
					new RecordProperty("ALTANLAGE", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("OLDID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("BRENNSTOFFART", "char", 1, "W$BRENNSTOFFART", false, true, false),
					new RecordProperty("BRENNSTOFFTYP", "char", 2, "W$KENNUNG", false, true, false),
					new RecordProperty("BRENNERTYP", "char", 1, "W$BRENNERTYP", false, true, false),
					new RecordProperty("CEZEICHEN", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("HERSTELLERNR", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("AGGREGATSZUSTAND", "char", 4, "", false, true, true),
					new RecordProperty("BRENNWERT", "char", 0, "", false, true, true),
					new RecordProperty("NAECHSTEPRUEFUNG", "timestamp", 8, "W$DATUM", false, true, false),
					new RecordProperty("RRDURCHMESSER", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("RRLAENGE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("VBFEUCHTEEMPF", "char", 1, "W$CHAR", false, true, false),
					new RecordProperty("VBDRUCKKLASSE", "char", 2, "W$KENNUNG", false, true, false),
					new RecordProperty("T_BAUSTOFF", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("AW_BEZEICHNUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("AW_BAUSTOFF", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("AW_GROESSE", "numeric", 4, "W$KOMMA", false, true, false),
					new RecordProperty("LT_BEZEICHNUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("LT_BAUSTOFF", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FD_BEZEICHNUNG", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("FD_FABRIKAT", "varchar", 255, "W$EINGABE", false, true, false),
					new RecordProperty("HDBDATUM", "timestamp", 8, "W$DATUM", false, true, false),
					new RecordProperty("HDBSTATUS", "char", 1, "W$HDBSTATUS", false, true, false),
					new RecordProperty("HDBERRMESS", "char", 255, "W$ERRMESS", false, true, false),
					new RecordProperty("BRENNSTOFFKENNUNG", "varchar", 2, "", false, true, false),
					new RecordProperty("BRENNSTOFFTEXT", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("BRENNSTOFFANZAHLKEHRUNGEN", "smallint", 2, "W$SHORTNUM_N", false, true, false),
					new RecordProperty("BRENNSTOFFID", "integer", 4, "W$INTEGER", false, false, false),
					new RecordProperty("BRENNSTOFFBRENNSTOFFART", "char", 1, "W$BRENNSTOFFART", false, true, false),
					new RecordProperty("BRENNSTOFFKOEFFIZIENTEN", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("STOCKWERK", "smallint", 2, "", false, true, false),
					new RecordProperty("STOCKWERKID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("EIGENTUEMERID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("VERBRENNUNGSLUFT", "varchar", 255, "W$TEXTLARGE", false, true, false),
					new RecordProperty("KESAHERSTELLERID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("KESATYPID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("GUID", "varchar", 38, "W$GUID", false, true, false),
					new RecordProperty("VBGUID", "varchar", 38, "W$GUID", false, true, false),
					new RecordProperty("BEARBEITUNGDATUM", "timestamp", 8, "W$DATUM", false, true, false),
					new RecordProperty("BEARBEITUNGKZ", "char", 2, "W$KENNUNG", false, true, false)
				}
			};
        }

        /// <summary>
        /// Builds a description named VwFeuerbetreiber. Its SqlGenerator is the VW_FEUERBETREIBER
        /// column list after TableFactoryLegacy.ConvertTable has adapted it for the given database
        /// version. No SQL text is set here; only the generator and AutoGenerateChangeSql are
        /// given.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableVwFeuerbetreiber(DbInfo dbVersion)
        {
			// GetDsTableVwFeuerbetreiber builds a fresh DsTable just before conversion, so each
			// call converts its own copy and never one used by another description.
			return new TableDescription("VwFeuerbetreiber")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwFeuerbetreiber()),
				AutoGenerateChangeSql = true,
			};
		}

        /// <summary>
        /// Same description as the DbInfo overload, except the DsTable goes in as SqlGenerator
        /// unchanged, with no version-dependent conversion. This is also the input that
        /// GetTableVwFeuerbetreiberFix(DbInfo) converts afterwards.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableVwFeuerbetreiber()
        {
			// AutoGenerateChangeSql is set true here as well, as in every TableDescription this
			// file builds with an object initializer.
			return new TableDescription("VwFeuerbetreiber")
			{
				SqlGenerator = GetDsTableVwFeuerbetreiber(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Converts in the opposite order from GetTableVwFeuerbetreiber(DbInfo). The complete
		/// TableDescription is first built from the unconverted DsTable. Then the whole
		/// description, not just its generator, goes to TableFactoryLegacy.ConvertTable, whose
		/// result is returned as is.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwFeuerbetreiberFix(DbInfo dbVersion)
        {
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwFeuerbetreiber());
        }

		/// <summary>
		/// Unlike the other VwFeuerbetreiber factories, this one sets no SqlGenerator. It describes
		/// the object through literal SELECT, INSERT, UPDATE and DELETE text plus an explicit
		/// parameter list. None of this is derived from GetDsTableVwFeuerbetreiber, so renaming,
		/// adding or resizing a column there must be repeated by hand in these strings and in
		/// Parameters.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwFeuerbetreiberFix()
		{
			// The parameter list matches the columns in GetDsTableVwFeuerbetreiber. @Objekt and
			// @Bezeichnung are strings of length 10, like the varchar 10 columns OBJEKT and
			// BEZEICHNUNG. @Feuerid and @Betreiberid are Int32, like the four-byte integer columns
			// FEUERID and BETREIBERID. ParameterCreated is set true together with this prebuilt
			// list. The INSERT names the four columns in the same order as the VALUES
			// placeholders.
			return new TableDescription("VwFeuerbetreiber")
			{
				SqlSelect = @"SELECT  * 
							FROM VW_FEUERBETREIBER",
				SqlInsert = @"INSERT INTO VW_FEUERBETREIBER (
							OBJEKT, BEZEICHNUNG, FEUERID, BETREIBERID)
							VALUES (
							@Objekt, @Bezeichnung, @Feuerid, @Betreiberid)",
				SqlUpdate = @"UPDATE VW_FEUERBETREIBER SET
							OBJEKT=@Objekt, BEZEICHNUNG=@Bezeichnung, FEUERID=@Feuerid, BETREIBERID=@Betreiberid
							WHERE ",
				SqlDelete = @"DELETE FROM VW_FEUERBETREIBER WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
				{					new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
					new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 10),
					new SqlParameterData("@Feuerid", System.Data.DbType.Int32),
					new SqlParameterData("@Betreiberid", System.Data.DbType.Int32)
				},
				ParameterCreated = true,
			};
		}
		
		/// <summary>
		/// Column list for VW_FEUERBETREIBER. OBJEKT, BEZEICHNUNG and FEUERID repeat the type, size
		/// and W$ name of the first three VW_FEUER columns, with FEUERID in place of ID, and like
		/// them carry false in the second flag. BETREIBERID is an integer with an empty W$ name and
		/// true in that flag.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableVwFeuerbetreiber()
        {
			// Returned as a new instance on each call, so GetTableVwFeuerbetreiber and its DbInfo
			// overload never share one DsTable or its RecordProperty entries.
			return new DsTable("VW_FEUERBETREIBER")
			{
				Properties = 
				{
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
					new RecordProperty("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", false, false, false),
					new RecordProperty("FEUERID", "integer", 4, "W$ID", false, false, false),
					new RecordProperty("BETREIBERID", "integer", 4, "", false, true, false)
				}
			};
        }

        /// <summary>
        /// Builds the VwLeistung description the same way GetTableVwFeuerbetreiber(DbInfo) does.
        /// The column list from GetDsTableVwLeistung is converted for dbVersion by
        /// TableFactoryLegacy.ConvertTable before it becomes the SqlGenerator.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableVwLeistung(DbInfo dbVersion)
        {
			return new TableDescription("VwLeistung")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwLeistung()),
				AutoGenerateChangeSql = true,
			};
		}

        /// <summary>
        /// Unconverted counterpart: the result of GetDsTableVwLeistung is used directly as
        /// SqlGenerator, and no DbInfo is involved at this point.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableVwLeistung()
        {
			return new TableDescription("VwLeistung")
			{
				SqlGenerator = GetDsTableVwLeistung(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Mirrors GetTableVwFeuerbetreiberFix(DbInfo). The finished, unconverted VwLeistung
		/// description from the parameterless overload is passed whole to
		/// TableFactoryLegacy.ConvertTable, and its result is returned directly without further
		/// changes.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwLeistungFix(DbInfo dbVersion)
        {
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwLeistung());
        }
	}
}
