/*
 * Keeps the stored links between staff members and Google calendars and turns each link into a
 * SyncCombination. The record list of GoogleCalendar rows is the shared state. Insert and Delete
 * change that list and post it, then RefreshGoogleSync rebuilds SyncPairs from it against the two
 * category lists given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EventTypes;

using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using TablesEnhanced = QuaneNo.Records.TablesEnhanced;

namespace GOOGLESync.Engine
{
  public class DataModulDefineSync : DataModulBase, IDefineSync
  {
    private readonly IEnumerable<ISyncCategory> mitarbeiter;
    private readonly IEnumerable<ISyncCategory> calendar;
    private readonly RecordList<RecordGoogleCalendar> googleCalendars;

    public RecordList<RecordGoogleCalendar> GoogleCalendars => googleCalendars.Items;
    public List<SyncCombination> SyncPairs { get; } = [];

    public DataModulDefineSync(DbController cont, IEnumerable<ISyncCategory> mitarbeiter, IEnumerable<ISyncCategory> calendar)
      : base(cont)
    {
      googleCalendars = new RecordList<RecordGoogleCalendar>(DbConn, TablesEnhanced.TableFactoryWinchim.GetTableGooglecalendar());
      googleCalendars.Table.AutoLoad = true;
      this.mitarbeiter = mitarbeiter;
      this.calendar = calendar;

      RefreshGoogleSync();
    }

    public void Insert(string mitarbeiterName, string googleId)
    {
      GoogleCalendars.Add(new RecordGoogleCalendar { Mitarbeiter = mitarbeiterName, Googlename = googleId });
      GoogleCalendars.Post();
      // Reloads after posting so the new row is read back with its stored values before the pairs
      // are rebuilt.
      googleCalendars.Load();
      RefreshGoogleSync();
    }

    public void Delete(SyncCombination syncItem)
    {
      // Category1 is matched against the staff column and Category2 against the calendar column;
      // when no row matches, nothing is deleted but the list is still posted.
      var sync = GoogleCalendars.FirstOrDefault(p => p.Googlename == syncItem.Category2.Id && p.Mitarbeiter == syncItem.Category1.Id);
      if (sync != null)
      {
        GoogleCalendars.Delete(sync);
      }
      GoogleCalendars.Post();
      RefreshGoogleSync();
    }

    public void RefreshGoogleSync()
    {
      SyncPairs.Clear();
      foreach (var syncRecord in GoogleCalendars)
      {
        var staffMember = mitarbeiter.FirstOrDefault(p => p.Id.Equals(syncRecord.Mitarbeiter));
        var googleCalendar = calendar.FirstOrDefault(p => p.Id.Equals(syncRecord.Googlename));
        // A row whose staff member or calendar is missing from the category lists yields no pair.
        if (googleCalendar != null && staffMember != null)
        {
          this.SyncPairs.Add(new SyncCombination(syncRecord.Id!.Value, staffMember, googleCalendar, syncRecord.Lastsync));
        }
      }
    }
  }
}
