/*
 * Drives synchronisation from a timer: StartSync pauses it, runs one pass and re-arms it with a
 * short interval while work remains, or the configured interval otherwise. Settings come from the
 * command line or the configuration and are reread when the controller reports change id 5001. A
 * second timer, created only when a cloud interval is configured, triggers the cloud sync action,
 * and a tick counter triggers a further action every n sync ticks.
 */
using System;
using System.Timers;
using Timer = System.Timers.Timer;

using LorleVel;
using RalbeDor;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    public class SyncService : SyncServiceStarter
    {
        /// <summary>
        /// Default sync interval: 3 minutes, i.e. 180000 ms.
        /// </summary>
        protected const int KO_SERVERSYNCINTERVALL = 3 * 60 * 1000;
        protected const int KO_FASTSYNC = 200;
        Timer syncTimer;
        Timer cloudSyncTimer;
        int googleSyncIntervall;
        int googleCounter;
        int cloudSyncIntervall;
        int syncIntervall;

        public static SyncService NewInstance(DbController ctrl)
        {
            SyncService syncService = new SyncService(ctrl);
            syncService.Initialize();
            return syncService;
        }

        protected SyncService(DbController ctrl) : base(ctrl)
        {
            Ctrl.OnNotifyChange += new ControllerBase.NotifyChangeEventHandler(Ctrl_OnNotifyChange);
        }

        // Start oder stop des internen Timers
        public void StartStopTimer(bool start)
        {
            SyncTimer.Enabled = start;
        }

        // Wiederholtes Lesen der Synchronisierungseinstellungen
        public void ReloadSettings()
        {
            LoadXmlSettings();
            if (cloudSyncIntervall > 0)
            {
                if (cloudSyncTimer is not null)
                {
                    cloudSyncTimer.Elapsed -= new ElapsedEventHandler(CloudSyncStart);
                }
                // The setting is in minutes, e.g. 5 gives 300000 ms; a value of 0 creates no new
                // timer.
                cloudSyncTimer = new Timer() { Enabled = true, Interval = cloudSyncIntervall * 60000 };
                cloudSyncTimer.Elapsed += new ElapsedEventHandler(CloudSyncStart);
            }
        }

        private void CloudSyncStart(object sender, ElapsedEventArgs e)
        {
            Ctrl.HandleAction(JALVORO.Controller.ActionId.CSDataSync, null);
        }

        // Timer
        protected Timer SyncTimer
        {
            get { return syncTimer; }
        }

        protected int SyncIntervall
        {
            get { return syncIntervall; }
        }

        // Initialisierung
        protected void Initialize()
        {
            ReloadSettings();  // create timers
            // The first tick comes after 200 ms; later intervals are set by StartSync.
            syncTimer = new Timer() { Enabled = true, Interval = KO_FASTSYNC };
            SyncTimer.Elapsed += new ElapsedEventHandler(SyncTimerTick);
        }

        // Synchronisation erkennen
        protected override bool StartSync()
        {
            // The timer is held off while a pass runs so no tick fires during it; the finally
            // block re-arms it even when Synchronize throws.
            StartStopTimer(false);
            bool isFastSync = false;
            try
            {
                isFastSync = Sync.Synchronize();
            }
            finally
            {
                SyncTimer.Interval = isFastSync? KO_FASTSYNC : SyncIntervall;
                // A stopped service polls three times slower, e.g. 180000 ms becomes 540000 ms.
                if (Stopped) SyncTimer.Interval *= 3;
                StartStopTimer(true);
            }
            return isFastSync;
        }

        // Ereignis: Einstellungen geändert
        private void Ctrl_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            if (e.ChangeId == 5001)
            {
                ReloadSettings();
            }
        }

        // Synchronisationseinstellungen lesen
        private void LoadXmlSettings()
        {
            try
            {
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 2)
                {
                    // args[0] is the program path, so this is the second argument, read in
                    // seconds: 30 gives 30000 ms. A value that fails to parse lands in the catch
                    // and the default.
                    syncIntervall = int.Parse(args[2]) * 1000;          // Sekunden -> msecs
                }
                else
                {
                    object obj = DeviceInfo.Config.Settings.GetProperty("MobileTimeIntervall");
                    // The setting is used unchanged as milliseconds; null or 0 selects the
                    // default.
                    if (obj is not null and not 0) syncIntervall = (int)obj;
                    else syncIntervall = KO_SERVERSYNCINTERVALL;
                }
            }
            catch (Exception)
            {
                syncIntervall = KO_SERVERSYNCINTERVALL;
            }
            object googleInterval = DeviceInfo.Config.Settings?.GetProperty("GoogleTimeIntervall");
            if (googleInterval is null) googleSyncIntervall = 0;
            else googleSyncIntervall = (int)googleInterval;
            try
            {
                object cloudInterval = DeviceInfo.Config.Settings?.GetProperty("CloudTimeIntervall");
                if (cloudInterval is null) cloudSyncIntervall = 0;
                else cloudSyncIntervall = (int)cloudInterval;
            }
            catch (Exception)
            {
                cloudSyncIntervall = 0;
            }
        }

        // Timer-Auslösung
        private void SyncTimerTick(object sender, EventArgs e)
        {
            StartSync();                       // Synchronisierung starten
            if (googleSyncIntervall > 0)
            {
                // The counter counts sync ticks, not time: with a setting of 5 the action runs on
                // every fifth tick, and since a tick lasts either 200 ms or the normal interval,
                // the elapsed time varies.
                if (++googleCounter >= googleSyncIntervall)    // Zeit gekommen
                {
                    SyncGoogle();
                    googleCounter = 0;
                }
            }
        }

        private void SyncGoogle()
        {
            Ctrl.HandleAction(JALVORO.Controller.ActionId.GoogleSync, null);
        }
    }
}
