/*
 * Shared base for the sync services: keeps the controller, looks up the status event handler and
 * the status logger from its data provider on first use, and passes every received status message
 * to the log.
 */
using LorleVel;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    public class SyncServiceBase
    {
        private ModulStatusLog logging;
        StatusEventHandler sh;

        protected StatusEventHandler Sh
        {
            // The handler is cached only once the lookup returns non-null; until then each access
            // repeats it.
            get { return sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler); }
        }
        protected SyncServiceBase(DbController ctrl)
        {
            // Ctrl must be set before Sh is read, since the lookup goes through it.
            Ctrl = ctrl;
            if (Sh is not null) Sh.StatusChanged += new StatusChangedEventHandler(Sh_StatusChanged);
        }

        protected DbController Ctrl { get; }

        public ModulStatusLog Logging
        {
            get { return logging ?? (logging = Ctrl.DataProvider.GetDataModul("StatusEntryLogger") as ModulStatusLog); }
        }

        public IDevInfo DeviceInfo
        {
            get { return Ctrl.DevInfo; }
        }

        // Ereignis: Statusnachricht empfangen
        private void Sh_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            Logging.AddLogMessage(e);
        }

        public void BroadcastErrorMessage(string messageTxt)
        {
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(30, messageTxt));
        }
    }
}
