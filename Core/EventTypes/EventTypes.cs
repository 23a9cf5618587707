using System;
using System.Collections.Generic;

namespace EventTypes
{
  /// <summary>
  /// Sync state of an event, as GOOGLESYNC.STATE stores it: 0 synchronised, 1 new, 2 changed,
  /// 4 deleted (the rows GetDeleted reads).
  /// </summary>
  public enum EventStates
  {
    None = 0,
    New = 1,
    Change = 2,
    Delete = 4
  }

  /// <summary>One side's grouping of events: a staff member or a calendar.</summary>
  public interface ISyncCategory
  {
    string Id { get; }
    string Name { get; }
  }

  public class SyncCategory : ISyncCategory
  {
    public SyncCategory(string id, string name)
    {
      Id = id;
      Name = name;
    }

    public string Id { get; }
    public string Name { get; }
    public override string ToString() => Name;
  }

  /// <summary>
  /// A stored pairing (GOOGLECALENDAR row): Category1 the staff member, Category2 the calendar.
  /// </summary>
  public class SyncCombination
  {
    public SyncCombination(int id, ISyncCategory category1, ISyncCategory category2, DateTime? lastSync)
    {
      Id = id;
      Category1 = category1;
      Category2 = category2;
      LastSync = lastSync;
    }

    public int Id { get; }
    public ISyncCategory Category1 { get; }
    public ISyncCategory Category2 { get; }
    public DateTime? LastSync { get; }
    public override string ToString() => Category1.Name + " <-> " + Category2.Name;
  }

  /// <summary>
  /// One side of a sync: the items of the current combination that are due, writing the other
  /// side's items, and storing the states of the items handed out once they were written.
  /// </summary>
  public interface ISyncDataSource<T>
  {
    IEnumerable<ISyncCategory> Categories { get; }
    SyncCombination Combination { get; set; }
    IEnumerable<T> Items { get; }
    void WriteItems(IEnumerable<T> items);
    void WriteItem(T item);
    void ApplyUpdated();
  }

  public interface IDefineSync
  {
    List<SyncCombination> SyncPairs { get; }
    void Insert(string mitarbeiterName, string googleId);
    void Delete(SyncCombination syncItem);
    void RefreshGoogleSync();
  }

  public interface ISyncModule<T>
  {
    IDefineSync DefineSync { get; }
    ISyncDataSource<T> WinchimSource { get; }
    ISyncDataSource<T> GoogleSource { get; }
    void SetCombination(SyncCombination syncCombination);
    void Synchronize(bool syncAll);
  }
}
