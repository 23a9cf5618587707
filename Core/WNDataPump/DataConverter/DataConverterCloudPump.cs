using System.Data;
using MeldaVex.DBConnection;

namespace WNDataPump.DataConverter;

/// <summary>
/// Full upload: the company's cloud data is deleted first and every table is committed on its own.
/// </summary>
public class DataConverterCloudPump : DataConverterCloud
{
    public override int GetCommitIntervall(int defaultIntervall)
    {
        return 1;
    }

    /// <summary>
    /// Marks every local activity that is not yet synced as synced when ok is true, and does so
    /// before the log entry is written.
    /// </summary>
    public override void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
        // Records which has been transfered to the cloud will be marked as synchronized
        // in local db
        if (ok)
        using (IDbConnection? localConn = localConnector.ConnectToDb(false))
        {
            using var localTrans = localConn!.BeginTransaction();
            var localCommand = localTrans.Connection!.CreateCommand();
            localCommand.Transaction = localTrans;
            localCommand.CommandText = @"UPDATE LOG_ACTIVITIES SET CloudSync='J' WHERE CloudSync IS NULL";
            localCommand.ExecuteScalar();
            localTrans.Commit();
        }
        base.FinishSync(localConnector, remoteConnector, syncDirection, ok);
    }

    protected override void PrepareCloudDb(IDbTransaction trans, int? companyId)
    {
        // Skipped when no company was found; otherwise the delete runs in the same transaction
        // that PrepareSync commits.
        if(companyId.HasValue)
        { 
            var destCommand = trans.Connection!.CreateCommand();
            destCommand.Transaction = trans;
            destCommand.CommandText = @"CALL public.delete_company(" + companyId.Value + ")";
            destCommand.ExecuteNonQuery();
        }
    }
}
