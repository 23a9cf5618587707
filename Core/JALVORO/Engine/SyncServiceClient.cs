/*
 * Sync service for the PC side that runs no synchronisation itself and only exposes a task object
 * built from the controller; NewInstance calls an Initialize with an empty body.
 */
using LorleVel;

using RalbeDor;

using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    public class SyncServiceClient : SyncServiceBase, JALVORO.BaseClasses.ISyncServicePc
    {
        protected SyncServiceClient(DbController ctrl) : base(ctrl)
        {
            PcTasks = new Service.SyncPcTasks(ctrl);
        }

        public JALVORO.BaseClasses.ISyncPcTasks PcTasks { get; private set; }

        public static SyncServiceClient NewInstance(DbController ctrl)
        {
            SyncServiceClient result = new SyncServiceClient(ctrl);
            result.Initialize();
            return result;
        }

        private void Initialize()
        {
        }

    }
}
