using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using EventTypes;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;

namespace GOOGLESync.GoogleAdapter
{
  /// <summary>
  /// The Google side of a sync: the calendars of the signed-in account and the events of the
  /// combination's calendar. An event is linked to its appointment by the private extended
  /// properties "winchimId" (TERMIN.ID) and "winchimKey" (the owner's serial key). Items are the
  /// events changed since the last sync, without the ones this source wrote itself since then.
  /// </summary>
  public class GoogleEventsSyncDataSource : ISyncDataSource<GenericEvent>
  {
    private const string KeyId = "winchimId";
    private const string KeyOwner = "winchimKey";
    private const string User = "user";

    private readonly bool withDeleted;
    private readonly List<ISyncCategory> calendars = [];
    // Events written here, by id with their new change time: left out of Items, counted as read by ApplyUpdated.
    private readonly Dictionary<string, DateTime?> written = [];
    // Per combination the newest change time handled, ahead of the stored LastSync within one run.
    private readonly Dictionary<int, DateTime> handled = [];
    private List<GenericEvent> items = [];
    private UserCredential credential;
    private CalendarService service;

    /// <param name="withDeleted">Items also hold the deleted (cancelled) events, as Delete.</param>
    public GoogleEventsSyncDataSource(bool withDeleted)
    {
      this.withDeleted = withDeleted;
      // A sign-in kept from an earlier run connects at once; otherwise ToggleConnection signs in.
      if (Store.Get(User) != null)
        Connect();
    }

    private static FileDataStore Store => new("GOOGLESync");

    public bool Connected => service != null;

    public IEnumerable<ISyncCategory> Categories => calendars;

    public SyncCombination Combination { get; set; }

