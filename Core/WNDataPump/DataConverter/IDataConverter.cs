/*
 * Contract each converter implements for one sync run: besides preparation and pump-table loading
 * it receives per-table callbacks such as StoreProcessing and PrepareCommitSync, a final
 * FinishSync with the overall ok flag, and exposes ErrorMessage for failure text.
 */
using System.Collections.Generic;
using System.Data;

namespace WNDataPump.DataConverter
{
  public interface IDataConverter
  {
    void ConvertParameter(IDataParameter parameter);
    /// <summary>
    /// Vorbereitung der Synchronisation, bevor Daten kopiert werden.
    /// </summary>
    /// <returns>true, wenn die Vorbereitung erfolgreich war</returns>
    bool PrepareSync(DataConnector localDbConnection, DataConnector remoteDbConnection);
    /// <summary>
    /// Die Pumptabellen werden gefüllt.
    /// </summary>
    bool LoadPumpTables(DataConnector sourceDb, DataConnector dataConnector, bool loadAll);
    void StoreProcessing(IDbTransaction sourceTransaction, PumpTableBase pumpTable);
    void PrepareCommitSync(IDbTransaction sourceTransaction, string tableName, DataPumpBase.SyncDirection syncDirection);
    bool PrepareTransaction(DataPumpBase.SyncDirection syncDirection, IDbTransaction destTrans);
    void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok);
    int GetCommitIntervall(int defaultIntervall);
    string ErrorMessage { get; }
    string Purpose { get; }
    List<PumpTableBase> PumpTables { get; }
    /// <summary>
    /// Implementations set CommandText from selectSql and may first extend it and replace the
    /// parameters, as the cloud sync converter does when it adds a CompanyID filter.
    /// </summary>
    void AdaptSelectSql(IDbCommand dbCommand, string selectSql);
  }
}
