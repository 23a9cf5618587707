/*
 * Runs the two-way sync between local appointments and a Google calendar. The constructor checks
 * the module licence. If the licence is missing, it reports action 500 and returns without setting
 * up sources or sync definitions. Otherwise it creates the local source with the serial key and
 * the Google source, then builds the staff-to-calendar definitions from their categories. Each
 * sync pass sends local items to Google, then Google items back, and stamps the combination's
 * LastSync.
 */
using System;
using BraneRa;
using LorleVel;

using EventTypes;
using GOOGLESync.GoogleAdapter;
using GOOGLESync.Helper;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace GOOGLESync.Engine
{
  public class DataModuleGoogleSync : DataModulBase, IViewModel, ISyncModule<GenericEvent>
  {
    #region Properties

    private readonly DataModulDefineSync defineSync;
    public IDefineSync DefineSync => defineSync;

    public ISyncDataSource<GenericEvent> WinchimSource => eventManager.Source1;

    public ISyncDataSource<GenericEvent> GoogleSource => eventManager.Source2;

    public void SetCombination(SyncCombination syncCombination)
    {
      eventManager.SetCombination(syncCombination);
    }

    #endregion

    #region Member

    private readonly SyncManager<GenericEvent> eventManager = new();
    #endregion

    #region Constructor
    public DataModuleGoogleSync(DbController cont)
      : base(cont)
    {
      var lic = ((IWinchimConfiguration)cont.PlattformAdapter.Configuration).IsLicenced(UnitGoogleConst.KO_MODULENAME, true, 1);
      if (!lic)
      {
        Controller.HandleAction(500, UnitGoogleConst.KO_MODULENAME);
        return;
      }
      // Spaces are removed from the serial key before the local source receives it.
      var key = ((IWinchimConfiguration)cont.PlattformAdapter.Configuration).GetLicence("Serialkey").Replace(" ", "");

      eventManager.Name = "Winchim Google Event Synchronizer";

      eventManager.Source1 = new WinchimEventsSyncDataSource(cont, key, true);
      eventManager.Source2 = new GoogleEventsSyncDataSource(false);
      LoadCatalogs();
      defineSync = new DataModulDefineSync(cont, eventManager.Source1.Categories, eventManager.Source2.Categories);
    }
    #endregion

    #region functions
    public void Synchronize(bool syncAll)
    {
      if (syncAll)
      {
        // Each stored pair is set on both sources before its pass runs.
        foreach (var syncPair in this.DefineSync.SyncPairs)
        {
          this.SetCombination(syncPair);
          this.SynchronizeSingle();
        }
      }
      // Runs once more for the combination currently set, which is the only pass when syncAll is
      // false.
      this.SynchronizeSingle();
    }

    private void SynchronizeSingle()
    {
      try
      {
        // Each direction writes the other source's items, then lets the source that supplied those
        // items apply the results.
        this.GoogleSource.WriteItems(this.WinchimSource.Items);
        this.WinchimSource.ApplyUpdated();

        this.WinchimSource.WriteItems(this.GoogleSource.Items);
        this.GoogleSource.ApplyUpdated();
        ApplySync(this.WinchimSource.Combination.Id);
      }
      catch (Exception ex)
      {
        // Errors are collected rather than thrown, so one failing pair does not stop the loop in
        // Synchronize.
        ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
      }
    }

    public void WriteToGoogle(GenericEvent genericEvent)
    {
      GoogleSource.WriteItem(genericEvent);
      WinchimSource.ApplyUpdated();
    }
    public void WriteToWinchim(GenericEvent genericEvent)
    {
      WinchimSource.WriteItem(genericEvent);
      GoogleSource.ApplyUpdated();
    }

    private void ApplySync(int combiId)
    {
      // The current time is formatted, wrapped in single quotes and spliced into the UPDATE text
      // together with the combination id.
      var cmd = new SqlCommand(TablesTerminSync.SQL_APPLY_SYNC.Replace("@Calendarid", combiId.ToString()).Replace("@Lastsync", "'" + DateTime.Now.ToString("yyyy.MM.dd HH:mm.ss") + "'"));
      using var conn = DbConn.OpenDataConnection();
      using var trans = conn.GetDataTransaction(false);
      trans.ExecuteCommand(cmd, false);
    }


    private void LoadCatalogs()
    {
      Controller.InvokeNotifyChange(20102, eventManager.Source1.Categories);
    }
    #endregion
  }
}
