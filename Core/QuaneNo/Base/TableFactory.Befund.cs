/*
 * Describes the 22-column BEFUND table, which includes binary and text blob content.
 * GetDsTableBefund holds the column list, and GetTableBefund sets it as the SQL generator. The
 * DbInfo overload first passes that list through TableFactoryLegacy.ConvertTable. The
 * parameterless GetTableBefundFix carries fixed SQL with one typed parameter per column instead.
 * Its DbInfo overload converts the generator-based description rather than that fixed one.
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
	#region Table Befund

	
	/// <summary>
	/// Differs from the parameterless overload only in one step: the column list is converted for
	/// dbVersion before it becomes the SQL generator.
	/// </summary>
	public static TableDescription GetTableBefund(DbInfo dbVersion)
	{
		return  new("Befund")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBefund()),
			AutoGenerateChangeSql = true
		};
	}
	
	public static TableDescription GetTableBefund()
	{
		return 	new("Befund")
		{
			SqlGenerator = GetDsTableBefund(),
			AutoGenerateChangeSql = true
		};
	}
	

	
	/// <summary>
	/// Builds on GetTableBefund, so the hand-written texts of the parameterless Fix overload are
	/// not used on this path.
	/// </summary>
	public static TableDescription GetTableBefundFix(DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableBefund());
	}
	
	public static TableDescription GetTableBefundFix()
	{
		// INSERT and UPDATE name the columns in the same order as GetDsTableBefund and bind one
		// parameter each, 22 in all. UPDATE also assigns ID from the @Id it matches on, so it
		// cannot move a row to another key. String sizes repeat the varchar widths, so widening a
		// column there needs the matching size changed here.
		return new("Befund")
		{
			SqlSelect = """
							SELECT  * 
							FROM BEFUND
						""",
			SqlInsert = """
							INSERT INTO BEFUND (
							ID, OBJEKT, NAME, ART, DATUM, INHALT, NR, JAHR, REFERENZID, LETZTEAENDERUNG, LASTCHANGEID, STRINGFELD, ARCHIVID, FORMULARTYP, PARTEIID, DATEINAME, GRUPPE, SYNCDATUM, SYNCSTATUS, ZUORDNUNG, NOTIZ, DEL)
							VALUES (
							@Id, @Objekt, @Name, @Art, @Datum, @Inhalt, @Nr, @Jahr, @Referenzid, @Letzteaenderung, @Lastchangeid, @Stringfeld, @Archivid, @Formulartyp, @Parteiid, @Dateiname, @Gruppe, @Syncdatum, @Syncstatus, @Zuordnung, @Notiz, @Del)
						""",
			SqlUpdate = """
							UPDATE BEFUND SET
							ID=@Id, OBJEKT=@Objekt, NAME=@Name, ART=@Art, DATUM=@Datum, INHALT=@Inhalt, NR=@Nr, JAHR=@Jahr, REFERENZID=@Referenzid, LETZTEAENDERUNG=@Letzteaenderung, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, ARCHIVID=@Archivid, FORMULARTYP=@Formulartyp, PARTEIID=@Parteiid, DATEINAME=@Dateiname, GRUPPE=@Gruppe, SYNCDATUM=@Syncdatum, SYNCSTATUS=@Syncstatus, ZUORDNUNG=@Zuordnung, NOTIZ=@Notiz, DEL=@Del
							WHERE ID=@Id
						""",
			SqlDelete = """
							DELETE FROM BEFUND WHERE ID=@Id
						""",
			Parameters =
			{
				new("@Id", DbType.Int32),
				new("@Objekt", DbType.String, 10),
				new("@Name", DbType.String, 80),
				new("@Art", DbType.String, 40),
				new("@Datum", DbType.DateTime),
				new("@Inhalt", DbType.Binary),
				new("@Nr", DbType.Int16),
				new("@Jahr", DbType.Int16),
				new("@Referenzid", DbType.Int32),
				new("@Letzteaenderung", DbType.DateTime),
				new("@Lastchangeid", DbType.Int32),
				new("@Stringfeld", DbType.String),
				new("@Archivid", DbType.Int16),
				new("@Formulartyp", DbType.Int16),
				new("@Parteiid", DbType.Int32),
				new("@Dateiname", DbType.String, 255),
				new("@Gruppe", DbType.String, 255),
				new("@Syncdatum", DbType.DateTime),
				new("@Syncstatus", DbType.Int16),
				new("@Zuordnung", DbType.Int16),
				new("@Notiz", DbType.String),
				new("@Del", DbType.String, 1),
			},
			ParameterCreated = true,
			AutoGenerateChangeSql = true
			};
    }


	#endregion

	
	/// <summary>
	/// Blob columns give 2147483647, which is int.MaxValue, as their size. The fixed description
	/// binds INHALT as DbType.Binary, and binds STRINGFELD and NOTIZ, which use blob sub_type 1, as
	/// unsized strings. Only ID passes true in the fifth, primary-key position.
	/// </summary>
	public static DsTable GetDsTableBefund()
	{
		return new("BEFUND")
		{
			Properties =
			{
				new("ID", "integer", 4, "W$ID", true),
				new("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true),
				new("NAME", "varchar", 80, "W$TEXT80", false, true),
				new("ART", "varchar", 40, "W$TEXT40", false, true),
				new("DATUM", "timestamp", 8, "W$DATUM", false, true),
				new("INHALT", "blob", 2147483647, "", false, true),
				new("NR", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("JAHR", "smallint", 2, "W$JAHR_N", false, true),
				new("REFERENZID", "integer", 4, "W$REFID", false, true),
				new("LETZTEAENDERUNG", "timestamp", 8, "W$DATUM", false, true),
				new("LASTCHANGEID", "integer", 4, "W$REFID", false, true),
				new("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true),
				new("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("FORMULARTYP", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("PARTEIID", "integer", 4, "W$REFID", false, true),
				new("DATEINAME", "varchar", 255, "W$TEXTLARGE", false, true),
				new("GRUPPE", "varchar", 255, "W$TEXTLARGE", false, true),
				new("SYNCDATUM", "timestamp", 8, "W$DATUM", false, true),
				new("SYNCSTATUS", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("ZUORDNUNG", "smallint", 2, "W$SHORTNUM_N", false, true),
				new("NOTIZ", "blob sub_type 1", 2147483647, "", false, true),
				new("DEL", "char", 1, "W$CHAR", false, true),
			}
			
		};
	}
}
