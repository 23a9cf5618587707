/*
 * Builds the table descriptions for the GOOGLECALENDAR, GOOGLESYNC and Jahresobjekte tables as
 * part of the partial TableFactory. There are two styles. The "Fix" variants spell out the SELECT,
 * INSERT, UPDATE and DELETE text and the typed parameters by hand. The other variants give a
 * DsTable column schema to TableDescription as its SqlGenerator. The DbInfo overloads first pass
 * that schema or description through TableFactoryLegacy.ConvertTable, while the parameterless ones
 * use it as built.
 */
#pragma warning disable CA1031
#pragma warning disable CS1591
#pragma warning disable S1007
#pragma warning disable S3903
#pragma warning disable S101
#pragma warning disable IDE1006

using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;
using System;
using System.Data;



namespace QuaneNo.Base
{
public partial class TableFactory
{
	public static TableDescription GetTableGooglecalendarFix()
	{
		return new TableDescription("Googlecalendar")
		{
			SqlSelect = @"SELECT  * 
							FROM GOOGLECALENDAR",
			SqlInsert = @"INSERT INTO GOOGLECALENDAR (
							ID, MITARBEITER, GOOGLENAME, LASTSYNC)
							VALUES (
							@Id, @Mitarbeiter, @Googlename, @Lastsync)",
			SqlUpdate = @"UPDATE GOOGLECALENDAR SET
							ID=@Id, MITARBEITER=@Mitarbeiter, GOOGLENAME=@Googlename, LASTSYNC=@Lastsync
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM GOOGLECALENDAR WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters = 
			{
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Mitarbeiter", DbType.String, 1),
				new SqlParameterData("@Googlename", DbType.String, 255),
				new SqlParameterData("@Lastsync", DbType.DateTime),
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// ID is the only property whose first boolean flag is set, and it is the column the fixed SQL
	/// uses in its WHERE clauses. LASTSYNC is the only one with the second flag set.
	/// </summary>
	public static DsTable GetDsTableGooglecalendar()
	{
		return new DsTable("GOOGLECALENDAR")
		{
			Properties =
			{
				new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
				new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false, null),
				new RecordProperty("GOOGLENAME", "varchar", 255, "W$GOOGLEID", false, false, false, null),
				new RecordProperty("LASTSYNC", "timestamp", 8, "W$DATUM", false, true, false, null),
			}
		};
	}
	/// <summary>
	/// The DsTable is converted for dbVersion before it becomes the SqlGenerator.
	/// </summary>
	public static TableDescription GetTableGooglesync(DbInfo dbVersion)
	{
		return new TableDescription("Googlesync")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableGooglesync()),
			AutoGenerateChangeSql = true
		};
	}
	/// <summary>
	/// Uses the same schema as the DbInfo overload, without the conversion step.
	/// </summary>
	public static TableDescription GetTableGooglesync()
	{
		return new TableDescription("Googlesync")
		{
			SqlGenerator = GetDsTableGooglesync(),
			AutoGenerateChangeSql = true
		};
	}
	/// <summary>
	/// Here ConvertTable receives a whole TableDescription rather than a DsTable.
	/// </summary>
	public static TableDescription GetTableGooglesyncFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableGooglesync());
	}
	public static TableDescription GetTableGooglesyncFix()
	{
	return new TableDescription("Googlesync")
		{
			SqlSelect = @"SELECT  * 
							FROM GOOGLESYNC",
			SqlInsert = @"INSERT INTO GOOGLESYNC (
							TERMINID, GOOGLEID, STATE)
							VALUES (
							@Terminid, @Googleid, @State)",
			SqlUpdate = @"UPDATE GOOGLESYNC SET
							TERMINID=@Terminid, GOOGLEID=@Googleid, STATE=@State
							WHERE ",
			SqlDelete = @"DELETE FROM GOOGLESYNC WHERE ",
			AutoGenerateChangeSql = true,
			Parameters = 
			{
				new SqlParameterData("@Terminid", DbType.Int32),
				new SqlParameterData("@Googleid", DbType.Int32),
				new SqlParameterData("@State", DbType.Int16),
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// TERMINID and GOOGLEID both use the W$ID type, and STATE is a two-byte smallint.
	/// </summary>
	public static DsTable GetDsTableGooglesync()
	{
		return new DsTable("GOOGLESYNC")
		{
			Properties =
			{
				new RecordProperty("TERMINID", "integer", 4, "W$ID", false, false, false, null),
				new RecordProperty("GOOGLEID", "integer", 4, "W$ID", false, false, false, null),
				new RecordProperty("STATE", "smallint", 2, "W$BINSYNC", false, false, false, null),
			}
		};
	}
	/// <summary>
	/// Follows the Googlesync pattern, with GetDsTableJahresobjekte as the schema source.
	/// </summary>
	public static TableDescription GetTableJahresobjekte(DbInfo dbVersion)
	{
		return new TableDescription("Jahresobjekte")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableJahresobjekte()),
			AutoGenerateChangeSql = true
		};
	}
	public static TableDescription GetTableJahresobjekte()
	{
		return new TableDescription("Jahresobjekte")
		{
			SqlGenerator = GetDsTableJahresobjekte(),
			AutoGenerateChangeSql = true
		};
	}
	/// <summary>
	/// Converts the finished description from GetTableJahresobjekte, the same way
	/// GetTableGooglesyncFix does.
	/// </summary>
	public static TableDescription GetTableJahresobjekteFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableJahresobjekte());
	}
}
}
