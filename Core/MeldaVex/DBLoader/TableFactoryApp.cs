/*
 * Builds TableDescription objects that tell the table layer how to read and write the ANWENDER and
 * Options tables. GetTableAnwender picks one of three ANWENDER layouts from the configuration type
 * and its IsPc and UseRemoteLap flags, and each of those layouts goes through
 * TableAnwenderLegacy.ConvertTable with the database version. The Options builders differ in where
 * their SQL comes from: none is given, a DsTable generator supplies it, or fixed statements are
 * written out.
 */
namespace MeldaVex.DBLoader;

using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

public class TableFactoryApp
{

  /// <summary>
  /// Only an IWinchimConfiguration on a PC gets a PC layout, and every other case gets the standard
  /// one. Example: IsPc true with UseRemoteLap true yields the LapSync variant.
  /// </summary>
  public static TableDescription GetTableAnwender(IDbConfiguration configuration, DbInfo dbInfo)
  {
    if (configuration is IWinchimConfiguration)
    {
      if (configuration.IsPc == false)
        return GetTableAnwender(dbInfo);
      else
      {
        var winchimConfiguration = (IWinchimConfiguration)configuration;
        if (winchimConfiguration.UseRemoteLap == false)
          return GetTableAnwenderPc(dbInfo);
        else
          return GetTableAnwenderLapSync(dbInfo);
      }
    }
    else
      return GetTableAnwender(dbInfo);
  }

  /// <summary>
  /// Same as the PC layout, but the replaced SqlCondition widens the filter to TYP 2, 4, 5, 6 and
  /// 7.
  /// </summary>
  private static TableDescription GetTableAnwenderLapSync(DbInfo dbVersion)
  {
    var table = GetTableAnwenderPc(dbVersion);
    table.SqlCondition = "WHERE Aktiv='J' AND TYP IN (2,4,5,6,7)";
    return table;
  }
  /// <summary>
  /// Standard layout: TYP is cast to a one-character string and GID is the constant 0. From
  /// MIGRATE_30600 on, the select also reads VISAKONTO. Older databases get the list without it.
  /// </summary>
  private static TableDescription GetTableAnwender(DbInfo dbVersion)
  {
    var table = new TableDescription("ANWENDER")
    {
      TableId = 88,

      SqlSelect = dbVersion >= DbInfo.MIGRATE_30600 ?
      @"SELECT ID, NAME, IDRange, Akt_G, CAST(TYP AS CHAR(1)) TYP, JAHR, 0 GID, DBVERSION, DEVICEID, KASSAKONTO, VISAKONTO, AUFTRAGLFDNR, NR 
                            FROM ANWENDER" :
      @"SELECT ID, NAME, IDRange, Akt_G, CAST(TYP AS CHAR(1)) TYP, JAHR, 0 GID, DBVERSION, DEVICEID, KASSAKONTO, AUFTRAGLFDNR, NR 
                            FROM ANWENDER",
      SqlCondition = "WHERE Aktiv='J' AND TYP IN (2,5,7)",
      SqlUpdate = "UPDATE ANWENDER SET Akt_G=@Akt_g, Typ=@Typ, Auftraglfdnr=@Auftraglfdnr WHERE Name=@Name AND Akt_G<@Akt_g"
    };

    // These four parameters match the SqlUpdate placeholders. That update only changes a row whose
    // Akt_G is below the new value, so an equal or lower value affects no row and Akt_G never
    // decreases.
    table.Parameters.Add(new SqlParameterData("@Name", DbType.String));
    table.Parameters.Add(new SqlParameterData("@Akt_g", DbType.Int32));
    table.Parameters.Add(new SqlParameterData("@Auftraglfdnr", DbType.Int16));
    table.Parameters.Add(new SqlParameterData("@Typ", DbType.String));
    table.PrimaryKey = "NAME";
    return TableAnwenderLegacy.ConvertTable(dbVersion, table);
  }



