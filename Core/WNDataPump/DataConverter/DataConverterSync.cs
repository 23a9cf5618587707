using System;
using System.Collections.Generic;
using System.Data;
using QuaneNo.Base;
using MeldaVex;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using CSEngine.Tables;
using BraneRa;
using Npgsql;

namespace WNDataPump.DataConverter
{
  /// <summary>
  /// Transfers change records between the local database and the cloud; direction is chosen by
  /// SyncBackFromCloud.
  /// </summary>
  public class DataConverterSync: DataConverterCloud
  {
    public override string Purpose => "Synchronisation der Cloud-Datenbank";

    public bool SyncBackFromCloud { get; set; }

    /// <summary>
    /// Set by PrepareCommitSync when data was committed; reset each time pump tables are loaded.
    /// </summary>
    private bool dataAvailable = false;

    /// <summary>
    /// Im Gegensatz zur Grundklasse werden die Pumptabellen hier aus den Änderungstabellen ermittelt.
    /// </summary>
    /// <param name="sourceConnector">Verbindung zur Quelle der Änderungen</param>
    /// <param name="destConnector">Verbindung zum Ziel der Änderungstabellen</param>
    public override bool LoadPumpTables(DataConnector sourceConnector, DataConnector destConnector, bool loadAll)
    {
       dataAvailable = false;
      // ParameterLoader reads CompanyId.Value and throws when no company id is set; the exception
      // is caught in FillChangesTables.
      return FillChangesTables(sourceConnector, SyncBackFromCloud, destConnector, ParameterLoader);
    }

    public override void AdaptSelectSql(IDbCommand dbCommand, string selectSql)
    {
      // Only cloud (PostgreSQL) commands get the company filter; other connections keep the
      // statement unchanged.
      if ((dbCommand.Connection is NpgsqlConnection) && CompanyId.HasValue)
      {
        // In der Cloud muss auf die CompanyId gefiltert werden. Die WHERE-Klausel muss ggf. erweitert werden.
        if (selectSql.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase) > 0)
          selectSql += " AND CompanyID=@CompanyId";
        else
          selectSql += " WHERE CompanyID=@CompanyId";
        // Existing parameters are cleared, so parameters meant for the statement must be added
        // after this call.
        dbCommand.Parameters.Clear();
        IDbDataParameter param = dbCommand.CreateParameter();
        param.ParameterName = "@Companyid";
        param.DbType = DbType.Int32;
        param.Value = CompanyId.Value;
        dbCommand.Parameters.Add(param);
      }
      dbCommand.CommandText = selectSql;
    }


