/*
 * Describes the BRENNSTOFF table, keyed by the two-character KENNUNG rather than by ID.
 * GetDsTableBrennstoff supplies the column list that GetTableBrennstoff uses as the SQL generator.
 * The DbInfo overload converts that list through TableFactoryLegacy.ConvertTable first.
 * GetTableBrennstoffFix holds separate fixed SQL, while its DbInfo overload converts the
 * generator-based description instead.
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
	#region Table Brennstoff

	
	public static TableDescription GetTableBrennstoff(DbInfo dbVersion)
	{
		return  new("Brennstoff")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBrennstoff()),
			AutoGenerateChangeSql = true
		};
	}
	
	public static TableDescription GetTableBrennstoff()
	{
		return 	new("Brennstoff")
		{
			SqlGenerator = GetDsTableBrennstoff(),
			AutoGenerateChangeSql = true
		};
	}
	

	
	public static TableDescription GetTableBrennstoffFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableBrennstoff());
	}
	
	public static TableDescription GetTableBrennstoffFix()
	{
		// UPDATE and DELETE match on KENNUNG, so UPDATE can rewrite ID like any ordinary column.
		// KENNUNG itself is written back from the same value it is matched on. The size 2 of
		// @Kennung mirrors the varchar(2) key.
		return new("Brennstoff")
		{
			SqlSelect = """
							SELECT  * 
							FROM BRENNSTOFF
						""",
			SqlInsert = """
							INSERT INTO BRENNSTOFF (
							KENNUNG, TEXT, ANZAHLKEHRUNGEN, LASTCHANGEID, ID, BRENNSTOFFART, KOEFFIZIENTEN)
							VALUES (
							@Kennung, @Text, @Anzahlkehrungen, @Lastchangeid, @Id, @Brennstoffart, @Koeffizienten)
						""",
			SqlUpdate = """
							UPDATE BRENNSTOFF SET
							KENNUNG=@Kennung, TEXT=@Text, ANZAHLKEHRUNGEN=@Anzahlkehrungen, LASTCHANGEID=@Lastchangeid, ID=@Id, BRENNSTOFFART=@Brennstoffart, KOEFFIZIENTEN=@Koeffizienten
							WHERE KENNUNG=@Kennung
						""",
			SqlDelete = """
							DELETE FROM BRENNSTOFF WHERE KENNUNG=@Kennung
						""",
			Parameters =
			{
				new("@Kennung", DbType.String, 2),
				new("@Text", DbType.String, 40),
				new("@Anzahlkehrungen", DbType.Int16),
				new("@Lastchangeid", DbType.Int32),
				new("@Id", DbType.Int32),
				new("@Brennstoffart", DbType.String, 1),
				new("@Koeffizienten", DbType.String),
			},
			ParameterCreated = true,
			AutoGenerateChangeSql = true
			};
    }


	#endregion

	
	public static DsTable GetDsTableBrennstoff()
	{
		// KENNUNG names isPrimary explicitly and leaves out the domain argument. ID uses the
		// W$INTEGER domain rather than W$ID and carries no primary flag.
		return new("BRENNSTOFF")
		{
			Properties =
			{
				new("KENNUNG", "varchar", 2, isPrimary: true),
				new("TEXT", "varchar", 40, "W$TEXT40", false, true),
				new("ANZAHLKEHRUNGEN", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
				new("ID", "integer", 4, "W$INTEGER"),
				new("BRENNSTOFFART", "char", 1, "W$BRENNSTOFFART", false, true),
				new("KOEFFIZIENTEN", "blob sub_type 1", 2147483647, "", false, true),
			}
			
		};
	}
}
