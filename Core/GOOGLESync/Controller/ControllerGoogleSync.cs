/*
 * Controller of the Google sync program. It gets its data module through GoogleSyncDataProvider
 * and gives FormGoogleSync its view model. It handles two actions: action 500 marks the module as
 * unlicensed and shows a message, after which RunApplication opens no window; action 20006 syncs
 * all pairs, but only while licensed. Exceptions are only recorded in the shared ErrorList.
 */
using System;
using BraneRa;
using GOOGLESync.Engine;
using GOOGLESync.ViewModel;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using static LorleVel.UnitTypeDefs;

namespace GOOGLESync.Controller
{
    public class ControllerGoogleSync : DbController
    {
        private readonly DataModuleGoogleSync data;
        // Cleared by action 500: the module is not licensed, so the window is not opened.
        private bool licensed = true;

        public ControllerGoogleSync(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) :
            base(pfAdapter, viewGen)
        {
            // The as-cast gives null instead of throwing if the provider returns another type for
            // this name.
            data = DataProvider.GetDataModul("GOOGLESync") as DataModuleGoogleSync;
            SetDataEngine(data);
        }

        public void RunApplication()
        {
            if (licensed)
                ViewGenerator.RunApplication(null);
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return new GoogleSyncDataProvider(this);
        }

        /// <summary>
        /// Any other view id gets no view model from this controller.
        /// </summary>
        protected override IViewModel AddViewModel(int modelId)
        {
            // FormGoogleSync's view id.
            return modelId == 20002 ? new ViewModelGoogleSync(this, data) : null;
        }

        protected override bool InternalHandleAction(int actionId, Object actionParam, ref HandleActionResult actionResult)
        {
            switch (actionId)
            {
                case 500: //Modul nicht enthalten
                    licensed = false;
                    // A null actionParam leaves the module name out, because concatenating null
                    // adds an empty string.
                    ViewGenerator.ShowMessage("Modul " + actionParam?.ToString() + " ist nicht lizensiert", "Fehler", MessageTyp.OK);
                    return true;
                case 20006: // the sync service's Google timer: all pairs
                    if (licensed)
                        data.Synchronize(true);
                    // Returns false while unlicensed, so the timer action counts as not handled
                    // and nothing is synced.
                    return licensed;
            }
            return false;
        }

        protected override bool InternalHandleException(Exception exception)
        {
            ErrorList.Instance.Add(exception);
            return false;
        }
    }
}
