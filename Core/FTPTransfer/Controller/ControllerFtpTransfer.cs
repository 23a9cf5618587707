using System;
using BraneRa;
using FTPTransfer.Engine;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;

namespace FTPTransfer.Controller
{
    /// <summary>
    /// Runs the export of the due appointments (action 312, started by FoFtpTransfer on load). The
    /// window reads the StatusChangedEventArgs of every notification: the engine's steps count up
    /// from 1, an error comes as MessId -1 and leaves the window open, MessId 10 closes it.
    /// </summary>
    public class ControllerFtpTransfer : DbController
    {
        public const int ACTION_EXPORT = 312;

        private readonly DataModulFtpTransfer data;

        public ControllerFtpTransfer(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) :
            base(pfAdapter, viewGen)
        {
            data = DataProvider.GetDataModul("FTP") as DataModulFtpTransfer;
            SetDataEngine(data);
        }

        public void RunApplication()
        {
            ViewGenerator.RunApplication(null);
        }

        protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
        {
            return new FtpTransferDataProvider(this);
        }

        protected override bool InternalHandleAction(int actionId, object? actionParam, ref HandleActionResult? actionResult)
        {
            if (actionId != ACTION_EXPORT)
                return false;
            try
            {
                data.Export();
                InvokeNotifyChange(ACTION_EXPORT, new StatusChangedEventArgs(10, "Fertig"));
                return true;
            }
            catch (Exception exception)
            {
                HandleException(exception);
                InvokeNotifyChange(ACTION_EXPORT, new StatusChangedEventArgs(-1, exception.Message));
                return false;
            }
        }

        protected override bool InternalHandleException(Exception exception)
        {
            ErrorList.Instance.Add(exception);
            return false;
        }
    }
}
