using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using SOLRITO.Engine;

namespace SOLRITO.Controller
{
    /// <summary>
    /// Controller of the heating database sync: its data modules (SolritoDataProvider), the sync module
    /// "SOLRITO" as the window's view model, and the dialogs the running sync asks for.
    /// </summary>
    public class ControllerSOLRITO : DbController
    {
        /// <summary>Owner or authorised person differ from the heating database: the address check dialog.</summary>
        public const int ViewAdressCheck = (int)NotificationObserver.DmKesselHasChanged;

        /// <summary>The building register knows units of the building: the AGWR check dialog.</summary>
        public const int ViewAgwrCheck = (int)Notification.HeizungssystemHasChanged;

        public ControllerSOLRITO(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
        {
            SetDataEngine(DataProvider.GetDataModul("SOLRITO") as DataModuleSolrito);
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase) => new SolritoDataProvider(this);

        public void RunApplication() => ViewGenerator.RunApplication(null);

        /// <summary>
        /// The sync module passes the dialogs' messages on (DataModuleSolrito.NotifyStateChange); the
        /// dialog writes its outcome into the sync state. Returns whether the user confirmed.
        /// </summary>
        protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
        {
            if (actionId != ViewAdressCheck && actionId != ViewAgwrCheck)
                return false;
            var view = ViewGenerator.CreateView(this, actionId);
            bool ok = view?.ShowDlg() ?? false;
            (view as IDisposable)?.Dispose();
            return ok;
        }
    }
}
