/*
 * Connects the INK application to its data layer: the constructor fetches the module named "INK"
 * and makes it the data engine, and the action and exception hooks report to the user or to the
 * shared error list.
 */
using BraneRa;
using System;
using INK.Engine;
using LorleVel;
using LorleVel.MVC;
using static LorleVel.UnitTypeDefs;
using MeldaVex.DBLoader;

namespace INK.Controller
{
    public class ControllerInk : DbController
    {
        private readonly DataModuleInk data;
        //-----------------------------
        public void RunApplication()
        {
            ViewGenerator.RunApplication(null);
        }
        //--------------------------------------------------------
        #region Data provider
        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return new InkDataProvider(this);
        }
        #endregion

        public ControllerInk(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) :
            base(pfAdapter, viewGen)
        {
            // The as cast gives null instead of throwing when the returned module is not a
            // DataModuleInk.
            data = DataProvider.GetDataModul("INK") as DataModuleInk;
            SetDataEngine(data);
        }

        protected override bool InternalHandleAction(int actionId, Object actionParam, ref HandleActionResult actionResult)
        {
            switch (actionId)
            {
                // A null actionParam leaves the module name empty in the message; every action,
                // handled or not, returns false.
                case 500: //Modul nicht enthalten
                    ViewGenerator.ShowMessage("Modul " + actionParam?.ToString() + " ist nicht lizensiert", "Fehler", MessageTyp.OK);
                    break;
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
