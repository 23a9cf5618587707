/*
 * Adds a start and stop loop on top of SyncServiceBase, running passes through a SyncTaskExecuter
 * until a pass reports no more work, the service is stopped or a pass limit is reached.
 */
using LorleVel;

using RalbeDor;

using MeldaVex.DBLoader;

using JALVORO.Engine.SyncHandler;

namespace JALVORO.Engine
{
    public class SyncServiceStarter : SyncServiceBase
    {
        bool stopped;

        public SyncServiceStarter(DbController ctrl) : base(ctrl)
        {
            Sync = new SyncTaskExecuter(ctrl);
        }

        internal SyncTaskExecuter Sync { get; }

        protected bool Stopped
        {
            get { return stopped; }
        }

        public void Start(bool restart)
        {
            int i = 0;
            stopped = false;
            Ctrl.InvokeNotifyChange(UnitTypeDefs.SRV_NOTIFY, "Sync gestartet");
            if (restart) Sync.Execute(new SyncTask(1));
            do
            {
                // At most 11 passes run, or 301 while RedoSync is set, since i is compared before
                // its increment and the limit is re-read each round.
                if (Stopped || !StartSync()) break;
            }
            while (i++ < (Sync.SyncState.RedoSync? 300 : 10));
            Ctrl.InvokeNotifyChange(UnitTypeDefs.SRV_NOTIFY, "Sync ruhend");
        }

        public virtual void Stop()
        {
            stopped = true;
            Sync.Stop();
        }

        public void AddSyncTask(SyncTask syncTask)
        {
            Sync.AddSyncTask(syncTask);
            // StartSync is virtual, so in a derived service this also goes through its timer
            // handling.
            StartSync();
        }
        
        protected virtual bool StartSync()
        {
            return Sync.Synchronize();
        }
    }
}
