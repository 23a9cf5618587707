/*
 * Reads and writes local appointments for the Google sync and records a sync state per
 * appointment. GetTermine loads one staff member's appointments in one calendar from a date on,
 * and remembers that calendar, staff member and date. The insert, update, delete and apply methods
 * each open their own transaction and call the APPLYGOOGLESYNC procedure with the remembered
 * calendar id. GetTermine therefore has to run before those writes, otherwise the calendar id
 * passed is 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuaneNo.Base;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

using EventTypes;
using LorleVel;

namespace GOOGLESync.Engine
{
  class DataModulTermine : DataModulBase
  {
    #region Member

    private readonly TableCollection tableDefinition = new TablesTerminSync();
    private readonly RecordList<RecordKennung> mitarbeiter;
    public RecordList<RecordKennung> Mitarbeiter => mitarbeiter.Items;

    private readonly RecordList<RecordTerminAdr> termine;
    /// <summary>
    /// Calendar id last loaded by GetTermine; ApplyUpdatedItem passes it to the stored procedure.
    /// </summary>
    private int currentCalendar = 0;
    private DateTime currentDate = DateTime.MinValue;
    private string? currentMitarbeiter;


    private readonly RecordList<RecordId> deleted;
    #endregion

    #region Constructor
    public DataModulTermine(DbController cont)
      : base(cont)
    {
      mitarbeiter = new RecordList<RecordKennung>(DbConn, tableDefinition.GetTableDescription("MITARBEITER"));

      termine = new RecordList<RecordTerminAdr>(DbConn, tableDefinition.GetTableDescription("TERMINE"));

      deleted = new RecordList<RecordId>(DbConn, tableDefinition.GetTableDescription("DELETEDTERMINE"));
    }
    #endregion

    #region Functions

    public RecordList<RecordTerminAdr> GetTermine(int calendarId, string? fuerMitarbeiter, DateTime? abDatum)
    {
      // Reloads only when the calendar or the date differs, or when a non-empty staff member
      // differs. A null date never equals the stored date, so it always reloads; an empty staff
      // member is not compared. Example: after GetTermine(3, "A", d), calling GetTermine(3, null,
      // d) returns the cached list for "A".
      if (this.currentCalendar != calendarId || !abDatum.Equals(currentDate) || (!String.IsNullOrEmpty(fuerMitarbeiter) && !fuerMitarbeiter.Equals(currentMitarbeiter)))
      {
        termine.Table.GetParameterByName("@Calendarid").Value = calendarId;
        termine.Table.GetParameterByName("@Mitarbeiter").Value = fuerMitarbeiter;
        // Only the date part is sent, or today when no date is given.
        termine.Table.GetParameterByName("@Datum").Value = abDatum?.Date ?? DateTime.Today;
        termine.Load();
      }
      currentMitarbeiter = fuerMitarbeiter;
      currentDate = abDatum ?? DateTime.Today;
      currentCalendar = calendarId;
      return termine.Items;
    }

    public RecordList<RecordId> GetDeleted(int calendarId)
    {
      deleted.Table.GetParameterByName("@Calendarid").Value = calendarId;
      deleted.Load();
      return deleted.Items;
    }

    public void ApplyUpdated(IEnumerable<GenericEvent> items)
    {
      using var conn = DbConn.OpenDataConnection();
      using var trans = conn.GetDataTransaction(false);
      // Only events marked successful are recorded; State None is written as 0, any other state as
      // its numeric value.
      var updated = items.Where(p => p.Sucess);
      foreach (var item in updated)
      {
        ApplyUpdatedItem(item, trans, item.State == EventStates.None ? 0 : (int)item.State);
      }
    }

    public void UpdateTermin(GenericEvent item)
    {
      using var conn = DbConn.OpenDataConnection();
      using var trans = conn.GetDataTransaction(false);
      var tblTermin = TableFactory.GetTableTermin();
      tblTermin.SqlCondition = "WHERE ID=@Id";
      tblTermin.GetParameterByName("@Id").Value = item.Id;
      var termin = new RecordList<ETermin>(trans, tblTermin);
      if (termin.Count == 0)
      {
        return;
      }
      var recordItem = termin[0];

      recordItem.Mitarbeiter = item.Mitarbeiter;
      // A title that starts with the event's Name (or ":" when Name is null) loses that prefix and
      // the surrounding blanks: Name "Hall 3" with title "Hall 3 repair" gives "repair".
      if (!string.IsNullOrEmpty(item.Bezeichnung) && item.Bezeichnung.StartsWith(item.Name ?? ":"))
      {
        recordItem.Bezeichnung = item.Bezeichnung[(item.Name ?? ":").Length..].Trim();
      }
      else
      {
        recordItem.Bezeichnung = item.Bezeichnung;
      }
      recordItem.Text = item.Contents;

      recordItem.Datum = item.StartTime;
      recordItem.Zeit = item.Zeit;

      CheckWunschtermin(recordItem, item);
      // A successful post clears the state, so the sync row is written with 0; otherwise it is
      // written as a change.
      if (termin.Post(trans, false))
      {
        item.State = EventStates.None;
      }
      ApplyUpdatedItem(item, trans, item.State == EventStates.None ? 0 : (int)EventStates.Change);
    }

    public void DeleteTermin(GenericEvent item)
    {
      using var conn = DbConn.OpenDataConnection();
      using var trans = conn.GetDataTransaction(false);
      // Only the sync state is set to delete; the appointment row itself is not touched here.
      ApplyUpdatedItem(item, trans, (int)EventStates.Delete);
    }

    public void InsertTermin(GenericEvent item)
    {
      using var conn = DbConn.OpenDataConnection();
      using var trans = conn.GetDataTransaction(false);
      // The table that writes every column (JAHR and PERIODE may not be null); the id comes from
      // the generator first, so the item can name its new appointment.
      var tblTermin = TableFactory.GetTableTerminFix();

      var termin = new RecordList<ETermin>(trans, tblTermin);

      var recordTermin = new ETermin
      {
        Id = GetNextId(trans),
        Mitarbeiter = item.Mitarbeiter,
        Objekt = item.Objekt,
        Termintyp = 5,
        Text = item.Contents,
        Datum = item.StartTime,
        Zeit = item.Zeit,
        Hk = false,
        Periode = 0
      };
      CheckWunschtermin(recordTermin, item);
      if (!string.IsNullOrEmpty(item.Bezeichnung) && item.Bezeichnung.StartsWith(item.Name ?? ":"))
      {
        recordTermin.Bezeichnung = item.Bezeichnung[(item.Name ?? ":").Length..].Trim();
      }
      else
      {
        recordTermin.Bezeichnung = item.Bezeichnung;
      }

      termin.Add(recordTermin);
      if (termin.Post(trans, false))
      {
        item.Id = recordTermin.Id.ToString();
        item.State = EventStates.None;
      }
      ApplyUpdatedItem(item, trans, item.State == EventStates.None ? 0 : (int)EventStates.Change);
    }
    private void CheckWunschtermin(ETermin termin, GenericEvent item)
    {
      if (termin == null || !termin.Datum.HasValue || item == null)
      {
        return;
      }
      // Fixed appointments keep their stored times; the others get start and end times from the
      // event, and their date loses its time part.
      if (!item.Fixtermin)
      {
        termin.Vonzeit = MhConvert.Time2VonZeit(item.StartTime.Hour, item.StartTime.Minute);

        if (item.Zeit != null && item.Zeit > 0)
        {
          // The end is the start plus the duration: a start of 9:30 with Zeit 45 gives hour 10,
          // minute 15.
          var newTime = item.StartTime.AddMinutes(item.Zeit.Value);
          termin.Biszeit = MhConvert.Time2VonZeit(newTime.Hour, newTime.Minute);
        }
        else
        {
          termin.Biszeit = null;
        }
        termin.Datum = termin.Datum.Value.Date;
      }
    }

    private void ApplyUpdatedItem(GenericEvent item, IDataTransaction trans, int status)
    {
      // Events whose id is not a number get no sync row.
      if (!long.TryParse(item.Id, out var terminId))
      {
        return;
      }
      // The calendar id, appointment id and state are spliced into the procedure text, not bound
      // as parameters.
      var cmd = new SqlCommand(TablesTerminSync.SQL_APPLY_GOOGLESYNC.Replace("@Calendarid", currentCalendar.ToString()).Replace("@Terminid", terminId.ToString()).Replace("@State", status.ToString()));
      trans.ExecuteCommand(cmd, false);
    }
    #endregion
  }
}
