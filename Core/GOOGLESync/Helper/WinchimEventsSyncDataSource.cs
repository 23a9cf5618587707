using System;
using System.Collections.Generic;
using System.Linq;
using EventTypes;
using GOOGLESync.Engine;
using MeldaVex.DBLoader;
using QuaneNo.Records;

namespace GOOGLESync.Helper
{
  /// <summary>
  /// The appointment book's side of a sync, through DataModulTermine: the staff as categories,
  /// and as items the combination's staff member's appointments from today on that are not in
  /// sync yet (no GOOGLESYNC row, or a state between 1 and 255), with the deleted ones when asked.
  /// Every item carries this Winchim's serial key as its owner.
  /// </summary>
  public class WinchimEventsSyncDataSource : ISyncDataSource<GenericEvent>
  {
    private readonly DataModulTermine termine;
    private readonly string key;
    private readonly bool withDeleted;
    private List<GenericEvent> items = [];

    /// <param name="withDeleted">Items also hold the deleted appointments (state 4), as Delete.</param>
    public WinchimEventsSyncDataSource(DbController ctrl, string key, bool withDeleted)
    {
      termine = new DataModulTermine(ctrl);
      this.key = key;
      this.withDeleted = withDeleted;
      Categories = termine.Mitarbeiter.Select(m => new SyncCategory(m.Kennung, m.Name)).ToList();
    }

    public IEnumerable<ISyncCategory> Categories { get; }

    public SyncCombination Combination { get; set; }

    /// <summary>Read anew on every call: without a date GetTermine does not keep its list.</summary>
    public IEnumerable<GenericEvent> Items
    {
      get
      {
        var list = termine.GetTermine(Combination.Id, Combination.Category1.Id, null).Select(ToGeneric).ToList();
        if (withDeleted)
        {
          list.AddRange(termine.GetDeleted(Combination.Id).Select(d => d.Id.ToString()).Where(id => list.All(p => p.Id != id))
            .Select(id => new GenericEvent { Id = id, Owner = key, Mitarbeiter = Combination.Category1.Id, State = EventStates.Delete }));
        }
        items = list;
        return list;
      }
    }

    public void WriteItems(IEnumerable<GenericEvent> newItems)
    {
      foreach (var item in newItems)
        WriteItem(item);
    }

    /// <summary>
    /// A linked event updates its appointment, an unlinked one becomes a new appointment, a
    /// deleted one marks its appointment as deleted for this calendar. A link made by another
    /// Winchim (another serial key) does not name an appointment here. A new appointment's id goes
    /// back into the item, for the calendar side to link its event.
    /// </summary>
    public void WriteItem(GenericEvent item)
    {
      if (item.Owner != key)
      {
        item.Id = null;
        item.Owner = key;
      }
      if (item.State == EventStates.Delete)
      {
        termine.DeleteTermin(item);
        item.State = EventStates.None;
      }
      else if (item.Id != null)
        termine.UpdateTermin(item);
      else
        termine.InsertTermin(item);
      item.Sucess = item.State == EventStates.None;
    }

    public void ApplyUpdated() => termine.ApplyUpdated(items);

    /// <summary>
    /// The title gets the person's name as prefix ("Huber Hans: Kehrung"); VonZeit holds the
    /// time as hhmm (930 is 09:30). Without VonZeit the appointment is a Fixtermin at Datum.
    /// </summary>
    private GenericEvent ToGeneric(RecordTerminAdr t)
    {
      var p = t.Person;
      var name = string.IsNullOrWhiteSpace(p?.Name1) ? null : (p.Vorname + " " + p.Name1).Trim() + ":";
      var day = t.Datum ?? DateTime.Today;
      var start = t.Vonzeit.HasValue ? day.Date.AddHours(t.Vonzeit.Value / 100).AddMinutes(t.Vonzeit.Value % 100) : day;
      var length = t.Zeit ?? (t.Vonzeit.HasValue && t.Biszeit.HasValue
        ? (short?)((t.Biszeit.Value / 100 - t.Vonzeit.Value / 100) * 60 + t.Biszeit.Value % 100 - t.Vonzeit.Value % 100) : null);
      var state = t.State?.Trim();
      return new GenericEvent
      {
        Id = t.Id.ToString(),
        Owner = key,
        Mitarbeiter = t.Mitarbeiter,
        Objekt = t.Objekt,
        Name = name,
        Bezeichnung = name == null ? t.Bezeichnung : name + " " + t.Bezeichnung,
        Contents = t.Text,
        Location = p == null ? null : (p.StrAdresse + ", " + p.Plz + " " + p.Ort).Trim(' ', ','),
        StartTime = start,
        Zeit = length,
        Fixtermin = !t.Vonzeit.HasValue,
        State = string.IsNullOrEmpty(state) ? EventStates.New : state == "4" ? EventStates.Delete : EventStates.Change
      };
    }
  }
}
