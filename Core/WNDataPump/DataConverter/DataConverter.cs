/*
 * Defines the base for data-pump converters. It supplies hooks that by default do nothing or
 * return success, so a subclass overrides only the steps it needs: select-SQL adaptation,
 * parameter conversion, pre-sync and per-transaction preparation, commit interval and finishing.
 * FillPumpTables is the shared loader that subclasses call from LoadPumpTables. It runs a query on
 * the source and turns each result row into one PumpTableBase built by the destination connector.
 * Failures are reported through ErrorMessage and ErrorList rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BraneRa;
using MeldaVex.DBConnection;

namespace WNDataPump.DataConverter;

public abstract class DataConverter : IDataConverter
{
    /// <summary>
    /// Null until FillPumpTables runs. It is replaced by a new list on each call once the source
    /// command exists.
    /// </summary>
    public List<PumpTableBase> PumpTables { get; protected set; }
    public virtual string ErrorMessage { get; protected set; }

    public virtual void AdaptSelectSql(IDbCommand dbCommand, string selectSql)
    {
        // The default passes the SQL through unchanged. Overrides may rewrite it or set other
        // command properties.
        dbCommand.CommandText = selectSql;
    }

    // Perpare the Connection to the Source-Database
    protected bool FillPumpTables(DataConnector sourceConnector, DataConnector destConnector, string loadCommand)
    {
        // The destination connector picks the concrete PumpTableBase type. Each row must carry ID,
        // table name, select SQL and ignore-errors flag in columns 0 to 3, as the reader
        // constructor of PumpTableBase reads them.
        try
        {
            using IDbConnection sourceConn = sourceConnector.ConnectToDb(true);
            using IDbTransaction srcTrans = sourceConn.BeginTransaction();
            using (IDbCommand commandSource = sourceConn.CreateCommand())
            {
                commandSource.Transaction = srcTrans;
                commandSource.CommandText = loadCommand;
                PumpTables = new List<PumpTableBase>();
                using var dataReader = commandSource.ExecuteReader();
                while (dataReader.Read())
                {
                    var pumpTable = destConnector.GetDumpTable(dataReader);
                    PumpTables.Add(pumpTable);
                }
            }

            srcTrans.Commit();
           sourceConn.Close();
            return true;
        }
        catch (Exception ex)
        {
            // Any failure returns false. If reading stops mid-way, PumpTables keeps the rows added
            // before the error.
            ErrorMessage = "Fehler beim Laden der zu synchronisierenden Tabellen: " + ex.Message;
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            return false;
        }
    }

    public virtual void ConvertParameter(IDataParameter parameter)
    {
    }

    public abstract string Purpose { get; }

    public virtual bool PrepareSync(DataConnector localDbConnection, DataConnector remoteDbConnection)
    {
        return true;
    }

    public virtual void StoreProcessing(IDbTransaction sourceTransaction, PumpTableBase pumpTable)
    {
    }

    public virtual void PrepareCommitSync(IDbTransaction sourceTransaction, string tableName,
        DataPumpBase.SyncDirection syncDirection)
    {
    }

    public virtual bool PrepareTransaction(DataPumpBase.SyncDirection syncDirection, IDbTransaction destTrans)
    {
        return true;
    }

    /// <summary>
    /// The caller's interval is returned unchanged unless a subclass overrides it.
    /// </summary>
    public virtual int GetCommitIntervall(int defaultIntervall)
    {
        return defaultIntervall;
    }

    public abstract bool LoadPumpTables(DataConnector sourceConnector, DataConnector destConnector, bool loadAll);

    public virtual void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
    }
}
