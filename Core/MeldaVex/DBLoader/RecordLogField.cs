/*
 * Log entry for one changed field, holding its name, its new value and a State. Setting State goes
 * through Changed, which decides whether the value is taken, while LoadProperty writes the backing
 * field directly without that call.
 */
using System.Data;
using MeldaVex.DBConnection;
using BraneRa;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

// ReSharper disable once InconsistentNaming
public class RecordLogField : RecordId
{
  public RecordLogField()
  {
    State = 0;
  }

  public int State
  {
    get => state;
    set
    {
      if (Changed("State", value, DbType.Int32))
      {
        state = value;
      }
    }
  }

  public string Fieldname { get; set; }

  public object Fieldvalue { get; set; }

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "STATE":
        state = reader.GetInt16(index);
        return true;
      case "FIELDNAME":
        Fieldname = reader.GetString(index);
        return true;
      case "NEWVALUE":
        // GetValue keeps the provider's raw value, which may be DBNull.
        Fieldvalue = reader.GetValue(index);
        return true;
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }

  private int state;
}
