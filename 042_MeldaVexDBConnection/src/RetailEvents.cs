namespace MeldaVex.DBConnection
{
  using System;
  using LorleVel;

  public enum DataBaseTypes
  {
    dbtString,
    dbtBoolean,
    dbtInt,
    dbtDouble,
    dbtInt16
  }

  public delegate void BeforeLoadEventHandler(object sender, BeforeLoadMessageEventArgs e);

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
