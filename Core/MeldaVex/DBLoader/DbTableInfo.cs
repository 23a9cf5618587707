/*
 * Describes one synchronised table. It copies the id and name from a log-table record, keeps the
 * table's field definitions, and decodes the SyncWrite and SyncRead bit masks into flags.
 * GetSqlField builds parameter data typed by those definitions when the field is known.
 */
using MeldaVex.DBConnection;

using LorleVel;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class DbTableInfo
{
  public DbTableInfo(RecordLogtable table, NamedItemCollection<SqlField> fieldList)
  {
    // With a null Id every property keeps its default, which leaves TableName and Fields null.
    if (table.Id != null)
    {
      TableId = table.Id.Value;
      TableName = table.Tabname;
      Fields = fieldList;
      // SyncWrite 5 has bits 0 and 2 set, so only WriteXmlPc and CheckYearPc become true.
      WriteXmlPc = (table.SyncWrite & 0x01) == 0x01;
      WriteXmlMobile = (table.SyncWrite & 0x02) == 0x02;
      CheckYearPc = (table.SyncWrite & 0x04) == 0x04;
      CheckYearMobile = (table.SyncWrite & 0x08) == 0x08;
      ReadXmlPc = (table.SyncRead & 0x01) == 0x01;
      ReadXmlMobile = (table.SyncRead & 0x02) == 0x02;
    }
  }

  public int TableId { get; }

  public string TableName { get; }

  public NamedItemCollection<SqlField> Fields { get; private set; }

  public bool WriteXmlPc { get; }

  public bool CheckYearPc { get; }

  public bool WriteXmlMobile { get; }

  public bool CheckYearMobile { get; }

  public bool ReadXmlPc { get; }

  public bool ReadXmlMobile { get; }

  public SqlParameterData GetSqlField(string fieldName, object? value, bool fromString)
  {
    var field = Fields.GetItemByName(fieldName);
    if (field != null)
    {
      return new SqlParameterData(field, value, fromString);
    }

    // An unknown field name still gets untyped parameter data, built from the name alone.
    return new SqlParameterData(fieldName, value);
  }
}
