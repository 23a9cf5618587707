/*
 * Describes the BUCHUNG table, 21 columns keyed by ID. GetDsTableBuchung supplies the column list
 * that GetTableBuchung sets as the SQL generator. The DbInfo overload first passes that list
 * through TableFactoryLegacy.ConvertTable. GetTableBuchungFix spells out fixed SQL with typed
 * parameters, and its DbInfo overload converts the generator-based description instead.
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
	#region Table Buchung

	
	public static TableDescription GetTableBuchung(DbInfo dbVersion)
	{
		return  new("Buchung")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBuchung()),
			AutoGenerateChangeSql = true
		};
	}
	
	public static TableDescription GetTableBuchung()
	{
		return 	new("Buchung")
		{
			SqlGenerator = GetDsTableBuchung(),
			AutoGenerateChangeSql = true
		};
	}
	

	
	/// <summary>
	/// Converts GetTableBuchung's description, so the fixed SQL of the parameterless overload below
	/// is not used here.
	/// </summary>
	public static TableDescription GetTableBuchungFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableBuchung());
	}
	
	public static TableDescription GetTableBuchungFix()
	{
		// INSERT and UPDATE list 19 columns and leave out BRUTTO and JAHR. Parameters still holds
		// @Brutto and @Jahr at those columns' positions, giving 21 entries against 19
		// placeholders. BETRAG and UST are decimal columns but are bound as DbType.Double.
		return new("Buchung")
		{
			SqlSelect = """
							SELECT  * 
							FROM BUCHUNG
						""",
			SqlInsert = """
							INSERT INTO BUCHUNG (
							ID, DATUM, BETRAG, KUNDE, TEXT, BELEGNR, RECHNUNG, SOLLKTO, HABENKTO, FIRMA, BUCHUNGSART, UST, BUCHUNGSTEXT, ADRBUCH, LIEFERANT, USTID, ISTUST, SOLLHABEN, LASTCHANGEID)
							VALUES (
							@Id, @Datum, @Betrag, @Kunde, @Text, @Belegnr, @Rechnung, @Sollkto, @Habenkto, @Firma, @Buchungsart, @Ust, @Buchungstext, @Adrbuch, @Lieferant, @Ustid, @Istust, @Sollhaben, @Lastchangeid)
						""",
			SqlUpdate = """
							UPDATE BUCHUNG SET
							ID=@Id, DATUM=@Datum, BETRAG=@Betrag, KUNDE=@Kunde, TEXT=@Text, BELEGNR=@Belegnr, RECHNUNG=@Rechnung, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, FIRMA=@Firma, BUCHUNGSART=@Buchungsart, UST=@Ust, BUCHUNGSTEXT=@Buchungstext, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, ISTUST=@Istust, SOLLHABEN=@Sollhaben, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id
						""",
			SqlDelete = """
							DELETE FROM BUCHUNG WHERE ID=@Id
						""",
			Parameters =
			{
				new("@Id", DbType.Int32),
				new("@Datum", DbType.DateTime),
				new("@Betrag", DbType.Double),
				new("@Kunde", DbType.String, 10),
				new("@Text", DbType.String, 40),
				new("@Belegnr", DbType.String, 15),
				new("@Rechnung", DbType.Int32),
				new("@Sollkto", DbType.Int32),
				new("@Habenkto", DbType.Int32),
				new("@Firma", DbType.Int16),
				new("@Buchungsart", DbType.String, 2),
				new("@Ust", DbType.Double),
				new("@Brutto", DbType.Double),
				new("@Buchungstext", DbType.String, 255),
				new("@Adrbuch", DbType.Int32),
				new("@Lieferant", DbType.String, 40),
				new("@Ustid", DbType.Int32),
				new("@Jahr", DbType.Int32),
				new("@Istust", DbType.String, 1),
				new("@Sollhaben", DbType.String, 1),
				new("@Lastchangeid", DbType.Int32),
			},
			ParameterCreated = true,
			AutoGenerateChangeSql = true
			};
    }


	#endregion

	
	public static DsTable GetDsTableBuchung()
	{
		// BRUTTO and JAHR are the only columns with a seventh argument of true, and they are the
		// same two missing from the fixed INSERT and UPDATE. SOLLKTO and HABENKTO share the key's
		// W$ID domain but are not flagged primary. DATUM uses W$DATUM_NOW, where BEFUND's
		// timestamps use W$DATUM.
		return new("BUCHUNG")
		{
			Properties =
			{
				new("ID", "integer", 4, "W$ID", true),
				new("DATUM", "timestamp", 8, "W$DATUM_NOW"),
				new("BETRAG", "decimal", 8, "W$SUMME"),
				new("KUNDE", "varchar", 10, "W$OBJNR_N", false, true),
				new("TEXT", "varchar", 40, "W$TEXT40", false, true),
				new("BELEGNR", "varchar", 15, "W$BELEGNR", false, true),
				new("RECHNUNG", "integer", 4, "W$REFID", false, true),
				new("SOLLKTO", "integer", 4, "W$ID"),
				new("HABENKTO", "integer", 4, "W$ID"),
				new("FIRMA", "smallint", 2, "W$SHORTNUM"),
				new("BUCHUNGSART", "varchar", 2, "W$BART", false, true),
				new("UST", "decimal", 8, "W$CURRENCY"),
				new("BRUTTO", "double precision", 8, "", false, true, true),
				new("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true),
				new("ADRBUCH", "integer", 4, "W$REFID", false, true),
				new("LIEFERANT", "varchar", 40, "W$TEXT40", false, true),
				new("USTID", "integer", 4, "W$REFID", false, true),
				new("JAHR", "integer", 4, "", false, true, true),
				new("ISTUST", "char", 1, "W$BOOL_F"),
				new("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true),
				new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
			}
			
		};
	}
}
