/*
 * Describes the BUCHUNGSJOURNAL table, which repeats every BUCHUNG column except JAHR and
 * LASTCHANGEID. It adds six columns: SOLLNR, SOLLBEZ, SOLLART, HABENNR, HABENBEZ and HABENART.
 * GetDsTableBuchungsjournal feeds GetTableBuchungsjournal as the SQL generator, converted through
 * TableFactoryLegacy.ConvertTable when a DbInfo is given. GetTableBuchungsjournalFix carries
 * separate fixed SQL, and its DbInfo overload converts the generator-based description instead.
 */
#region

using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;
using System;
using System.Data;

#endregion

namespace QuaneNo.Base;

public partial class TableFactory
{
	#region Table Buchungsjournal

	
	/// <summary>
	/// Uses the same column list as the parameterless overload, but converts it for dbVersion
	/// before setting it as the SQL generator.
	/// </summary>
	public static TableDescription GetTableBuchungsjournal(DbInfo dbVersion)
	{
		return  new("Buchungsjournal")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBuchungsjournal()),
			AutoGenerateChangeSql = true
		};
	}
	
	public static TableDescription GetTableBuchungsjournal()
	{
		return 	new("Buchungsjournal")
		{
			SqlGenerator = GetDsTableBuchungsjournal(),
			AutoGenerateChangeSql = true
		};
	}
	

	
	/// <summary>
	/// Converts the result of GetTableBuchungsjournal, so the hand-written texts of the
	/// parameterless overload are not used by this one.
	/// </summary>
	public static TableDescription GetTableBuchungsjournalFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableBuchungsjournal());
	}
	
	public static TableDescription GetTableBuchungsjournalFix()
	{
		// INSERT names 24 of the 25 columns and leaves out BRUTTO, while Parameters still lists
		// @Brutto after @Ust. The SOLL and HABEN columns come in matching triples: a 10-character
		// number, an 80-character name and an Int16 type. Each size in these triples copies the
		// width in GetDsTableBuchungsjournal. BETRAG and UST are bound as DbType.Double, as in the
		// BUCHUNG description.
		return new("Buchungsjournal")
		{
			SqlSelect = """
							SELECT  * 
							FROM BUCHUNGSJOURNAL
						""",
			SqlInsert = """
							INSERT INTO BUCHUNGSJOURNAL (
							ID, DATUM, FIRMA, BETRAG, UST, ISTUST, BUCHUNGSART, BELEGNR, KUNDE, RECHNUNG, ADRBUCH, LIEFERANT, USTID, SOLLKTO, HABENKTO, SOLLNR, SOLLBEZ, SOLLART, HABENNR, HABENBEZ, HABENART, TEXT, BUCHUNGSTEXT, SOLLHABEN)
							VALUES (
							@Id, @Datum, @Firma, @Betrag, @Ust, @Istust, @Buchungsart, @Belegnr, @Kunde, @Rechnung, @Adrbuch, @Lieferant, @Ustid, @Sollkto, @Habenkto, @Sollnr, @Sollbez, @Sollart, @Habennr, @Habenbez, @Habenart, @Text, @Buchungstext, @Sollhaben)
						""",
			SqlUpdate = """
							UPDATE BUCHUNGSJOURNAL SET
							ID=@Id, DATUM=@Datum, FIRMA=@Firma, BETRAG=@Betrag, UST=@Ust, ISTUST=@Istust, BUCHUNGSART=@Buchungsart, BELEGNR=@Belegnr, KUNDE=@Kunde, RECHNUNG=@Rechnung, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, SOLLNR=@Sollnr, SOLLBEZ=@Sollbez, SOLLART=@Sollart, HABENNR=@Habennr, HABENBEZ=@Habenbez, HABENART=@Habenart, TEXT=@Text, BUCHUNGSTEXT=@Buchungstext, SOLLHABEN=@Sollhaben
							WHERE 
						""",
			SqlDelete = """
							DELETE FROM BUCHUNGSJOURNAL WHERE 
						""",
			Parameters =
			{
				new("@Id", DbType.Int32),
				new("@Datum", DbType.DateTime),
				new("@Firma", DbType.Int16),
				new("@Betrag", DbType.Double),
				new("@Ust", DbType.Double),
				new("@Brutto", DbType.Double),
				new("@Istust", DbType.String, 1),
				new("@Buchungsart", DbType.String, 2),
				new("@Belegnr", DbType.String, 15),
				new("@Kunde", DbType.String, 10),
				new("@Rechnung", DbType.Int32),
				new("@Adrbuch", DbType.Int32),
				new("@Lieferant", DbType.String, 40),
				new("@Ustid", DbType.Int32),
				new("@Sollkto", DbType.Int32),
				new("@Habenkto", DbType.Int32),
				new("@Sollnr", DbType.String, 10),
				new("@Sollbez", DbType.String, 80),
				new("@Sollart", DbType.Int16),
				new("@Habennr", DbType.String, 10),
				new("@Habenbez", DbType.String, 80),
				new("@Habenart", DbType.Int16),
				new("@Text", DbType.String, 40),
				new("@Buchungstext", DbType.String, 255),
				new("@Sollhaben", DbType.String, 1),
			},
			ParameterCreated = true,
			AutoGenerateChangeSql = true
			};
    }


	#endregion

	
	public static DsTable GetDsTableBuchungsjournal()
	{
		// Unlike BUCHUNG, no column passes true in the fifth, primary-key position, so ID here is
		// a plain W$ID column. BRUTTO alone carries a seventh argument of true, matching its
		// absence from the fixed INSERT. SOLLART and HABENART use W$KONTOART, and the number and
		// name columns use W$SHORTNAME and W$NAME80.
		return new("BUCHUNGSJOURNAL")
		{
			Properties =
			{
				new("ID", "integer", 4, "W$ID"),
				new("DATUM", "timestamp", 8, "W$DATUM_NOW"),
				new("FIRMA", "smallint", 2, "W$SHORTNUM"),
				new("BETRAG", "decimal", 8, "W$SUMME"),
				new("UST", "decimal", 8, "W$CURRENCY"),
				new("BRUTTO", "double precision", 8, "", false, true, true),
				new("ISTUST", "char", 1, "W$BOOL_F"),
				new("BUCHUNGSART", "varchar", 2, "W$BART", false, true),
				new("BELEGNR", "varchar", 15, "W$BELEGNR", false, true),
				new("KUNDE", "varchar", 10, "W$OBJNR_N", false, true),
				new("RECHNUNG", "integer", 4, "W$REFID", false, true),
				new("ADRBUCH", "integer", 4, "W$REFID", false, true),
				new("LIEFERANT", "varchar", 40, "W$TEXT40", false, true),
				new("USTID", "integer", 4, "W$REFID", false, true),
				new("SOLLKTO", "integer", 4, "W$ID"),
				new("HABENKTO", "integer", 4, "W$ID"),
				new("SOLLNR", "varchar", 10, "W$SHORTNAME"),
				new("SOLLBEZ", "varchar", 80, "W$NAME80"),
				new("SOLLART", "smallint", 2, "W$KONTOART"),
				new("HABENNR", "varchar", 10, "W$SHORTNAME"),
				new("HABENBEZ", "varchar", 80, "W$NAME80"),
				new("HABENART", "smallint", 2, "W$KONTOART"),
				new("TEXT", "varchar", 40, "W$TEXT40", false, true),
				new("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true),
				new("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true),
			}
			
		};
	}
}
