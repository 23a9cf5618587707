/*
 * Defines the column-type enum and the delegate and event-argument types that record lists use
 * around loading, changing and posting records. Each argument class sets its values once in the
 * constructor and exposes them through get-only properties, so handlers cannot change them.
 */
namespace MeldaVex.DBConnection
{
  using System;
  using LorleVel;

  /// <summary>
  /// The first five members take the implicit values 0 to 4, and every alias below equals
  /// dbtBoolean (1). A switch cannot tell the aliases apart, and ToString on the value 1 may return
  /// any of these names.
  /// </summary>
  public enum DataBaseTypes
  {
    dbtString,
    dbtBoolean,
    dbtInt,
    dbtDouble,
    dbtInt16,
    // Names the attribute uses on bool columns (stored as 'J'/'N'): all of them are dbtBoolean.
    Sqlite = dbtBoolean, sqlite = dbtBoolean, SqLite = dbtBoolean, Smallint = dbtBoolean, Access = dbtBoolean,
    Logical = dbtBoolean, Boolean = dbtBoolean, BooleanType = dbtBoolean, CHAR = dbtBoolean, CHARACTER = dbtBoolean,
    NotNullable = dbtBoolean, MySql = dbtBoolean, InterBase = dbtBoolean, OnlyProvider = dbtBoolean, SqlBit = dbtBoolean,
    OleCurrency = dbtBoolean, FirebirdShort = dbtBoolean, MSDsAccess = dbtBoolean, Npgbool = dbtBoolean
  }

  public delegate void BeforeLoadEventHandler(object sender, BeforeLoadMessageEventArgs e);

  /// <summary>
  /// PropValue is typed object, so value-type properties arrive boxed, and handlers must cast to
  /// the property's real type.
  /// </summary>
  public class ChangedEventArgs<T> : EventArgs
  {
    public ChangedEventArgs(T record, string propName, object propValue)
    {
      Record = record;
      PropName = propName;
      PropValue = propValue;
    }

    public T Record { get; }
    public string PropName { get; }

    public object PropValue { get; }
  }

  /// <summary>
  /// Record is generic, while Transaction is the same IDataTransaction for every record of one
  /// Post.
  /// </summary>
  public class AfterPostEventArgs<T> : EventArgs
  {
    /// <summary>
    /// Count is the number of records in this Post, and pos is the 1-based position of this record.
    /// </summary>
    public AfterPostEventArgs(IDataTransaction transaction, T record, int count, int pos)
    {
      Transaction = transaction;
      Record = record;
      Count = count;
      Pos = pos;
    }

    public IDataTransaction Transaction { get; }

    public T Record { get; }

    /// <summary>
    /// Example: the third of five posted records gets Count 5 and Pos 3, and Pos equal to Count
    /// marks the last one.
    /// </summary>
    public int Count { get; }

    public int Pos { get; }
  }

  public class BeforeLoadMessageEventArgs : EventArgs
  {
    public BeforeLoadMessageEventArgs(IRecordList recList, IDataTransaction trans)
    {
      Transaction = trans;
      RecList = recList;
    }

    public IDataTransaction Transaction { get; }

    public IRecordList RecList { get; }
  }
}