    /// <summary>
    /// Die Kandidaten für zu konvertierende Tabellen werden aus LOG_ACTIVITIES (Cloud Upload)
    /// bzw. CLOUD_ACTIVITIES (Cloud Download) gelesen. Für jeden Eintrag wird im Ziel eine Änderungstabelle ermittelt.
    /// </summary>
    /// <param name="sourceConnector">Verbindung zur Datenbank mit den Aktivitäten</param>
    /// <param name="syncBack">Richtung der Cloud-Tabellen oder der Lokalen Tabellen</param>
    /// <param name="destConnector">Verbindung zum Ziel der Änderungstabellen</param>
    /// <param name="parameterLoader">Methode für besondere Parameter</param>
    /// <returns>Kann false zurückgeben, wenn das Lesen nicht geklappt hat</returns>                          
    private bool FillChangesTables(DataConnector sourceConnector, bool syncBack, DataConnector destConnector, Action<IDbCommand> parameterLoader)
    {
      try
      {
        // Sourcetabellen (LOG_ACTIVITIES bzw. CLOUD_ACTIVITIES) werden geladen. 
        var sourceTables = new RecordList<RecordActivity>();
        TablesSync sourceDescriptions = new TablesSync();
        // Download reads CLOUD_ACTIVITIES, upload reads LOG_ACTIVITIES.
        TableDescription descActivities = syncBack ?
          sourceDescriptions.GetTableDescription("CLOUD_ACTIVITIES")
          :
          sourceDescriptions.GetTableDescription("LOG_ACTIVITIES");
        using (var sourceDb = sourceConnector.ConnectToDb())
        using (var sourceTransaction = sourceDb.BeginTransaction())
        {
          IDbCommand cmdSelect = sourceDb.CreateCommand();
          cmdSelect.Transaction = sourceTransaction;
          cmdSelect.CommandText = descActivities.SelectQuery;
          parameterLoader?.Invoke(cmdSelect);
          // PumpTables leeren
          PumpTables = new List<PumpTableBase>();
          using (var reader = cmdSelect.ExecuteReader())
          {
            while (reader.Read())
            {
              RecordActivity activity = Activator.CreateInstance(typeof(RecordActivity)) as RecordActivity;
              if (activity != null)
              {
                activity.Table = descActivities;
                sourceTables.Add(activity);
                // Table must be assigned before LoadFromReader so the record knows its column
                // layout.
                activity.LoadFromReader(reader, null);
              }
            }
          }

          // Aus jeder Change-Tabelle entsteht ein Eintrag in der Destination (Lokale bzw. CloudChangesDB)
          foreach (RecordActivity activity in sourceTables)
          {
            // Change tables are resolved after the reader is closed, one per activity row, in the
            // order read.
            PumpTableBase pumpTable = destConnector.GetChangeTable(activity);
            PumpTables.Add(pumpTable);
          }
          return true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = "Fehler beim Laden der zu synchronisierenden Änderungen: " + ex.Message;
        SingletonProvider<ErrorList>.Instance
          .Add(ex, DalnoNor.MessageStatus.Error);
        return false;
      }
    }



    /// <summary>
    /// Fügt der Liste der Kommandoparameter die Firmen-ID hinzu
    /// </summary>
    private void ParameterLoader(IDbCommand cmdSelect)
    {
      IDbDataParameter param = cmdSelect.CreateParameter();
      param.ParameterName = "@Companyid";
      param.DbType = DbType.Int32;
      param.Value = CompanyId.Value;
      cmdSelect.Parameters.Add(param);
    }



    /// <summary>
    /// Eine Änderung in der Sourcetabelle Activities wird vermerkt (Cloudsync=J).
    /// </summary>
    /// <param name="sourceTransaction">Sync-Transaktion</param>
    /// <param name="pumpTable">Aktuell behandelte Änderungstabelle</param>
    public override void StoreProcessing(IDbTransaction sourceTransaction, PumpTableBase pumpTable)
    {
      try
      {
        // Runs inside the sync transaction, so the CloudSync mark is rolled back with it.
        IDbCommand sourceCommand = sourceTransaction.Connection.CreateCommand();
        sourceCommand.Transaction = sourceTransaction;
        // Goes through AdaptSelectSql so cloud rows are also limited to the current company; that
        // call clears parameters, so @LOGID is added after it.
        AdaptSelectSql(sourceCommand, "UPDATE LOG_ACTIVITIES SET CloudSync='J' WHERE LOGID=@LOGID");
        IDbDataParameter param = sourceCommand.CreateParameter();
        param.ParameterName = "@Logid";
        param.DbType = DbType.Int32;
        param.Value = pumpTable.Id;
        sourceCommand.Parameters.Add(param);
        sourceCommand.ExecuteScalar();
      }
      catch (Exception ex)
      {
        // A failed mark is only logged and does not abort the sync.
        SingletonProvider<ErrorList>.Instance
          .Add(ex, DalnoNor.MessageStatus.Error);
      }
    }

    /// <summary>
    /// Es wird festgehalten, dass Daten übertragen wurden, 
    /// um im FinishSync später Einträge in die LOG_CLOUD zu machen.
    /// </summary>
    public override void PrepareCommitSync(IDbTransaction sourceTransaction, string tableName, DataPumpBase.SyncDirection syncDirection)
    {
      dataAvailable = true;
    }

    /// <summary>
    /// Bei einer Synchronisation gehen die Einträge in die Log-Tabelle.
    /// </summary>
    public override void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
      // In Log_Cloud eintragen
      try
      {
        // Direction picks the Upload or Download log type.
        List<ELog_cloud> logEntities = new List<ELog_cloud>{new ELog_cloud {Id=(syncDirection==DataPumpBase.SyncDirection.ToCloud? (int)LogTypes.Upload : (int)LogTypes.Download), 
                                                                                  Msg = ok? CompanyId.ToString(): ErrorMessage,
                                                                                  Success = ok? "J": "N"}};
        // The extra Swiping entry is written only after a successful download that actually
        // committed data.
        if (ok && dataAvailable && syncDirection == DataPumpBase.SyncDirection.FromCloud)
          logEntities.Add(new ELog_cloud
          {
            Id = (int)LogTypes.Swiping,
            Msg = CompanyId.ToString(),
            Success = "J"
          });
        UpdateCloudLog(localConnector, logEntities);
      }
      catch (Exception ex)
      {
        ErrorMessage = "Fehler beim Eintragen des DataPumps in LOG_CLOUD: " + ex.Message;
      }
    }
  }
}
