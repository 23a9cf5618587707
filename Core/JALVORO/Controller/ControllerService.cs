/*
 * Handles the sync-related actions of the base service controller through a sync service created
 * at startup. RunApplication must run first: it sets the German culture for this and all new
 * threads, creates the sync service through the overridable CreateSyncService, and hands it to the
 * view generator. Subclasses override CreateSyncService and InternalHandleAction and read the
 * service through the protected SyncServiceBase property. InternalHandleAction turns reload,
 * password and sync requests into queued SyncTasks or start/stop calls. It refuses everything
 * while no SyncServiceStarter exists.
 */
using System;
using System.Globalization;
using DBLoader;
using LorleVel;
using RalbeDor;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using LorleVel.MVC;
using BraneRa;
using System.Threading;
using static LorleVel.UnitTypeDefs;

namespace JALVORO.Controller
{
    public class ControllerService: ControllerMobileBase
    {
        /// <summary>
        /// Set only in RunApplication; null before that.
        /// </summary>
        SyncServiceBase? syncServiceBase;

        public ControllerService(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {

        }

        public virtual ControllerTyp ControllerTyp { get { return ControllerTyp.Server; } }

        /// <summary>
        /// Null when the created service is not a SyncServiceStarter. ControllerServicePc hides
        /// this property with its own SyncService, but the code in this class still uses this one.
        /// </summary>
        public SyncServiceStarter? SyncService {
            get { return syncServiceBase as SyncServiceStarter; }
        }

        protected SyncServiceBase? SyncServiceBase { get { return syncServiceBase; } }

        public void RunApplication()
        {
            CultureInfo culture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            // The sync runs on threads of its own, which take the default culture.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            // Must come before the next line, because SyncService reads the field assigned here.
            syncServiceBase = CreateSyncService();
            ViewGenerator?.RunApplication(SyncService);
        }

        protected virtual SyncServiceBase CreateSyncService() { return new SyncServiceStarter(this); }

        protected override bool InternalHandleAction(int actionId, object actionParam,
            ref HandleActionResult actionResult)
        {
            // Returns false for every action until RunApplication has created a
            // SyncServiceStarter.
            if (SyncService == null)
                return false;

            try
            {
                if (ActionId.DatabasePartReload == actionId)
                {
                    SyncService.AddSyncTask(new SyncTask(SyncTask.Syncart.PartReloadDb));
                    return true;
                }
                if (ActionId.ReloadDataByTermin == actionId)
                {
                    // A parameter that is not an int gives a task with a null value.
                    SyncService.AddSyncTask(new SyncTask(SyncTask.Syncart.ShowTerminData, actionParam as int?));
                    return true;
                }
                else if (ActionId.PasswordChange == actionId)
                {
                    SyncService.AddSyncTask(new SyncTask(SyncTask.Syncart.PasswordSent, actionParam as string));
                    return true;
                }
                else if (SRV_SYNC == actionId || SRV_MESSAGETOSYNC == actionId
                        || CTRL_MESSAGE_TO_SYNC == actionId)
                {
                    // A parameter that is not a boxed int makes the casts below throw. The
                    // exception is logged and the method returns false.
                    if (actionParam != null)
                    {
                        // SRV_CANCEL stops the service and returns without restarting.
                        if ((int)actionParam == SRV_CANCEL)
                        {
                            SyncService.Stop();
                            return true;
                        }
                        else if ((int)actionParam == SRV_REQUESTDB && !IsInDemo)
                        {
                            //Teste auf neue Datenbank und update durchführen
                            SyncService.AddSyncTask(new SyncTask(SyncTask.Syncart.NewDbReload));
                        }
                        // SRV_REQUESTDB queues the database reload and then still falls through to
                        // Start(false).
                        if ((int)actionParam == SRV_SYNC_MANUELL)
                            SyncService.Start(true);
                        else
                            SyncService.Start(false);
                    }
                    else
                        SyncService.Start(false);
                    // Every sync request that does not throw is reported as handled.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
            }
            // Reached by logged exceptions and by every id not listed above.
            return false;
        }
    }
}