    public void Connect()
    {
      credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
        new ClientSecrets { ClientId = "<GOOGLE_CLIENT_ID>", ClientSecret = "<GOOGLE_CLIENT_SECRET>" },
        [CalendarService.Scope.Calendar], User, CancellationToken.None, Store).Result;
      service = new CalendarService(new BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = "Winchim Google Sync" });
      LoadCalendars();
    }

    public void Disconnect()
    {
      credential?.RevokeTokenAsync(CancellationToken.None).Wait();
      service?.Dispose();
      service = null;
      credential = null;
      calendars.Clear();
    }

    /// <summary>Refills the one list that Categories hands out, so holders of it see the new calendars.</summary>
    public void LoadCalendars()
    {
      calendars.Clear();
      if (service != null)
        calendars.AddRange(service.CalendarList.List().Execute().Items?.Select(c => new SyncCategory(c.Id, c.Summary)) ?? []);
    }

    private string CalendarId => Combination.Category2.Id;

    public IEnumerable<GenericEvent> Items
    {
      get
      {
        var since = Combination.LastSync?.ToUniversalTime();
        if (handled.TryGetValue(Combination.Id, out var last) && (since == null || last > since))
          since = last;
        var request = service.Events.List(CalendarId);
        request.UpdatedMin = since;
        request.ShowDeleted = withDeleted;
        items = (request.Execute().Items ?? []).Where(e => !written.ContainsKey(e.Id)).Select(ToGeneric).ToList();
        return items;
      }
    }

    public void WriteItems(IEnumerable<GenericEvent> newItems)
    {
      var present = AllEvents();
      foreach (var item in newItems)
        Write(item, present);
    }

    public void WriteItem(GenericEvent item) => Write(item, AllEvents());

    /// <summary>
    /// The events the other side took over count as handled, and so do the ones written here. An
    /// event that became a new appointment gets its link.
    /// </summary>
    public void ApplyUpdated()
    {
      foreach (var item in items.Where(p => p.Sucess && p.Id != null))
      {
        var ev = service.Events.Get(CalendarId, item.GoogleId).Execute();
        if (ev.Status != "cancelled" && (Prop(ev, KeyId) != item.Id || Prop(ev, KeyOwner) != item.Owner))
        {
          ev.ExtendedProperties ??= new Event.ExtendedPropertiesData();
          ev.ExtendedProperties.Private__ ??= new Dictionary<string, string>();
          ev.ExtendedProperties.Private__[KeyId] = item.Id;
          ev.ExtendedProperties.Private__[KeyOwner] = item.Owner;
          written[ev.Id] = service.Events.Update(ev, CalendarId, ev.Id).Execute().Updated;
        }
      }
      var times = items.Where(p => p.Sucess).Select(p => p.Updated).Concat(written.Values).Where(p => p.HasValue).Select(p => p.Value.ToUniversalTime());
      if (times.Any())
      {
        var newest = times.Max();
        if (!handled.TryGetValue(Combination.Id, out var last) || newest > last)
          handled[Combination.Id] = newest;
      }
      written.Clear();
    }

    private List<Event> AllEvents()
    {
      var request = service.Events.List(CalendarId);
      request.ShowDeleted = false;
      return request.Execute().Items?.ToList() ?? [];
    }

    private static string Prop(Event e, string key) =>
      e.ExtendedProperties?.Private__ != null && e.ExtendedProperties.Private__.TryGetValue(key, out var value) ? value : null;

    /// <summary>
    /// Finds the item's event by its Google id, by its link, or else an unlinked event that equals
    /// it (an appointment taken over from Google earlier), and updates it; without one it inserts.
    /// A deleted item deletes its event.
    /// </summary>
    private void Write(GenericEvent item, List<Event> present)
    {
      var ev = present.FirstOrDefault(e => item.GoogleId != null && e.Id == item.GoogleId)
        ?? present.FirstOrDefault(e => item.Id != null && Prop(e, KeyId) == item.Id && Prop(e, KeyOwner) == item.Owner)
        ?? present.FirstOrDefault(e => Prop(e, KeyId) == null && ToGeneric(e).Equals(item));
      if (item.State == EventStates.Delete)
      {
        if (ev != null)
        {
          service.Events.Delete(CalendarId, ev.Id).Execute();
          present.Remove(ev);
          written[ev.Id] = null;
        }
      }
      else
      {
        var body = ToEvent(item, ev);
        var result = ev == null ? service.Events.Insert(body, CalendarId).Execute() : service.Events.Update(body, CalendarId, ev.Id).Execute();
        present.Remove(ev);
        present.Add(result);
        item.GoogleId = result.Id;
        written[result.Id] = result.Updated;
      }
      item.State = EventStates.None;
      item.Sucess = true;
    }

    private static Event ToEvent(GenericEvent item, Event ev)
    {
      var props = ev?.ExtendedProperties?.Private__ ?? new Dictionary<string, string>();
      if (item.Id != null)
      {
        props[KeyId] = item.Id;
        props[KeyOwner] = item.Owner;
      }
      // Sent as local time with its offset, so the service reads the same moment back.
      var start = DateTime.SpecifyKind(item.StartTime, DateTimeKind.Local);
      // A Fixtermin without a time of day is an all-day event.
      var allDay = item.Fixtermin && item.StartTime.TimeOfDay == TimeSpan.Zero;
      return new Event
      {
        Summary = item.Bezeichnung,
        Description = item.Contents,
        Location = item.Location ?? ev?.Location,
        Start = allDay ? new EventDateTime { Date = item.StartTime.ToString("yyyy-MM-dd") } : new EventDateTime { DateTime = start },
        End = allDay ? new EventDateTime { Date = item.StartTime.AddDays(1).ToString("yyyy-MM-dd") } : new EventDateTime { DateTime = start.AddMinutes(item.Zeit ?? 0) },
        ExtendedProperties = new Event.ExtendedPropertiesData { Private__ = props }
      };
    }

    private static DateTime Local(DateTime time) => time.Kind == DateTimeKind.Utc ? time.ToLocalTime() : DateTime.SpecifyKind(time, DateTimeKind.Local);

    /// <summary>
    /// A title "Name: text" gives the person prefix "Name:"; an all-day event is a Fixtermin.
    /// </summary>
    private GenericEvent ToGeneric(Event e)
    {
      var allDay = e.Start?.DateTime == null;
      var start = allDay ? DateTime.ParseExact(e.Start?.Date ?? DateTime.Today.ToString("yyyy-MM-dd"), "yyyy-MM-dd", CultureInfo.InvariantCulture) : Local(e.Start.DateTime.Value);
      var colon = e.Summary?.IndexOf(':') ?? -1;
      return new GenericEvent
      {
        Id = Prop(e, KeyId),
        Owner = Prop(e, KeyOwner),
        GoogleId = e.Id,
        Mitarbeiter = Combination?.Category1.Id,
        Name = colon > 0 ? e.Summary.Substring(0, colon + 1) : null,
        Bezeichnung = e.Summary,
        Contents = e.Description,
        Location = e.Location,
        StartTime = start,
        Fixtermin = allDay,
        Zeit = allDay || e.End?.DateTime == null ? null : (short)(Local(e.End.DateTime.Value) - start).TotalMinutes,
        Updated = e.Updated,
        State = e.Status == "cancelled" ? EventStates.Delete : Prop(e, KeyId) == null ? EventStates.New : EventStates.Change
      };
    }
  }
}
