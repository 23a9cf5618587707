/*
 * Builds column lists and SQL descriptions for several database tables as static members of the
 * partial TableFactory class. A table's DsTable builder lists its columns as RecordProperty
 * entries: name, SQL type, size, a W$ tag string and three flags. Around that, up to four
 * TableDescription factories wrap it. The parameterless GetTable method uses the DsTable unchanged
 * as SqlGenerator. The DbInfo overloads run either the DsTable or that description through
 * TablesEnhanced.TableFactoryLegacy.ConvertTable. The parameterless Fix variants carry handwritten
 * SQL and parameter lists instead. Every method builds new objects on each call, so callers never
 * share an instance.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	// ####################################################################################################
	/// <summary>
	/// DBRecord tableFactoryGetTablesMitarbeiter
	/// </summary>

	public partial class TableFactory
	{


			/// <summary>
			/// Sammlung aller Properties eines DsTable
			/// </summary>
			public static MeldaVex.DBConnection.DsTable GetDsTableMitarbeiter()
			{
	// The 16 MITARBEITER columns: the size argument follows the SQL type (integer 4, smallint 2,
	// timestamp 8, decimal 8, char 1). Here the first flag is set only on BEZEICHNUNG, while the
	// other DsTable builders in this file set it on ID. The third flag is false for every property
	// in this file.
	return new MeldaVex.DBConnection.DsTable("MITARBEITER")
	{
		Properties = 
		{
			new MeldaVex.DBConnection.RecordProperty("BEZEICHNUNG", "char", 1, "W$GESELLE", true, false, false)
			, new MeldaVex.DBConnection.RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("GEBDATUM", "timestamp", 8, "W$DATUM", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("SOZNR", "smallint", 2, "W$SOZNR", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("EINSTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("ANSTELLUNGSTYP", "integer", 4, "W$FIXWERT_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("WOCHENSTUNDEN", "smallint", 2, "W$WOCHENST", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("GEHALT", "decimal", 8, "W$CURRENCY_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("PRUEFER", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("ERLOESKONTO", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("KASSAKONTO", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("AKTIV", "char", 1, "W$BOOL_T", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("PERSONHISTORYID", "integer", 4, "W$ID", false, false, false)
		}
	}	
	// Properties has no new in front of its braces, so C# treats it as a collection initializer.
	// Each RecordProperty is passed to Add on the collection the DsTable already holds, in the
	// order listed. DsTable must therefore create that collection itself.
	;
			}

				/// <summary>
		/// Parameterized Table Mobilechanges of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMobilechanges(DbInfo dbVersion)
		{
			// The DsTable is first passed through ConvertTable with the caller's DbInfo, and the
			// converted result becomes the SqlGenerator. The description itself is built only
			// after that conversion. GetTableMobilechangesFix(DbInfo) instead converts the
			// finished description.
			return new MeldaVex.DBConnection.TableDescription("Mobilechanges")	
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetDsTableMobilechanges() )																																											
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Mobilechanges
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMobilechanges()
		{
			// Same description without a DbInfo: the freshly built DsTable is the SqlGenerator as
			// is, so nothing from ConvertTable is applied.
			return new MeldaVex.DBConnection.TableDescription("Mobilechanges")	
			{
				SqlGenerator = GetDsTableMobilechanges()
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Mobilechanges of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMobilechangesFix(DbInfo dbVersion)
		{
			// This starts from GetTableMobilechanges(), not from the handwritten
			// GetTableMobilechangesFix(). It then hands the whole TableDescription to the
			// ConvertTable overload that takes and returns a TableDescription. Conversion here
			// happens one level higher than in GetTableMobilechanges(DbInfo).
			return TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetTableMobilechanges() );																																												
	}

		/// <summary>
		/// Parameterized Table Mobilechanges for 40020
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMobilechangesFix()
		{
	// The handwritten statements list the nine columns in the same order as
	// GetDsTableMobilechanges, and the Parameters follow that order too. UPDATE assigns ID=@Id and
	// filters WHERE ID=@Id, so the key is written back with its own value. DELETE needs only @Id.
	// Types follow the DsTable: integer to Int32, smallint to Int16, timestamp to DateTime,
	// varchar(10) to String 10, varchar(2048) to String 2048, and char(1) to String 1. Nothing
	// derives one side from the other, so a column change must be made here by hand as well.
	return new MeldaVex.DBConnection.TableDescription("Mobilechanges")	
	{
				SqlSelect = 
	@"SELECT  * 
							FROM MOBILECHANGES"
	, SqlInsert = 
	@"INSERT INTO MOBILECHANGES (
							ID, REFERENZID, OBJEKT, TABID, DATUM, STATE, MSG, IDRANGE, QUITTIERT)
							VALUES (
							@Id, @Referenzid, @Objekt, @Tabid, @Datum, @State, @Msg, @Idrange, @Quittiert)"
	, SqlUpdate = 
	@"UPDATE MOBILECHANGES SET
							ID=@Id, REFERENZID=@Referenzid, OBJEKT=@Objekt, TABID=@Tabid, DATUM=@Datum, STATE=@State, MSG=@Msg, IDRANGE=@Idrange, QUITTIERT=@Quittiert
							WHERE ID=@Id"
	,SqlDelete = @"DELETE FROM MOBILECHANGES WHERE ID=@Id"
		, AutoGenerateChangeSql = true
		, Parameters = 
		{					
				new MeldaVex.DBConnection.SqlParameterData("@Id", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Referenzid", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Objekt", DbType.String, 10)
				, new MeldaVex.DBConnection.SqlParameterData("@Tabid", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Datum", DbType.DateTime)
				, new MeldaVex.DBConnection.SqlParameterData("@State", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Msg", DbType.String, 2048)
				, new MeldaVex.DBConnection.SqlParameterData("@Idrange", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Quittiert", DbType.String, 1)
					}
		, ParameterCreated = true
		};
			}

			/// <summary>
			/// Sammlung aller Properties eines DsTable
			/// </summary>
			public static MeldaVex.DBConnection.DsTable GetDsTableMobilechanges()
			{
	// The nine MOBILECHANGES columns, with the first flag set on ID. MSG has an empty tag string.
	// QUITTIERT uses W$BOOL_F here, while NOTIZ.QUITTIERT uses W$BOOL_T, so tags are chosen per
	// table and not per column name.
	return new MeldaVex.DBConnection.DsTable("MOBILECHANGES")
	{
		Properties = 
		{
			new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false)
			, new MeldaVex.DBConnection.RecordProperty("REFERENZID", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("TABID", "smallint", 2, "W$SHORTNUM", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("STATE", "smallint", 2, "W$SHORTNUM", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("MSG", "varchar", 2048, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("IDRANGE", "smallint", 2, "W$SHORTNUM", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("QUITTIERT", "char", 1, "W$BOOL_F", false, false, false)
		}
	}	
	;
			}

				/// <summary>
		/// Parameterized Table Musterrechnung of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMusterrechnung(DbInfo dbVersion)
		{
			// The fresh MUSTERRECHNUNG DsTable is converted for the given DbInfo before it becomes
			// SqlGenerator.
			return new MeldaVex.DBConnection.TableDescription("Musterrechnung")	
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetDsTableMusterrechnung() )									
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Musterrechnung
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMusterrechnung()
		{
			// The unconverted MUSTERRECHNUNG DsTable is used directly as SqlGenerator.
			return new MeldaVex.DBConnection.TableDescription("Musterrechnung")	
			{
				SqlGenerator = GetDsTableMusterrechnung()
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Musterrechnung of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMusterrechnungFix(DbInfo dbVersion)
		{
			// This wraps GetTableMusterrechnung(), not the handwritten Fix, and converts the
			// assembled description as a whole for dbVersion.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetTableMusterrechnung() );									
	}

		/// <summary>
		/// Parameterized Table Musterrechnung for 40020
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMusterrechnungFix()
		{
	// The eight columns in INSERT, UPDATE and Parameters follow the DsTable order. The three blob
	// sub_type 1 text columns (TEXT, FUSSTEXT, BEITEXT) become String parameters with no size.
	// SKONTO, numeric size 4, becomes Single. BEZEICHNUNG varchar(20) becomes String 20. As with
	// the other Fix methods, UPDATE rewrites ID with the value it filters on.
	return new MeldaVex.DBConnection.TableDescription("Musterrechnung")	
	{
				SqlSelect = 
	@"SELECT  * 
							FROM MUSTERRECHNUNG"
	, SqlInsert = 
	@"INSERT INTO MUSTERRECHNUNG (
							ID, BEZEICHNUNG, TEXT, FUSSTEXT, BEITEXT, SKONTO, ERTRAGSGRUPPE, LASTCHANGEID)
							VALUES (
							@Id, @Bezeichnung, @Text, @Fusstext, @Beitext, @Skonto, @Ertragsgruppe, @Lastchangeid)"
	, SqlUpdate = 
	@"UPDATE MUSTERRECHNUNG SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, FUSSTEXT=@Fusstext, BEITEXT=@Beitext, SKONTO=@Skonto, ERTRAGSGRUPPE=@Ertragsgruppe, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id"
	,SqlDelete = @"DELETE FROM MUSTERRECHNUNG WHERE ID=@Id"
		, AutoGenerateChangeSql = true
		, Parameters = 
		{					
				new MeldaVex.DBConnection.SqlParameterData("@Id", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Bezeichnung", DbType.String, 20)
				, new MeldaVex.DBConnection.SqlParameterData("@Text", DbType.String)
				, new MeldaVex.DBConnection.SqlParameterData("@Fusstext", DbType.String)
				, new MeldaVex.DBConnection.SqlParameterData("@Beitext", DbType.String)
				, new MeldaVex.DBConnection.SqlParameterData("@Skonto", DbType.Single)
				, new MeldaVex.DBConnection.SqlParameterData("@Ertragsgruppe", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Lastchangeid", DbType.Int32)
					}
		, ParameterCreated = true
		};
			}

			/// <summary>
			/// Sammlung aller Properties eines DsTable
			/// </summary>
			public static MeldaVex.DBConnection.DsTable GetDsTableMusterrechnung()
			{
	// The size 2147483647 on the blob sub_type 1 columns is Int32.MaxValue. These columns, and
	// SKONTO, carry an empty tag string. ERTRAGSGRUPPE is the only column in this file tagged
	// W$EINGABEREF_N.
	return new MeldaVex.DBConnection.DsTable("MUSTERRECHNUNG")
	{
		Properties = 
		{
			new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false)
			, new MeldaVex.DBConnection.RecordProperty("BEZEICHNUNG", "varchar", 20, "W$BEZEICHNUNG", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("FUSSTEXT", "blob sub_type 1", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("BEITEXT", "blob sub_type 1", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("SKONTO", "numeric", 4, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("ERTRAGSGRUPPE", "integer", 4, "W$EINGABEREF_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
		}
	}	
	;
			}

				/// <summary>
		/// Parameterized Table Muster_preis of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMuster_preis(DbInfo dbVersion)
		{
			// The MUSTER_PREIS DsTable is converted for the caller's DbInfo and stored as
			// SqlGenerator of a new description.
			return new MeldaVex.DBConnection.TableDescription("Muster_preis")	
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetDsTableMuster_preis() )																																																																						
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Muster_preis
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMuster_preis()
		{
			// This returns a description whose SqlGenerator is the raw MUSTER_PREIS DsTable, with
			// no ConvertTable step.
			return new MeldaVex.DBConnection.TableDescription("Muster_preis")	
			{
				SqlGenerator = GetDsTableMuster_preis()
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Muster_preis of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMuster_preisFix(DbInfo dbVersion)
		{
			// This converts the result of GetTableMuster_preis() as a TableDescription. The
			// handwritten GetTableMuster_preisFix() below plays no part in it.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetTableMuster_preis() );																																																																						
	}

		/// <summary>
		/// Parameterized Table Muster_preis for 40020
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableMuster_preisFix()
		{
	// All 22 columns appear in the same order in the INSERT column list, the VALUES list, the
	// UPDATE SET list and Parameters. Adding or moving a column means editing all four together
	// with GetDsTableMuster_preis. Numeric types map as follows: decimal size 8 becomes Double
	// (for example HLPREIS to @Hlpreis) and numeric size 4 becomes Single (for example ANZAHL to
	// @Anzahl). DETAILTEXT, a blob sub_type 1, becomes a String with no size. RECHNUNGSTEXT
	// varchar(255) becomes String 255.
	return new MeldaVex.DBConnection.TableDescription("Muster_preis")	
	{
				SqlSelect = 
	@"SELECT  * 
							FROM MUSTER_PREIS"
	, SqlInsert = 
	@"INSERT INTO MUSTER_PREIS (
							ID, MUSTERRECHNUNG, KONTONAME, TARIFTYP, ISBRUTTO, TARIF, TARIFBEZ, DETAILTEXT, HLPREIS, NLPREIS, MINDESTPREIS, ANZAHL, ZUSCHLAG, STK, GM, EINHEITHL, EINHEITNL, LFDNR, EKPREIS, EKNEBENPREIS, LASTCHANGEID, RECHNUNGSTEXT)
							VALUES (
							@Id, @Musterrechnung, @Kontoname, @Tariftyp, @Isbrutto, @Tarif, @Tarifbez, @Detailtext, @Hlpreis, @Nlpreis, @Mindestpreis, @Anzahl, @Zuschlag, @Stk, @Gm, @Einheithl, @Einheitnl, @Lfdnr, @Ekpreis, @Eknebenpreis, @Lastchangeid, @Rechnungstext)"
	, SqlUpdate = 
	@"UPDATE MUSTER_PREIS SET
							ID=@Id, MUSTERRECHNUNG=@Musterrechnung, KONTONAME=@Kontoname, TARIFTYP=@Tariftyp, ISBRUTTO=@Isbrutto, TARIF=@Tarif, TARIFBEZ=@Tarifbez, DETAILTEXT=@Detailtext, HLPREIS=@Hlpreis, NLPREIS=@Nlpreis, MINDESTPREIS=@Mindestpreis, ANZAHL=@Anzahl, ZUSCHLAG=@Zuschlag, STK=@Stk, GM=@Gm, EINHEITHL=@Einheithl, EINHEITNL=@Einheitnl, LFDNR=@Lfdnr, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, LASTCHANGEID=@Lastchangeid, RECHNUNGSTEXT=@Rechnungstext
							WHERE ID=@Id"
	,SqlDelete = @"DELETE FROM MUSTER_PREIS WHERE ID=@Id"
		, AutoGenerateChangeSql = true
		, Parameters = 
		{					
				new MeldaVex.DBConnection.SqlParameterData("@Id", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Musterrechnung", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Kontoname", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Tariftyp", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Isbrutto", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Tarif", DbType.String, 20)
				, new MeldaVex.DBConnection.SqlParameterData("@Tarifbez", DbType.String, 80)
				, new MeldaVex.DBConnection.SqlParameterData("@Detailtext", DbType.String)
				, new MeldaVex.DBConnection.SqlParameterData("@Hlpreis", DbType.Double)
				, new MeldaVex.DBConnection.SqlParameterData("@Nlpreis", DbType.Double)
				, new MeldaVex.DBConnection.SqlParameterData("@Mindestpreis", DbType.Double)
				, new MeldaVex.DBConnection.SqlParameterData("@Anzahl", DbType.Single)
				, new MeldaVex.DBConnection.SqlParameterData("@Zuschlag", DbType.Single)
				, new MeldaVex.DBConnection.SqlParameterData("@Stk", DbType.Single)
				, new MeldaVex.DBConnection.SqlParameterData("@Gm", DbType.Single)
				, new MeldaVex.DBConnection.SqlParameterData("@Einheithl", DbType.String, 10)
				, new MeldaVex.DBConnection.SqlParameterData("@Einheitnl", DbType.String, 10)
				, new MeldaVex.DBConnection.SqlParameterData("@Lfdnr", DbType.Int16)
				, new MeldaVex.DBConnection.SqlParameterData("@Ekpreis", DbType.Double)
				, new MeldaVex.DBConnection.SqlParameterData("@Eknebenpreis", DbType.Double)
				, new MeldaVex.DBConnection.SqlParameterData("@Lastchangeid", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Rechnungstext", DbType.String, 255)
					}
		, ParameterCreated = true
		};
			}

			/// <summary>
			/// Sammlung aller Properties eines DsTable
			/// </summary>
			public static MeldaVex.DBConnection.DsTable GetDsTableMuster_preis()
			{
	// The 22 MUSTER_PREIS columns, with the first flag on ID. MUSTERRECHNUNG and KONTONAME are
	// integers tagged W$ID, and the monetary columns are decimal size 8 tagged W$CURRENCY.
	// DETAILTEXT is the only column with an empty tag.
	return new MeldaVex.DBConnection.DsTable("MUSTER_PREIS")
	{
		Properties = 
		{
			new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false)
			, new MeldaVex.DBConnection.RecordProperty("MUSTERRECHNUNG", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("KONTONAME", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("TARIFTYP", "smallint", 2, "W$SHORTNUM", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("ISBRUTTO", "smallint", 2, "W$ISBRUTTO", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("TARIFBEZ", "varchar", 80, "W$TEXT80", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("DETAILTEXT", "blob sub_type 1", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("HLPREIS", "decimal", 8, "W$CURRENCY", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("NLPREIS", "decimal", 8, "W$CURRENCY", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("MINDESTPREIS", "decimal", 8, "W$CURRENCY", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("ANZAHL", "numeric", 4, "W$STK", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("ZUSCHLAG", "numeric", 4, "W$PROZENT", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("STK", "numeric", 4, "W$STK", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("GM", "numeric", 4, "W$STK", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("EINHEITHL", "varchar", 10, "W$EINHEIT", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("EINHEITNL", "varchar", 10, "W$EINHEIT", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("LFDNR", "smallint", 2, "W$LFDNR", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("EKPREIS", "decimal", 8, "W$CURRENCY", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("EKNEBENPREIS", "decimal", 8, "W$CURRENCY", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("RECHNUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false)
		}
	}	
	;
			}

				/// <summary>
		/// Parameterized Table Notiz of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableNotiz(DbInfo dbVersion)
		{
			// NOTIZ follows the same pattern: the DsTable is converted for dbVersion first, then
			// used as SqlGenerator.
			return new MeldaVex.DBConnection.TableDescription("Notiz")	
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetDsTableNotiz() )																																																														
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Notiz
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableNotiz()
		{
			// The unconverted NOTIZ DsTable serves as SqlGenerator.
			return new MeldaVex.DBConnection.TableDescription("Notiz")	
			{
				SqlGenerator = GetDsTableNotiz()
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Notiz of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableNotizFix(DbInfo dbVersion)
		{
			// This builds GetTableNotiz() and passes that whole description to ConvertTable for
			// dbVersion.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetTableNotiz() );																																																														
	}

		/// <summary>
		/// Parameterized Table Notiz for 40020
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableNotizFix()
		{
	// The 13 columns line up across INSERT, UPDATE and Parameters in DsTable order. BILD, a plain
	// blob, is the only Binary parameter, while INHALT, a blob sub_type 1, is an unsized String.
	// QUITTIERT and MOBILE, both char(1), become String 1, and ZUSTAENDIG varchar(255) becomes
	// String 255. ERSTELLDATUM and WARNDATUM are timestamps sent as DateTime.
	return new MeldaVex.DBConnection.TableDescription("Notiz")	
	{
				SqlSelect = 
	@"SELECT  * 
							FROM NOTIZ"
	, SqlInsert = 
	@"INSERT INTO NOTIZ (
							ID, DATENSATZ, INHALT, BILD, TABELLE, OBJEKT, ERSTELLDATUM, WARNDATUM, TYP, QUITTIERT, ZUSTAENDIG, LASTCHANGEID, MOBILE)
							VALUES (
							@Id, @Datensatz, @Inhalt, @Bild, @Tabelle, @Objekt, @Erstelldatum, @Warndatum, @Typ, @Quittiert, @Zustaendig, @Lastchangeid, @Mobile)"
	, SqlUpdate = 
	@"UPDATE NOTIZ SET
							ID=@Id, DATENSATZ=@Datensatz, INHALT=@Inhalt, BILD=@Bild, TABELLE=@Tabelle, OBJEKT=@Objekt, ERSTELLDATUM=@Erstelldatum, WARNDATUM=@Warndatum, TYP=@Typ, QUITTIERT=@Quittiert, ZUSTAENDIG=@Zustaendig, LASTCHANGEID=@Lastchangeid, MOBILE=@Mobile
							WHERE ID=@Id"
	,SqlDelete = @"DELETE FROM NOTIZ WHERE ID=@Id"
		, AutoGenerateChangeSql = true
		, Parameters = 
		{					
				new MeldaVex.DBConnection.SqlParameterData("@Id", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Datensatz", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Inhalt", DbType.String)
				, new MeldaVex.DBConnection.SqlParameterData("@Bild", DbType.Binary)
				, new MeldaVex.DBConnection.SqlParameterData("@Tabelle", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Objekt", DbType.String, 10)
				, new MeldaVex.DBConnection.SqlParameterData("@Erstelldatum", DbType.DateTime)
				, new MeldaVex.DBConnection.SqlParameterData("@Warndatum", DbType.DateTime)
				, new MeldaVex.DBConnection.SqlParameterData("@Typ", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Quittiert", DbType.String, 1)
				, new MeldaVex.DBConnection.SqlParameterData("@Zustaendig", DbType.String, 255)
				, new MeldaVex.DBConnection.SqlParameterData("@Lastchangeid", DbType.Int32)
				, new MeldaVex.DBConnection.SqlParameterData("@Mobile", DbType.String, 1)
					}
		, ParameterCreated = true
		};
			}

			/// <summary>
			/// Sammlung aller Properties eines DsTable
			/// </summary>
			public static MeldaVex.DBConnection.DsTable GetDsTableNotiz()
			{
	// The 13 NOTIZ columns, with the first flag on ID. TABELLE and TYP are integers tagged
	// W$FIXWERT. MOBILE uses its own W$BOOLX tag, distinct from the W$BOOL_T on QUITTIERT.
	return new MeldaVex.DBConnection.DsTable("NOTIZ")
	{
		Properties = 
		{
			new MeldaVex.DBConnection.RecordProperty("ID", "integer", 4, "W$ID", true, false, false)
			, new MeldaVex.DBConnection.RecordProperty("DATENSATZ", "integer", 4, "W$ID", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("INHALT", "blob sub_type 1", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("BILD", "blob", 2147483647, "", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("TABELLE", "integer", 4, "W$FIXWERT", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("ERSTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("WARNDATUM", "timestamp", 8, "W$DATUM", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("TYP", "integer", 4, "W$FIXWERT", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("QUITTIERT", "char", 1, "W$BOOL_T", false, false, false)
			, new MeldaVex.DBConnection.RecordProperty("ZUSTAENDIG", "varchar", 255, "W$EINGABE", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
			, new MeldaVex.DBConnection.RecordProperty("MOBILE", "char", 1, "W$BOOLX", false, true, false)
		}
	}	
	;
			}

				/// <summary>
		/// Parameterized Table Objekt of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableObjekt(DbInfo dbVersion)
		{
			// OBJEKT follows the same scheme: GetDsTableObjekt() is converted with the given
			// DbInfo and assigned as SqlGenerator.
			return new MeldaVex.DBConnection.TableDescription("Objekt")	
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetDsTableObjekt() )																																																																																						
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Objekt
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableObjekt()
		{
			// GetDsTableObjekt() is used as SqlGenerator without conversion.
			return new MeldaVex.DBConnection.TableDescription("Objekt")	
			{
				SqlGenerator = GetDsTableObjekt()
				, AutoGenerateChangeSql = true
				
		  } ;
		}
		/// <summary>
		/// Parameterized Table Objekt of Current DbInfo
		/// </summary>
		public static MeldaVex.DBConnection.TableDescription GetTableObjektFix(DbInfo dbVersion)
		{
			// This converts the complete description from GetTableObjekt() for dbVersion, in the
			// same way as the other Fix(DbInfo) methods.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable( dbVersion, GetTableObjekt() );																																																																																						
	}
	}
}
