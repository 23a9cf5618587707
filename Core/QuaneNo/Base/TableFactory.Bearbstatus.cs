/*
 * Describes the BEARBSTATUS table twice, with nothing linking the two. GetDsTableBearbstatus lists
 * its four columns, and GetTableBearbstatus passes them on as the SQL generator. The parameterless
 * GetTableBearbstatusFix spells out fixed SELECT, INSERT, UPDATE and DELETE texts with typed
 * parameters. A column change must therefore be made in both places.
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
	#region Table Bearbstatus

	
	public static TableDescription GetTableBearbstatus()
	{
		return new("Bearbstatus")
		{
			SqlGenerator = GetDsTableBearbstatus(),
			AutoGenerateChangeSql = true
		};
	}

	
	/// <summary>
	/// Converts the generator-based description from GetTableBearbstatus through
	/// TableFactoryLegacy.ConvertTable for dbVersion. The hand-written SQL of the parameterless
	/// overload plays no part here.
	/// </summary>
	public static TableDescription GetTableBearbstatusFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableBearbstatus());
	}
	
	public static TableDescription GetTableBearbstatusFix()
	{
		// UPDATE sets ID from the same @Id it filters on, so a row's key stays unchanged. The
		// @Kurz and @Bez sizes of 10 and 255 copy the varchar widths in GetDsTableBearbstatus.
		return new("Bearbstatus")
		{
			SqlSelect = """
							SELECT  * 
							FROM BEARBSTATUS
						""",
			SqlInsert = """
							INSERT INTO BEARBSTATUS (
							ID, KURZ, BEZ, TYP)
							VALUES (
							@Id, @Kurz, @Bez, @Typ)
						""",
			SqlUpdate = """
							UPDATE BEARBSTATUS SET
							ID=@Id, KURZ=@Kurz, BEZ=@Bez, TYP=@Typ
							WHERE ID=@Id
						""",
			SqlDelete = """
							DELETE FROM BEARBSTATUS WHERE ID=@Id
						""",
			Parameters =
			{
				new("@Id", DbType.Int32),
				new("@Kurz", DbType.String, 10),
				new("@Bez", DbType.String, 255),
				new("@Typ", DbType.Int16)
			},
			ParameterCreated = true,
			AutoGenerateChangeSql = true
			};
    }


	#endregion

	
	public static DsTable GetDsTableBearbstatus()
	{
		// ID is the only column with true in the fifth argument, the position that
		// GetDsTableBrennstoff names isPrimary.
		return new("BEARBSTATUS")
		{
			Properties =
			{
				new("ID", "integer", 4, "W$ID", true),
				new("KURZ", "varchar", 10, "W$OBJNR"),
				new("BEZ", "varchar", 255, "W$TEXTLARGE", false, true),
				new("TYP", "smallint", 2),
			}
			
		};
	}
	
}
