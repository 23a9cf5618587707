/*
 * Drives pumping between a local database and a cloud database for one company. PrepareSync must
 * run first. It reads the serial key from the local Options table and looks up the matching
 * Company ID remotely. ConvertParameter and FinishSync both read that stored id. LoadPumpTables
 * supplies the table list from DumpSQL joined to LOG_TABLES. PrepareTransaction switches off
 * activity recording on the destination before rows are written, with SQL that depends on the sync
 * direction. FinishSync records the outcome in the local LOG_CLOUD table.
 */
using BraneRa;
using System;
using System.Collections.Generic;
using System.Data;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace WNDataPump.DataConverter;

public class DataConverterCloud : DataConverter
{
    public override string Purpose => "Anlegen der Cloud-Datenbank";
    /// <summary>
    /// Both fields are set by PrepareSync and stay null until it succeeds. Subclasses read them
    /// through the properties below and can change the id only through SetCompanyId.
    /// </summary>
    private string? serialKey;
    private int? companyId;
    protected string? SerialKey => serialKey;
    protected int? CompanyId => companyId;

    protected void SetCompanyId(int? id)
    {
        companyId = id;
    }

    public override bool LoadPumpTables(DataConnector sourceConnector, DataConnector destConnector, bool loadAll)
    {
        // With loadAll every DumpSQL row is loaded; otherwise only tables whose LOG_TABLES.DoSync
        // is 1. Both queries order by D.ID, so tables are pumped in that order. The column order
        // matches what the PumpTableBase reader constructor expects.
        var sqlCommand = loadAll?
            @"SELECT D.ID, LT.tabname, FBSQL, IgnoreErr
                                            FROM DumpSQL D
                                            JOIN LOG_TABLES LT ON D.TABID=LT.TABID
                                            ORDER BY D.ID":@"SELECT D.ID, LT.tabname, FBSQL, IgnoreErr
                                            FROM DumpSQL D
                                            JOIN LOG_TABLES LT ON D.TABID=LT.TABID
                                            WHERE LT.DoSync=1 ORDER BY D.ID";
        return FillPumpTables(sourceConnector, destConnector, sqlCommand);
    }

    // Perpare the Connection to the Target-Database
    public override bool PrepareTransaction(DataPumpBase.SyncDirection syncDirection, IDbTransaction destTrans)
    {
        try
        {
            // Both commands run inside destTrans. SET LOCAL lasts only until that transaction
            // ends, so the setting cannot leak into later transactions.
            if (syncDirection == DataPumpBase.SyncDirection.FromCloud)
            {
                // Set log_actities off for Data coming from cloud
                var commandDest = destTrans.Connection!.CreateCommand();
                commandDest.Transaction= destTrans;
                commandDest.CommandText="EXECUTE PROCEDURE Switch_Recording(1)";
                commandDest.ExecuteNonQuery();
            }
            else
            {
                // Set log_activities off for Data coming from TargetDb
                var commandDest = destTrans.Connection!.CreateCommand();
                commandDest.Transaction = destTrans;
                commandDest.CommandText = @"SET LOCAL winchim.log_activities = 'off'";
                commandDest.ExecuteNonQuery();
            }

            // Returns true after either branch. Any exception is logged, stored in ErrorMessage
            // and reported as false.
            return true;
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            ErrorMessage= "Fehler beim Starten der Transaction: " + ex.Message;
            return false;
        }
    }

