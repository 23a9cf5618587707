/*
 * Log-table record holding a table's name, its SQL_INSERT text, its options, and the SyncWrite and
 * SyncRead bit masks that DbTableInfo decodes. The name and the SQL_INSERT text are upper-cased on
 * load.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;
using BraneRa;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class RecordLogtable : RecordId
{
  public string Tabname => tabname;

  public string BinaryInfo => binaryInfo;

  public short SyncWrite => syncWrite;

  public short SyncRead => syncRead;

  public string TabOptions => tabOptions;

  /// <summary>
  /// LEISTUNG maps to VW_LEISTUNG, and every other name is returned unchanged. Because the name is
  /// upper-cased when loaded, a stored leistung matches too.
  /// </summary>
  public string? FirebirdTableName => GetFbTableName();

  private string? GetFbTableName()
  {
    if (Tabname == "LEISTUNG")
    {
      return "VW_LEISTUNG";
    }

    return Tabname;
  }

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "TABNAME":
        tabname = reader.GetString(index).ToUpper();
        return true;
      case "SQL_INSERT":
        binaryInfo = reader.GetString(index).ToUpper();
        return true;
      case "SYNCWRITE":
        syncWrite = reader.GetInt16(index);
        return true;
      case "SYNCREAD":
        syncRead = reader.GetInt16(index);
        return true;
      case "TABOPTIONS":
        tabOptions = reader.ReadStringValue(index);
        return true;
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }

  private string tabname;
  private string binaryInfo;
  private short syncWrite;
  private short syncRead;
  private string tabOptions;
}
