/*
 * Handles three sync tasks about the local database and server identity. Task 7 checks the
 * database version and then installs updates through the CommunicationHandler module. Task 50
 * writes a database request file for the user passed with the task. Task 4 reads the SERVER table
 * and hands the rows to the controller's CheckServerName action. Each of these reports WorkDone
 * and acceptance once it has run.
 */
using System;
using System.IO;
using LorleVel;
using QuaneNo.Base;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncHandler;

public class SyncUpdater : SyncBase
{
    private readonly TableCollection tableDefinition;
    private SyncWorker.CommunicationHandler communicationhandler;

    public SyncUpdater(ControllerBase cont) : base(cont)
    {
        tableDefinition = new TablesChanges(DevInfo.Config.IsPc);
    }

    protected SyncWorker.CommunicationHandler Communicationhandler => communicationhandler ??= Ctrl.DataProvider.GetDataModul("CommunicationHandler") as SyncWorker.CommunicationHandler;
    protected IDbConnectionModul DbConn => Controller?.DbConnection;

    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
        switch (syncTask.TaskId)
        {
            case 7:
                CheckDbVersion();
                Communicationhandler.InstallUpdates();
                SyncState.WorkDone = true;
                return true;
            case 50:
                // TaskParams is cast with as, so anything that is not a RecordAnwender arrives as
                // null.
                RequestDatabase(syncTask.TaskParams as RecordAnwender);
                SyncState.WorkDone = true;
                return true;
            case 4:
                CheckServerName();
                SyncState.WorkDone = true;
                return true;
        }
        return false;
    }

    private void CheckServerName()
    {
        var rec = new RecordList<RecordAnwender>();
        var desc = tableDefinition.GetTableDescription("SERVER");
        DbConn.QuickFill(desc, rec);
        // The rows are given to the controller twice: as ExchangeObject and as the action
        // argument.
        Controller.ExchangeObject = rec;
        Controller.HandleAction(JALVORO.Controller.ActionId.CheckServerName, rec);
    }

    private void RequestDatabase(RecordAnwender dieserAnwender)
    {
        if (!Controller.IsInDemo)
        {
            // The request is written to the LOG folder as a file named 0_, then the user name, an
            // underscore, today's date as yyyyMMdd, and .new.
            MhFunctions.SaveToFile($"RequestDatabase:{dieserAnwender.Name};", Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"),
                $"0_{dieserAnwender.Name}_{DateTime.Today:yyyyMMdd}.new"), null);
        }
    }

    private void CheckDbVersion()
    {
        // PC installations skip the version check, so they never request a database from here.
        if (Controller.DevInfo.Config.IsPc)
        {
            return;
        }

        var cReadVersion = new RecordList<RecordKennung>();
        cReadVersion.Clear();
        DbConn.QuickFill(tableDefinition.GetTableDescription("OPTIONSDBVERSION"), cReadVersion);
        // An empty version table and a stored version below 3.3.0 both lead to a database request
        // for this device's user.
        if (cReadVersion.Count == 0)
        {
            RequestDatabase(DevInfo.DbLoader.DieserAnwender);
            return;
        }

        if (cReadVersion[0].Name.GetVersionNumber() < "3.3.0".GetVersionNumber())
        {
            RequestDatabase(DevInfo.DbLoader.DieserAnwender);
        }
    }
}