    public  override bool PrepareSync(DataConnector localConnector, DataConnector remoteConnector)
    {
        // Read Serialnumber out of local Options
        try
        {
            using IDbConnection sourceConn = localConnector.ConnectToDb(false);
            // Throwing here routes a missing connection into the catch below, which returns false
            // with a message.
            if (sourceConn == null)
            {
                throw new Exception("Lokale Datenbankverbindung konnte nicht hergestellt werden.");
            }

            using IDbTransaction srcTrans = sourceConn.BeginTransaction();
            {
                var command = sourceConn.CreateCommand();
                command.Transaction = srcTrans;
                command.CommandText = "SELECT Wert FROM Options WHERE Name='SERIALKEY'";
                // ExecuteScalar yields null when no SERIALKEY row exists, leaving serialKey null.
                serialKey = command.ExecuteScalar()?.ToString();
            }
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            ErrorMessage = "Fehler bei der Ermittlung der Seriennummer: " + ex.Message;
            return false;
        }
        // Read CompanyId out of remote DB
        try
        {
            using IDbConnection destConn = remoteConnector.ConnectToDb(false);
            using IDbTransaction destTrans = destConn.BeginTransaction();
            {
                var command = destConn.CreateCommand();
                command.Transaction = destTrans;
                command.CommandText = "SELECT ID FROM Company WHERE Serialkey=@Serialkey";
                var serialParam = command.CreateParameter();
                serialParam.ParameterName = "@Serialkey";
                serialParam.DbType = DbType.String;
                // A null serial key is sent as an empty string, which makes the lookup find no
                // company instead of failing.
                serialParam.Value = serialKey ?? string.Empty;
                command.Parameters.Add(serialParam);
                // The as-cast yields null whenever the scalar is not a boxed int. That covers no
                // row and DBNull.
                companyId = command.ExecuteScalar() as int?;
                // PrepareCloudDb runs even when companyId is null, inside the same transaction and
                // before the commit. Any work it does is committed together with the lookup.
                PrepareCloudDb(destTrans, companyId);
                destTrans.Commit();
            }

            // A missing company is a failure: ErrorMessage names the serial key and false is
            // returned.
            if (!companyId.HasValue)
                ErrorMessage = "Keine Firma mit der Seriennummer " + serialKey + " in der Cloud-Datenbank gefunden.";
            return companyId.HasValue;
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            ErrorMessage = "Fehler bei der Ermittlung der CompanyID: " + ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Checks are exclusive and the first match wins. Any non-null string parameter only has NUL
    /// characters removed, so "A\0B" becomes "AB", and it returns before the name checks.
    /// </summary>
    public override void ConvertParameter(IDataParameter parameter)
    {
        if (parameter == null)
            return;
        if (parameter.DbType == DbType.String &&
            parameter.Value != null && parameter.Value != DBNull.Value)
        {
            parameter.Value = parameter.Value?.ToString()?.Replace("\0", "");
            return;
        }

        // The name is compared case-insensitively. The value becomes the company id found by
        // PrepareSync, or null if none was found.
        if (parameter.ParameterName.Equals("@Companyid", StringComparison.CurrentCultureIgnoreCase))
        {
            parameter.Value = companyId;
            return;
        }

        if ((parameter.ParameterName.Equals("@Leckratesoll", StringComparison.CurrentCultureIgnoreCase) ||
             parameter.ParameterName.Equals("@Leckrateist", StringComparison.CurrentCultureIgnoreCase)))
        {
            if (parameter.Value == null || parameter.Value == DBNull.Value)
                return;
            // Leak-rate values of 10000 or more are replaced by DBNull, so 12500 becomes DBNull
            // while 9999.5 is kept. Convert.ToDecimal throws if the value is not numeric.
            if (Convert.ToDecimal(parameter.Value) >= 10000)
                parameter.Value = DBNull.Value;
        }
    }

    public override void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
        try
        {
            // One entry keyed by the DataPump log type. It carries the company id as text on
            // success or ErrorMessage on failure, with Success "J" or "N".
            List<ELog_cloud> cloudLogEntries =
            [
                new ELog_cloud
                {
                    Id = (int)LogTypes.DataPump,
                    Msg = ok ? companyId.ToString() : ErrorMessage,
                    Success = ok ? "J": "N"
                }
            ];
            // Failures while writing the log are only recorded and put in ErrorMessage; they never
            // reach the caller.
            UpdateCloudLog(localConnector, cloudLogEntries);
        }
        catch (Exception ex)
        {
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            ErrorMessage = "Fehler beim Eintragen des DataPumps in LOG_CLOUD: " + ex.Message;
        }
    }

    protected virtual void PrepareCloudDb(IDbTransaction trans, int? companyId)
    {
    }

    /// <summary>
    /// Throws on a missing connection. FinishSync catches that.
    /// </summary>
    protected void UpdateCloudLog(DataConnector localConnector, List<ELog_cloud> logEntries)
    {
        using IDbConnection? localConn = localConnector.ConnectToDb(false);
        if (localConn == null)
        {
            throw new Exception("Lokale Datenbankverbindung konnte nicht hergestellt werden.");
        }
        {
            using IDbTransaction localTrans = localConn.BeginTransaction();
            {
                var command = localConn.CreateCommand();
                command.Transaction = localTrans;
                // The statement updates or inserts, matching on ID, so each log type keeps a
                // single row that every run overwrites.
                command.CommandText =
                    "UPDATE OR INSERT INTO LOG_CLOUD(ID, MSG, SUCCESS) VALUES (@Id, @Msg, @Success) MATCHING (ID)";
                foreach (var logEntry in logEntries)
                {
                    // Parameters are cleared and rebuilt for every entry, so the one command can
                    // be reused across the loop.
                    command.Parameters.Clear();
                    var param = command.CreateParameter();
                    param.ParameterName = "@Id";
                    param.DbType = DbType.Int32;
                    param.Value = logEntry.Id;
                    command.Parameters.Add(param);
                    param = command.CreateParameter();
                    param.ParameterName = "@Msg";
                    param.DbType = DbType.String;
                    param.Value = logEntry.Msg;
                    command.Parameters.Add(param);
                    param = command.CreateParameter();
                    param.ParameterName = "@Success";
                    param.DbType = DbType.String;
                    param.Value = logEntry.Success;
                    command.Parameters.Add(param);

                    command.ExecuteNonQuery();
                }

                // All entries are committed together. An exception before this point disposes the
                // transaction uncommitted.
                localTrans.Commit();
            }
        }
    }
}
