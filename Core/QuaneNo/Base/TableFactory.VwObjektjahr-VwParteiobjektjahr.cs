/*
 * Builds schema descriptions for database views: a long column list for VW_OBJEKTJAHR, a
 * five-column list for VW_PARTEIOBJEKT, and TableDescription wrappers for VwParteiobjekt and
 * VwParteiobjektjahr. Each GetDsTable method creates a DsTable and fills its Properties with one
 * RecordProperty per column, giving a name, a type string, a size, a string tag and three flags.
 * Each GetTable overload wraps such a DsTable as the SqlGenerator of a TableDescription with
 * AutoGenerateChangeSql on. The overloads taking a DbInfo first pass their input through
 * TableFactoryLegacy.ConvertTable. No state is shared between methods, and every call builds new
 * objects.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		/// <summary>
		/// Returns a newly built DsTable on every call, so a caller that changes its Properties
		/// does not affect later calls. In every entry here the first and third flags are false and
		/// only the second flag varies. For example, it is false for OBJEKT, ID and JAHR but true
		/// for KENNUNG, KEHRBUCH and BAUJAHR.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableVwObjektjahr()
		{
			// The name given here is upper case with underscores. The TableDescription keys
			// further down use the mixed-case form, such as "VwParteiobjekt".
			DsTable table = new DsTable("VW_OBJEKTJAHR");
			// The size argument follows the type string. Every integer has 4, every smallint 2 and
			// every timestamp 8. Varchar and char columns get their declared length; for example
			// SUCHCODE is varchar with 40 and OBJEKTTYP is varchar with 255. OBJEKT and KUNDE
			// share the same type, size and tag string.
			table.Properties.Add(new RecordProperty("OBJEKT","varchar",10,"W$OBJNR",false,false,false));
			table.Properties.Add(new RecordProperty("KUNDE","varchar",10,"W$OBJNR",false,false,false));
			// KENNUNG is one of the entries whose tag string is empty. BAUJAHR, FBART,
			// ARBEITSSTATUS, TERMINSTATUS, SELEKTION, KEHRGANG and all the blob columns have an
			// empty tag as well.
			table.Properties.Add(new RecordProperty("KENNUNG","char",1,"",false,true,false));
			table.Properties.Add(new RecordProperty("ID","integer",4,"W$ID",false,false,false));
			table.Properties.Add(new RecordProperty("OJ_ID","integer",4,"W$ID",false,false,false));
			table.Properties.Add(new RecordProperty("BEWOHNER","integer",4,"W$ID",false,false,false));
			table.Properties.Add(new RecordProperty("PREISKLASSE","smallint",2,"W$SHORTID",false,false,false));
			table.Properties.Add(new RecordProperty("BEARBEITUNG","timestamp",8,"W$DATUM_NOW",false,false,false));
			table.Properties.Add(new RecordProperty("ALIQUOT","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("FIRMA","smallint",2,"W$SHORTNUM",false,false,false));
			table.Properties.Add(new RecordProperty("MODUS","smallint",2,"W$MODUS",false,false,false));
			table.Properties.Add(new RecordProperty("KEHRBUCH","varchar",10,"W$KEHRBUCH",false,true,false));
			table.Properties.Add(new RecordProperty("MITARBEITER","char",1,"W$GESELLE_N",false,true,false));
			table.Properties.Add(new RecordProperty("MITARBEITER2","char",1,"W$GESELLE_N",false,true,false));
			table.Properties.Add(new RecordProperty("MITARBEITER3","char",1,"W$GESELLE_N",false,true,false));
			table.Properties.Add(new RecordProperty("WEGZEIT","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("PAUSCHALBETRAG","decimal",8,"W$CURRENCY_N",false,true,false));
			table.Properties.Add(new RecordProperty("ABRECHNEN","char",1,"W$BOOL_T",false,false,false));
			table.Properties.Add(new RecordProperty("SUCHCODE","varchar",40,"W$TEXT40",false,true,false));
			// The size 2147483647 equals Int32.MaxValue. Every "blob sub_type 1" column in this
			// method uses it: FREITEXT, JAHRESTEXT, TEXT, VEREINBARUNG, STRINGFELD, KEHRPLANTEXT
			// and MITARBEITERNOTIZ.
			table.Properties.Add(new RecordProperty("FREITEXT","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("JAHRESTEXT","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("BAUJAHR","integer",4,"",false,true,false));
			table.Properties.Add(new RecordProperty("GEOHOEHE","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("OBJEKTTYP","varchar",255,"W$TEXTLARGE",false,true,false));
			table.Properties.Add(new RecordProperty("BESITZER","integer",4,"W$REFID",false,true,false));
			table.Properties.Add(new RecordProperty("OBJGEB","numeric",4,"W$PROZENT_N",false,true,false));
			table.Properties.Add(new RecordProperty("KEHRKARTE","char",1,"W$BOOL_T",false,false,false));
			table.Properties.Add(new RecordProperty("TEXT","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("AUFNAHME","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("JAHRESABSCHLUSS","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("ROUTE","integer",4,"W$REFID",false,true,false));
			table.Properties.Add(new RecordProperty("ROUTE2","integer",4,"W$REFID",false,true,false));
			table.Properties.Add(new RecordProperty("ROUTE3","integer",4,"W$REFID",false,true,false));
			table.Properties.Add(new RecordProperty("QUITTIERUNG","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("GEMEINDENR","integer",4,"W$GEMEINDE",false,true,false));
			table.Properties.Add(new RecordProperty("DRUCKTERMINE","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("FEUERBESCHAU","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("MESSUNG","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("VEREINBARUNG","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("DRUCKKEHRTERMINE","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("KTMAIL","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("GWZ1","integer",4,"W$GWZ1",false,true,false));
			table.Properties.Add(new RecordProperty("GWZ2","integer",4,"W$GWZ2",false,true,false));
			table.Properties.Add(new RecordProperty("GWZ3","integer",4,"W$GWZ3",false,true,false));
			table.Properties.Add(new RecordProperty("STRINGFELD","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("HK","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("AKTIVIERT","char",1,"W$BOOL_T",false,false,false));
			table.Properties.Add(new RecordProperty("JAHR","smallint",2,"W$JAHR",false,false,false));
			table.Properties.Add(new RecordProperty("SAMMELNR","varchar",10,"W$SAMMELNR",false,false,false));
			table.Properties.Add(new RecordProperty("OBJEKTART","varchar",40,"W$TEXT40",false,true,false));
			table.Properties.Add(new RecordProperty("PERADRESSE","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("INTERNEBEZEICHNUNG","varchar",255,"W$TEXTLARGE",false,true,false));
			table.Properties.Add(new RecordProperty("KEHRKUNDE","char",1,"W$BOOL_T",false,false,false));
			table.Properties.Add(new RecordProperty("VONZEIT","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("BISZEIT","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("FBJAHR","smallint",2,"W$JAHR_N",false,true,false));
			table.Properties.Add(new RecordProperty("FBART","varchar",1,"",false,true,false));
			table.Properties.Add(new RecordProperty("KENNFARBE","integer",4,"W$FARBE_N",false,true,false));
			table.Properties.Add(new RecordProperty("ARBEITSSTATUS","varchar",12,"",false,true,false));
			table.Properties.Add(new RecordProperty("TERMINSTATUS","varchar",7,"",false,true,false));
			table.Properties.Add(new RecordProperty("TERMINFIXIERUNG","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("KONTROLLEKEHRUNG","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("SELEKTION","varchar",1024,"",false,true,false));
			// LETZTERTERMIN1 to LETZTERTERMIN7 form a numbered family that is written out one
			// entry per column, so each member needs its own line. The same holds for B01–B15,
			// Z01–Z15, FREI1–FREI15, TOUR1–TOUR6 and SORT1–SORT6 below.
			table.Properties.Add(new RecordProperty("LETZTERTERMIN1","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN2","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN3","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN4","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN5","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN6","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LETZTERTERMIN7","timestamp",8,"W$DATUM",false,true,false));
			table.Properties.Add(new RecordProperty("LASTCHANGED","timestamp",8,"W$DATUM",false,true,false));
			// The four month columns VONMONAT, ABRMONAT, ABRMONATMAX and OBJGEBMONAT share one
			// type, size and tag. All four have the second flag false.
			table.Properties.Add(new RecordProperty("VONMONAT","smallint",2,"W$MONAT",false,false,false));
			table.Properties.Add(new RecordProperty("ABRMONAT","smallint",2,"W$MONAT",false,false,false));
			table.Properties.Add(new RecordProperty("ABRMONATMAX","smallint",2,"W$MONAT",false,false,false));
			table.Properties.Add(new RecordProperty("OBJGEBMONAT","smallint",2,"W$MONAT",false,false,false));
			// All fifteen B columns are char with size 1 and the same tag, and each has the second
			// flag set to true.
			table.Properties.Add(new RecordProperty("B01","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B02","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B03","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B04","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B05","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B06","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B07","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B08","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B09","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B10","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B11","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B12","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B13","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B14","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("B15","char",1,"W$CHAR",false,true,false));
			// The fifteen Z columns use the same numeric type, size 4 and tag as WEGZEIT above.
			table.Properties.Add(new RecordProperty("Z01","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z02","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z03","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z04","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z05","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z06","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z07","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z08","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z09","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z10","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z11","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z12","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z13","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z14","numeric",4,"W$KOMMA",false,true,false));
			table.Properties.Add(new RecordProperty("Z15","numeric",4,"W$KOMMA",false,true,false));
			// The fifteen FREI columns are varchar with size 255, and every one carries the same
			// tag string.
			table.Properties.Add(new RecordProperty("FREI1","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI2","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI3","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI4","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI5","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI6","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI7","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI8","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI9","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI10","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI11","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI12","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI13","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI14","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("FREI15","varchar",255,"W$EINGABE",false,true,false));
			table.Properties.Add(new RecordProperty("SUBDIR","varchar",20,"W$SUBDIR",false,true,false));
			table.Properties.Add(new RecordProperty("SUBDIRCREATED","char",1,"W$CHAR",false,true,false));
			table.Properties.Add(new RecordProperty("KEHRPLANANKUNDE","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("TERMINANMERKUNG","varchar",255,"W$TEXTLARGE",false,true,false));
			table.Properties.Add(new RecordProperty("KEHRPLANTEXT","blob sub_type 1",2147483647,"",false,true,false));
			table.Properties.Add(new RecordProperty("WUNSCHTAG","smallint",2,"W$SHORTNUM_N",false,true,false));
			table.Properties.Add(new RecordProperty("MITARBEITERNOTIZ","blob sub_type 1",2147483647,"",false,true,false));
			// There are six TOUR columns (smallint) and six SORT columns (decimal, size 4), so the
			// two families have matching counts.
			table.Properties.Add(new RecordProperty("TOUR1","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("TOUR2","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("TOUR3","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("TOUR4","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("TOUR5","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("TOUR6","smallint",2,"W$SHORTID_REF",false,true,false));
			table.Properties.Add(new RecordProperty("KEHRGANG","varchar",12,"",false,true,false));
			table.Properties.Add(new RecordProperty("TOURFOLGE","varchar",10,"W$KEHRBUCH",false,true,false));
			table.Properties.Add(new RecordProperty("SORT1","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("SORT2","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("SORT3","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("SORT4","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("SORT5","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("SORT6","decimal",4,"W$SORT",false,true,false));
			table.Properties.Add(new RecordProperty("INSKETCHCHIM","char",1,"W$BOOL_F",false,false,false));
			table.Properties.Add(new RecordProperty("BEARBEITUNGDATUM","timestamp",8,"W$DATUM",false,true,false));
			// BEARBEITUNGKZ is the only char column in this method whose size is 2. Every other
			// char column here has size 1.
			table.Properties.Add(new RecordProperty("BEARBEITUNGKZ","char",2,"W$KENNUNG",false,true,false));
			return table;
		}
		/// <summary>
		/// Wraps the VW_PARTEIOBJEKT schema for a given database. The DsTable is passed through
		/// TableFactoryLegacy.ConvertTable together with dbVersion, and the result becomes the
		/// SqlGenerator. The key "VwParteiobjekt" is the same string used by the other
		/// VwParteiobjekt builders in this file.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjekt(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return new MeldaVex.DBConnection.TableDescription("VwParteiobjekt") {
				SqlGenerator=QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwParteiobjekt()),
				AutoGenerateChangeSql = true};
		}
		/// <summary>
		/// Uses the same key and the same AutoGenerateChangeSql setting as the DbInfo overload. The
		/// difference is that the DsTable goes in unconverted, directly as SqlGenerator, so no
		/// database-specific conversion takes place.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjekt()
		{
			return new MeldaVex.DBConnection.TableDescription("VwParteiobjekt") {
				SqlGenerator=GetDsTableVwParteiobjekt(),
				AutoGenerateChangeSql = true};
		}
		/// <summary>
		/// Here ConvertTable receives a whole TableDescription rather than a DsTable, and its
		/// result is returned as a TableDescription. The input is the unconverted description from
		/// the parameterless GetTableVwParteiobjekt, not the hand-written
		/// GetTableVwParteiobjektFix().
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjektFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableVwParteiobjekt());
		}
		/// <summary>
		/// Unlike the other builders in this file, this one supplies SELECT, INSERT, UPDATE and
		/// DELETE text and the parameter list by hand, and sets no SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjektFix()
		{
			// The five parameters match the five placeholders in the INSERT and UPDATE text and
			// the five columns of GetDsTableVwParteiobjekt, in the same order. @Objekt and @Kunde
			// are String with size 10, matching varchar 10, and @Kennung is String with size 1,
			// matching char 1. The two integer columns map to Int32 without a size. "Parameters =
			// { ... }" calls Add on the collection the TableDescription already holds instead of
			// assigning a new one. ParameterCreated is set to true alongside the list.
			return new TableDescription("VwParteiobjekt") {
					SqlSelect = @"SELECT  * 
							FROM VW_PARTEIOBJEKT",
					SqlInsert = @"INSERT INTO VW_PARTEIOBJEKT (
							OBJEKT, KUNDE, PARTEIID, KENNUNG, PERSONID)
							VALUES (
							@Objekt, @Kunde, @Parteiid, @Kennung, @Personid)",
					SqlUpdate = @"UPDATE VW_PARTEIOBJEKT SET
							OBJEKT=@Objekt, KUNDE=@Kunde, PARTEIID=@Parteiid, KENNUNG=@Kennung, PERSONID=@Personid
							WHERE ",
					SqlDelete = @"DELETE FROM VW_PARTEIOBJEKT WHERE ",
					AutoGenerateChangeSql = true, 
					Parameters =
						{
							new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
							new SqlParameterData("@Kunde", System.Data.DbType.String, 10),
							new SqlParameterData("@Parteiid", System.Data.DbType.Int32),
							new SqlParameterData("@Kennung", System.Data.DbType.String, 1),
							new SqlParameterData("@Personid", System.Data.DbType.Int32)
						},
					ParameterCreated=true
				};
		}
		/// <summary>
		/// All five columns have an empty tag string and the flag pattern false, true, false. The
		/// same names in the same order appear in the hand-written INSERT and UPDATE of
		/// GetTableVwParteiobjektFix(), so a column change here has a counterpart there.
		/// </summary>
		public static MeldaVex.DBConnection.DsTable GetDsTableVwParteiobjekt()
		{
			DsTable table = new DsTable("VW_PARTEIOBJEKT");
			table.Properties.Add(new RecordProperty("OBJEKT","varchar",10,"",false,true,false));
			table.Properties.Add(new RecordProperty("KUNDE","varchar",10,"",false,true,false));
			table.Properties.Add(new RecordProperty("PARTEIID","integer",4,"",false,true,false));
			table.Properties.Add(new RecordProperty("KENNUNG","char",1,"",false,true,false));
			table.Properties.Add(new RecordProperty("PERSONID","integer",4,"",false,true,false));
			return table;
		}
		/// <summary>
		/// Follows the same pattern as GetTableVwParteiobjekt(DbInfo) but for the key
		/// "VwParteiobjektjahr". GetDsTableVwParteiobjektjahr is converted with dbVersion before it
		/// becomes the SqlGenerator.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjektjahr(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return new MeldaVex.DBConnection.TableDescription("VwParteiobjektjahr") {
				SqlGenerator=QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwParteiobjektjahr()),
				AutoGenerateChangeSql = true};
		}
		/// <summary>
		/// Gives the unconverted DsTable for VwParteiobjektjahr directly as SqlGenerator, with
		/// AutoGenerateChangeSql on. GetTableVwParteiobjektjahrFix(DbInfo) builds on this overload.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjektjahr()
		{
			return new MeldaVex.DBConnection.TableDescription("VwParteiobjektjahr") {
				SqlGenerator=GetDsTableVwParteiobjektjahr(),
				AutoGenerateChangeSql = true};
		}
		/// <summary>
		/// Converts the finished description from the parameterless GetTableVwParteiobjektjahr with
		/// dbVersion. The DbInfo overload above instead converts only the DsTable and wraps the
		/// result itself.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableVwParteiobjektjahrFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return QuaneNo.Base.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableVwParteiobjektjahr());
		}
	}
}
