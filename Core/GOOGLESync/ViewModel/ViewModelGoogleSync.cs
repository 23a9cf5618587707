using System.Collections.Generic;
using System.Linq;
using EventTypes;
using GOOGLESync.Engine;
using GOOGLESync.GoogleAdapter;
using LorleVel;

namespace GOOGLESync.ViewModel
{
  /// <summary>
  /// What FormGoogleSync shows and does, on DataModuleGoogleSync. It raises 10001 when the
  /// calendars, staff or pairs change, 20005 / 20004 when the appointment / event lists were
  /// read again and 20008 when the Google connection changed, each with itself as parameter.
  /// </summary>
  public class ViewModelGoogleSync : ViewModelBase
  {
    private readonly DataModuleGoogleSync data;
    private SyncCombination combination;

    public ViewModelGoogleSync(ControllerBase ctrl, DataModuleGoogleSync data) : base(ctrl)
    {
      this.data = data;
    }

    private GoogleEventsSyncDataSource Google => (GoogleEventsSyncDataSource)data.GoogleSource;

    public List<GenericEvent> WinchimTermine { get; private set; } = [];
    public List<GenericEvent> GoogleTermine { get; private set; } = [];
    public bool GoogleConnected => Google.Connected;
    public List<ISyncCategory> GoogleCalendars => Google.Categories.ToList();
    public List<ISyncCategory> WinchimMitarbeiter => data.WinchimSource.Categories.ToList();
    public List<SyncCombination> SyncPairs => data.DefineSync.SyncPairs.ToList();

    /// <summary>Pairs a staff member (first) with a calendar (second).</summary>
    public void CreateNewSync(ISyncCategory mitarbeiter, ISyncCategory calendar)
    {
      data.DefineSync.Insert(mitarbeiter.Id, calendar.Id);
      Ctrl.InvokeNotifyChange(10001, this);
    }

    public void DeleteSync(SyncCombination sync)
    {
      data.DefineSync.Delete(sync);
      Ctrl.InvokeNotifyChange(10001, this);
    }

    public void SetCombination(SyncCombination sync)
    {
      combination = sync;
      if (sync != null)
        data.SetCombination(sync);
    }

    /// <summary>Reads both sides' due items of the chosen pair again.</summary>
    public void RefreshEvents()
    {
      if (combination == null)
        return;
      WinchimTermine = data.WinchimSource.Items.ToList();
      Ctrl.InvokeNotifyChange(20005, this);
      GoogleTermine = Google.Connected ? data.GoogleSource.Items.ToList() : [];
      Ctrl.InvokeNotifyChange(20004, this);
    }

    public void ExecuteSync()
    {
      if (combination == null)
        return;
      data.Synchronize(false);
      RefreshEvents();
    }

    public void ExecuteSyncAll()
    {
      data.Synchronize(true);
      // The data module is left at the last pair synced: the chosen pair is set again.
      SetCombination(combination);
      RefreshEvents();
    }

    /// <summary>Writes one appointment to the calendar.</summary>
    public void UpdateGoogleTermin(GenericEvent item)
    {
      if (item == null || combination == null)
        return;
      data.WriteToGoogle(item);
      RefreshEvents();
    }

    /// <summary>Writes one calendar event to the appointment book.</summary>
    public void UpdateWinchimTermin(GenericEvent item)
    {
      if (item == null || combination == null)
        return;
      data.WriteToWinchim(item);
      RefreshEvents();
    }

    /// <summary>Signs in to Google or out of it; the calendars follow.</summary>
    public void ToggleConnection()
    {
      if (Google.Connected)
        Google.Disconnect();
      else
        Google.Connect();
      data.DefineSync.RefreshGoogleSync();
      Ctrl.InvokeNotifyChange(20008, this);
      Ctrl.InvokeNotifyChange(10001, this);
    }
  }
}
