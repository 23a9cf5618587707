using System;
using System.Data;

using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;


namespace QuaneNo.Base
{
	public partial class TableFactory  
	{
#if PERSONENDATEN_DUPLICATE // built once: the fuller copy in TableFactory.Ole-Personendaten.cs, where ID is the key
		public static MeldaVex.DBConnection.DsTable GetDsTablePersonendaten()
		{
			// No column in this layout has the fifth flag set, unlike the other tables in this
			// file. Also, unlike them, this layout has no TableDescription or fixed-SQL
			// counterpart here.
			var DsTablePersonendatenInst = new MeldaVex.DBConnection.DsTable("PERSONENDATEN");
			
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TITELNAME", "varchar", 254, "", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("NAME1", "varchar", 40, "W$NAME", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ADRESSEID", "integer", 4, "W$ID", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("HAUSNR", "varchar", 254, "", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ANSCHRIFT", "varchar", 254, "", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ORTID", "integer", 4, "W$ID", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ORT", "varchar", 40, "W$NAME", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("VORWAHL", "varchar", 20, "W$TEXT20", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ORTKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("STRASSENKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null));
			DsTablePersonendatenInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("GEMEINDENR", "integer", 4, "", false, true, false, null));

			return DsTablePersonendatenInst;
		}
#endif
		
		/// <summary>
		/// Each table offers four entry points: a version-converted generator, a raw generator, a
		/// version-converted Fix, and a Fix with fixed SQL. All of them set AutoGenerateChangeSql
		/// to true.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTablePersonhistory(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Personhistory");
			// This path passes the raw DsTable through TableFactoryLegacy.ConvertTable for the
			// given database version. The parameterless overload uses the DsTable unconverted.
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePersonhistory()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePersonhistory()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Personhistory");
			// This is an explicit cast, so it throws InvalidCastException at run time if the
			// DsTable does not implement ISqlGenerator. It is not checked at compile time.
			retVal.SqlGenerator = GetDsTablePersonhistory();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		/// <summary>
		/// This converts the generator-based description from GetTablePersonhistory(), not the
		/// hand-written SQL of the parameterless GetTablePersonhistoryFix. The two Fix overloads
		/// can therefore produce different statements.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTablePersonhistoryFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTablePersonhistory());
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePersonhistoryFix()
		{
			var retval = new MeldaVex.DBConnection.TableDescription("Personhistory");
			retval.SqlSelect = @"SELECT  * 
							FROM PERSONHISTORY";
			retval.SqlInsert = @"INSERT INTO PERSONHISTORY (
							ID, DATUM, PERSON)
							VALUES (
							@Id, @Datum, @Person)";
			// ID and DATUM are both set and matched from the same parameters, so an update only
			// ever changes PERSON.
			retval.SqlUpdate = @"UPDATE PERSONHISTORY SET
							ID=@Id, DATUM=@Datum, PERSON=@Person
							WHERE ID=@Id AND DATUM=@Datum";
			// The key is ID plus DATUM, matching the two key-flagged columns in
			// GetDsTablePersonhistory. Deleting by ID alone is not possible with this statement;
			// it removes exactly one timestamped entry.
			retval.SqlDelete = "DELETE FROM PERSONHISTORY WHERE ID=@Id AND DATUM=@Datum";
			retval.AutoGenerateChangeSql = true;
			// Parameter types mirror the column types in GetDsTablePersonhistory: integer maps to
			// Int32 and timestamp maps to DateTime.
			retval.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
			retval.Parameters.Add(new SqlParameterData("@Person", DbType.Int32));
			// This is set only after all parameters are added, marking the list as complete.
			retval.ParameterCreated = true;
			return retval;
		}

		public static MeldaVex.DBConnection.DsTable GetDsTablePersonhistory()
		{
			var DsTablePersonhistoryInst = new MeldaVex.DBConnection.DsTable("PERSONHISTORY");
			
			// The fifth argument is true exactly for the columns the Fix statements use in their
			// WHERE clauses. Keep the two in step when adding or removing key columns.
			DsTablePersonhistoryInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			// DATUM is part of the key, so one ID can hold many history rows, one per distinct
			// timestamp. Two inserts with the same ID and the same DATUM value would collide.
			DsTablePersonhistoryInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", true, false, false, null));
			DsTablePersonhistoryInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false, null));

			return DsTablePersonhistoryInst;
		}
		
		public static MeldaVex.DBConnection.TableDescription GetTablePlanleistung(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Planleistung");
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePlanleistung()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePlanleistung()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Planleistung");
			retVal.SqlGenerator = GetDsTablePlanleistung();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePlanleistungFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTablePlanleistung());
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePlanleistungFix()
		{
			// Parameters follow the column order of GetDsTablePlanleistung. The string sizes copy
			// the varchar/char lengths, for example 10 for OBJEKT and 20 for TARIFPLAN.
			var retval = new MeldaVex.DBConnection.TableDescription("Planleistung");
			retval.SqlSelect = @"SELECT  * 
							FROM PLANLEISTUNG";
			retval.SqlInsert = @"INSERT INTO PLANLEISTUNG (
							ID, OBJEKT, RAUCHFANG, FEUERSTAETTE, TARIFPLAN, KUNDE, AKTIVIERT, JAHRESMODUS, JAHRNEXT, KEHRUNGPLAN, PARTEIID, LFDNR, ERSCHWERNIS, BRENNSTOFF, TEXT, STK, GM, PAUSCHALE, ZUSCHLAG, GEBZUSCHLAG, BEZEICHNUNG, GELOESCHT, RECHNUNGSTEXT, EXTRA, LASTCHANGEID, LETZTEKEHRUNG, KURZTEXT, TEXTFELD1, TEXTFELD2, TEXTFELD3, GRUPPE, ANMERKUNG, VERBERGEN)
							VALUES (
							@Id, @Objekt, @Rauchfang, @Feuerstaette, @Tarifplan, @Kunde, @Aktiviert, @Jahresmodus, @Jahrnext, @Kehrungplan, @Parteiid, @Lfdnr, @Erschwernis, @Brennstoff, @Text, @Stk, @Gm, @Pauschale, @Zuschlag, @Gebzuschlag, @Bezeichnung, @Geloescht, @Rechnungstext, @Extra, @Lastchangeid, @Letztekehrung, @Kurztext, @Textfeld1, @Textfeld2, @Textfeld3, @Gruppe, @Anmerkung, @Verbergen)";
			// SET also assigns ID, but WHERE matches on the same @Id, so the key stays unchanged
			// by an update.
			retval.SqlUpdate = @"UPDATE PLANLEISTUNG SET
							ID=@Id, OBJEKT=@Objekt, RAUCHFANG=@Rauchfang, FEUERSTAETTE=@Feuerstaette, TARIFPLAN=@Tarifplan, KUNDE=@Kunde, AKTIVIERT=@Aktiviert, JAHRESMODUS=@Jahresmodus, JAHRNEXT=@Jahrnext, KEHRUNGPLAN=@Kehrungplan, PARTEIID=@Parteiid, LFDNR=@Lfdnr, ERSCHWERNIS=@Erschwernis, BRENNSTOFF=@Brennstoff, TEXT=@Text, STK=@Stk, GM=@Gm, PAUSCHALE=@Pauschale, ZUSCHLAG=@Zuschlag, GEBZUSCHLAG=@Gebzuschlag, BEZEICHNUNG=@Bezeichnung, GELOESCHT=@Geloescht, RECHNUNGSTEXT=@Rechnungstext, EXTRA=@Extra, LASTCHANGEID=@Lastchangeid, LETZTEKEHRUNG=@Letztekehrung, KURZTEXT=@Kurztext, TEXTFELD1=@Textfeld1, TEXTFELD2=@Textfeld2, TEXTFELD3=@Textfeld3, GRUPPE=@Gruppe, ANMERKUNG=@Anmerkung, VERBERGEN=@Verbergen
							WHERE ID=@Id";
			retval.SqlDelete = "DELETE FROM PLANLEISTUNG WHERE ID=@Id";
			retval.AutoGenerateChangeSql = true;
			retval.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Rauchfang", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Feuerstaette", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Tarifplan", DbType.String, 20));
			retval.Parameters.Add(new SqlParameterData("@Kunde", DbType.String, 10));
			// AKTIVIERT, GELOESCHT, EXTRA and VERBERGEN are char(1) flags, so each is bound as a
			// one-character string rather than a boolean.
			retval.Parameters.Add(new SqlParameterData("@Aktiviert", DbType.String, 1));
			retval.Parameters.Add(new SqlParameterData("@Jahresmodus", DbType.Int16));
			retval.Parameters.Add(new SqlParameterData("@Jahrnext", DbType.Int16));
			retval.Parameters.Add(new SqlParameterData("@Kehrungplan", DbType.String, 12));
			retval.Parameters.Add(new SqlParameterData("@Parteiid", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Lfdnr", DbType.Int16));
			retval.Parameters.Add(new SqlParameterData("@Erschwernis", DbType.String, 2));
			retval.Parameters.Add(new SqlParameterData("@Brennstoff", DbType.String, 2));
			retval.Parameters.Add(new SqlParameterData("@Text", DbType.String, 255));
			// The numeric(4) columns STK, GM, ZUSCHLAG and GEBZUSCHLAG are bound as Single.
			// PAUSCHALE, a decimal(8) column, is bound as Double.
			retval.Parameters.Add(new SqlParameterData("@Stk", DbType.Single));
			retval.Parameters.Add(new SqlParameterData("@Gm", DbType.Single));
			retval.Parameters.Add(new SqlParameterData("@Pauschale", DbType.Double));
			retval.Parameters.Add(new SqlParameterData("@Zuschlag", DbType.Single));
			retval.Parameters.Add(new SqlParameterData("@Gebzuschlag", DbType.Single));
			retval.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 80));
			retval.Parameters.Add(new SqlParameterData("@Sortfang", DbType.String, 0));
			retval.Parameters.Add(new SqlParameterData("@Sortfeuer", DbType.String, 0));
			retval.Parameters.Add(new SqlParameterData("@Geloescht", DbType.String, 1));
			retval.Parameters.Add(new SqlParameterData("@Rechnungstext", DbType.String, 255));
			retval.Parameters.Add(new SqlParameterData("@Extra", DbType.String, 1));
			retval.Parameters.Add(new SqlParameterData("@Lastchangeid", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Letztekehrung", DbType.DateTime));
			retval.Parameters.Add(new SqlParameterData("@Kurztext", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Textfeld1", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Textfeld2", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Textfeld3", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Gruppe", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Anmerkung", DbType.String));
			retval.Parameters.Add(new SqlParameterData("@Verbergen", DbType.String, 1));
			retval.ParameterCreated = true;
			return retval;
		}

		public static MeldaVex.DBConnection.DsTable GetDsTablePlanleistung()
		{
			var DsTablePlanleistungInst = new MeldaVex.DBConnection.DsTable("PLANLEISTUNG");
			
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("RAUCHFANG", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("FEUERSTAETTE", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TARIFPLAN", "varchar", 20, "W$TARNR_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("JAHRESMODUS", "smallint", 2, "W$JAHRESMODUS", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("JAHRNEXT", "smallint", 2, "W$JAHR", false, false, false, null));
			// KEHRUNGPLAN is a fixed char(12), not a varchar. Shorter values are padded by the
			// database to 12 characters.
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("KEHRUNGPLAN", "char", 12, "W$KEHRSCHEMA", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("LFDNR", "smallint", 2, "W$LFDNR", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ERSCHWERNIS", "varchar", 2, "", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("BRENNSTOFF", "varchar", 2, "", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("STK", "numeric", 4, "W$STK", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("GM", "numeric", 4, "W$STK", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("PAUSCHALE", "decimal", 8, "W$CURRENCY_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("GEBZUSCHLAG", "numeric", 4, "W$PROZENT_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("BEZEICHNUNG", "varchar", 80, "W$TEXT80", false, true, false, null));
			// SORTFANG and SORTFEUER are the only columns here with the seventh flag set and a
			// size of 0. They appear in neither the INSERT nor the UPDATE column lists of
			// GetTablePlanleistungFix, although parameters of the same names are registered there.
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("SORTFANG", "char", 0, "", false, true, true, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("SORTFEUER", "char", 0, "", false, true, true, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("GELOESCHT", "char", 1, "W$BOOL_F", false, false, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("RECHNUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("EXTRA", "char", 1, "W$BOOLX", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "W$DATUM", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("KURZTEXT", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEXTFELD1", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEXTFELD2", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("TEXTFELD3", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("GRUPPE", "varchar", 10, "W$SHORTNAME_N", false, true, false, null));
			// The size 2147483647 is int.MaxValue, so this text blob has no practical length
			// limit. Its parameter @Anmerkung is therefore registered without a size.
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ANMERKUNG", "blob sub_type 1", 2147483647, "", false, true, false, null));
			DsTablePlanleistungInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("VERBERGEN", "char", 1, "W$BOOLX", false, true, false, null));

			return DsTablePlanleistungInst;
		}
		
		public static MeldaVex.DBConnection.TableDescription GetTablePool(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Pool");
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePool()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePool()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Pool");
			retVal.SqlGenerator = GetDsTablePool();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePoolFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTablePool());
		}
		/// <summary>
		/// POOL is keyed by ID alone. Its members live in POOLOBJEKT and are addressed there by
		/// POOLID plus OBJEKT.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTablePoolFix()
		{
			var retval = new MeldaVex.DBConnection.TableDescription("Pool");
			retval.SqlSelect = @"SELECT  * 
							FROM POOL";
			retval.SqlInsert = @"INSERT INTO POOL (
							ID, BEZEICHNUNG, DATUM, ORDERSTRING, JAHR, MOBILE)
							VALUES (
							@Id, @Bezeichnung, @Datum, @Orderstring, @Jahr, @Mobile)";
			retval.SqlUpdate = @"UPDATE POOL SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, DATUM=@Datum, ORDERSTRING=@Orderstring, JAHR=@Jahr, MOBILE=@Mobile
							WHERE ID=@Id";
			retval.SqlDelete = "DELETE FROM POOL WHERE ID=@Id";
			retval.AutoGenerateChangeSql = true;
			retval.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 40));
			retval.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
			retval.Parameters.Add(new SqlParameterData("@Orderstring", DbType.String, 255));
			retval.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
			retval.Parameters.Add(new SqlParameterData("@Mobile", DbType.String, 1));
			retval.ParameterCreated = true;
			return retval;
		}

		public static MeldaVex.DBConnection.DsTable GetDsTablePool()
		{
			var DsTablePoolInst = new MeldaVex.DBConnection.DsTable("POOL");
			
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("BEZEICHNUNG", "varchar", 40, "W$NAME", false, false, false, null));
			// DATUM here is an ordinary non-key column, unlike in PERSONHISTORY where the same
			// domain W$DATUM_NOW is part of the key.
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ORDERSTRING", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("JAHR", "smallint", 2, "W$JAHR_N", false, true, false, null));
			DsTablePoolInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("MOBILE", "char", 1, "W$BOOLX", false, true, false, null));

			return DsTablePoolInst;
		}
		
		public static MeldaVex.DBConnection.TableDescription GetTablePoolobjekt(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Poolobjekt");
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePoolobjekt()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePoolobjekt()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Poolobjekt");
			retVal.SqlGenerator = GetDsTablePoolobjekt();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePoolobjektFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTablePoolobjekt());
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePoolobjektFix()
		{
			var retval = new MeldaVex.DBConnection.TableDescription("Poolobjekt");
			retval.SqlSelect = @"SELECT  * 
							FROM POOLOBJEKT";
			retval.SqlInsert = @"INSERT INTO POOLOBJEKT (
							POOLID, OBJEKT, ID, SORTNR)
							VALUES (
							@Poolid, @Objekt, @Id, @Sortnr)";
			// SET writes POOLID and OBJEKT from the same parameters the WHERE clause matches on,
			// so an update never moves a row to another pool or object. Changing membership means
			// deleting and inserting.
			retval.SqlUpdate = @"UPDATE POOLOBJEKT SET
							POOLID=@Poolid, OBJEKT=@Objekt, ID=@Id, SORTNR=@Sortnr
							WHERE POOLID=@Poolid AND OBJEKT=@Objekt";
			// The key is the pair POOLID plus OBJEKT, matching the two columns flagged true in
			// GetDsTablePoolobjekt. ID is not part of it, so the same ID value can occur for
			// several rows.
			retval.SqlDelete = "DELETE FROM POOLOBJEKT WHERE POOLID=@Poolid AND OBJEKT=@Objekt";
			retval.AutoGenerateChangeSql = true;
			retval.Parameters.Add(new SqlParameterData("@Poolid", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
			retval.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			retval.Parameters.Add(new SqlParameterData("@Sortnr", DbType.Int16));
			retval.ParameterCreated = true;
			return retval;
		}

		public static MeldaVex.DBConnection.DsTable GetDsTablePoolobjekt()
		{
			var DsTablePoolobjektInst = new MeldaVex.DBConnection.DsTable("POOLOBJEKT");
			
			DsTablePoolobjektInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("POOLID", "integer", 4, "W$ID", true, false, false, null));
			DsTablePoolobjektInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", true, false, false, null));
			// ID uses the domain W$LOGID here instead of W$ID, and it is not flagged as a key
			// column.
			DsTablePoolobjektInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$LOGID", false, false, false, null));
			DsTablePoolobjektInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));

			return DsTablePoolobjektInst;
		}
		
		public static MeldaVex.DBConnection.TableDescription GetTablePreisklasse(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Preisklasse");
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTablePreisklasse()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePreisklasse()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Preisklasse");
			retVal.SqlGenerator = GetDsTablePreisklasse();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePreisklasseFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTablePreisklasse());
		}
		public static MeldaVex.DBConnection.TableDescription GetTablePreisklasseFix()
		{
			var retval = new MeldaVex.DBConnection.TableDescription("Preisklasse");
			retval.SqlSelect = @"SELECT  * 
							FROM PREISKLASSE";
			retval.SqlInsert = @"INSERT INTO PREISKLASSE (
							ID, NAME, MINDESTBETRAGMONAT, MINDESTBETRAGJAHR)
							VALUES (
							@Id, @Name, @Mindestbetragmonat, @Mindestbetragjahr)";
			retval.SqlUpdate = @"UPDATE PREISKLASSE SET
							ID=@Id, NAME=@Name, MINDESTBETRAGMONAT=@Mindestbetragmonat, MINDESTBETRAGJAHR=@Mindestbetragjahr
							WHERE ID=@Id";
			retval.SqlDelete = "DELETE FROM PREISKLASSE WHERE ID=@Id";
			retval.AutoGenerateChangeSql = true;
			// PREISKLASSE.ID is a smallint, so unlike the other tables it binds as Int16 and is
			// limited to -32768..32767.
			retval.Parameters.Add(new SqlParameterData("@Id", DbType.Int16));
			retval.Parameters.Add(new SqlParameterData("@Name", DbType.String, 20));
			// The decimal(8) amount columns are bound as Double, the same mapping used for
			// PAUSCHALE.
			retval.Parameters.Add(new SqlParameterData("@Mindestbetragmonat", DbType.Double));
			retval.Parameters.Add(new SqlParameterData("@Mindestbetragjahr", DbType.Double));
			retval.ParameterCreated = true;
			return retval;
		}

		public static MeldaVex.DBConnection.DsTable GetDsTablePreisklasse()
		{
			var DsTablePreisklasseInst = new MeldaVex.DBConnection.DsTable("PREISKLASSE");
			
			// The domain W$SHORTID goes with the smallint key here, while the integer keys
			// elsewhere in this file use W$ID.
			DsTablePreisklasseInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("ID", "smallint", 2, "W$SHORTID", true, false, false, null));
			DsTablePreisklasseInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("NAME", "varchar", 20, "W$BEZEICHNUNG", false, false, false, null));
			DsTablePreisklasseInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("MINDESTBETRAGMONAT", "decimal", 8, "W$CURRENCY", false, false, false, null));
			DsTablePreisklasseInst.Properties.Add(new MeldaVex.DBConnection.RecordProperty("MINDESTBETRAGJAHR", "decimal", 8, "W$CURRENCY", false, false, false, null));

			return DsTablePreisklasseInst;
		}
		
		public static MeldaVex.DBConnection.TableDescription GetTableRabattgruppe(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Rabattgruppe");
			retVal.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableRabattgruppe()); 
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		public static MeldaVex.DBConnection.TableDescription GetTableRabattgruppe()
		{
			var retVal = new MeldaVex.DBConnection.TableDescription("Rabattgruppe");
			retVal.SqlGenerator = GetDsTableRabattgruppe();
			retVal.AutoGenerateChangeSql = true;
			return retVal;
		}
		/// <summary>
		/// Only the version-specific Fix overload exists for Rabattgruppe in this file. There is no
		/// parameterless GetTableRabattgruppeFix with hand-written SQL.
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableRabattgruppeFix(MeldaVex.DBConnection.DbInfo dbVersion)
		{
			return TableFactoryLegacy.ConvertTable(dbVersion, GetTableRabattgruppe());
		}
	}
}