  /// <summary>
  /// PC layout: reads TYP unconverted, plus EXCHANGEPATH, LASTSYNC and Options. GID comes from
  /// GEN_ID(G$ID, 0), which in Firebird returns the generator's current value without advancing it.
  /// Updates write LASTSYNC and Typ by NAME with no value guard.
  /// </summary>
  private static TableDescription GetTableAnwenderPc(DbInfo dbVersion)
  {
    var table = new TableDescription("ANWENDER")
    {
      TableId = 88,

      SqlSelect = @"SELECT ID, NAME, IDRange, Akt_G, TYP, JAHR, EXCHANGEPATH, GEN_ID(G$ID, 0) GID, DBVERSION, DEVICEID, LASTSYNC, KASSAKONTO, AUFTRAGLFDNR, NR, Options
                            FROM ANWENDER",
      SqlCondition = "WHERE Aktiv='J' AND TYP IN (2,5,7)",

      SqlUpdate = "UPDATE ANWENDER SET LASTSYNC=@Lastsync, Typ=@Typ WHERE Name=@Name"
    };

    table.Parameters.Add(new SqlParameterData("@Name", DbType.String));
    table.Parameters.Add(new SqlParameterData("@Akt_g", DbType.Int32));
    table.Parameters.Add(new SqlParameterData("@Lastsync", DbType.DateTime));
    table.Parameters.Add(new SqlParameterData("@Typ", DbType.String));
    table.PrimaryKey = "NAME";
    return TableAnwenderLegacy.ConvertTable(dbVersion, table);
  }

  /// <summary>
  /// Fixed layout: the filter is embedded in SqlSelect, DBVERSION is a string literal, and only
  /// Akt_G is updated under the same only-if-greater guard, without ConvertTable.
  /// </summary>
  public static TableDescription GetTableAnwenderLegacy(DbInfo dbVersion)
  {
    return
     new TableDescription("ANWENDER")
     {
       TableId = 88,

       SqlSelect = @"SELECT ID, NAME, IDRange, Akt_G, CAST(TYP AS CHAR(1)) TYP, JAHR, 0 GID, 'M01.03.00' DBVERSION
                            FROM ANWENDER WHERE Aktiv='J' AND TYP IN (2,5,7)",
       SqlUpdate = "UPDATE ANWENDER SET Akt_G=@Akt_g WHERE Name=@Name AND Akt_G<@Akt_g",

       Parameters =
      {
        new SqlParameterData("@Name", DbType.String),
        new SqlParameterData("@Akt_g", DbType.Int32)
      },

       PrimaryKey = "NAME"
     };
  }

  public static TableDescription GetTableOptions(DbInfo dbVersion)
  {
    return new TableDescription("Options")
    {
      AutoGenerateChangeSql = true
    };
  }

  public static TableDescription GetTableOptions()
  {
    return new TableDescription("Options")
    {
      SqlGenerator = GetDsTableOptions(),
      AutoGenerateChangeSql = true
    };
  }

  /// <summary>
  /// Writes out every OPTIONS statement, with NAME as the key for update and delete. Parameter
  /// sizes 40 and 255 match the column lengths in GetDsTableOptions.
  /// </summary>
  public static TableDescription GetTableOptionsFix()
  {
    return new TableDescription("Options")
    {
      SqlSelect =
      @"SELECT NAME, WERT, ID
							FROM OPTIONS",

      SqlInsert =
      @"INSERT INTO OPTIONS (
							NAME, WERT, ID)
							VALUES (
							@Name, @Wert, @Id)",

      SqlUpdate =
      @"UPDATE OPTIONS SET
							NAME=@Name, WERT=@Wert, ID=@Id
							WHERE NAME=@Name",

      SqlDelete =
      @"DELETE FROM OPTIONS WHERE NAME=@Name",
      AutoGenerateChangeSql = true,
      Parameters =
      {
      new SqlParameterData("@Name", DbType.String, 40),
      new SqlParameterData("@Wert", DbType.String, 255),
      new SqlParameterData("@Id", DbType.Int32)
      },
      ParameterCreated = true
    };
  }

  /// <summary>
  /// Column definitions with SQL types, lengths and W$ domain names, used by GetTableOptions as its
  /// SqlGenerator.
  /// </summary>
  public static DsTable GetDsTableOptions()
  {
    return new DsTable("OPTIONS")
    {
      Properties =
      {
        new RecordProperty("NAME", "varchar", 40, "W$NAME", true, false, false),
        new RecordProperty("WERT", "varchar", 255, "W$TEXTLARGE", false, true, false),
        new RecordProperty("ID", "integer", 4, "W$LOGID", false, false, false)
      }
    };
  }

}
