/*
 * Creates the company row in the cloud database and keeps its ID for the rest of the sync.
 * PrepareSync reads the user name from the local Options table, inserts it with the serial key
 * into the remote Company table, reads the new ID back by serial key and commits. LoadPumpTables
 * adds no tables, so no data is copied, and FinishSync writes the outcome to the cloud log through
 * UpdateCloudLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuaneNo.Base;

namespace WNDataPump.DataConverter
{
  public class DataConverterCreateCompany: DataConverterCloud
  {
    public override string Purpose => "Anlegen der Firma in der Cloud-Datenbank";


    public override bool PrepareSync(DataConnector localConnector, DataConnector remoteConnector)
    {
      // Creation runs when base preparation fails or no company ID is known; if the base succeeds
      // and an ID is already set, the method returns true without touching either database.
      if (!base.PrepareSync(localConnector, remoteConnector) || !CompanyId.HasValue)
      {
        // Nutzername besorgen
        string username = null;
        try
        {
          using (var localDb = localConnector.ConnectToDb())
          {
            if (localDb == null) throw new Exception("Lokale Datenbankverbindung konnte nicht hergestellt werden.");
            using (var transaction = localDb.BeginTransaction())
            {
              IDbCommand command = localDb.CreateCommand();
              command.Transaction = transaction;
              command.CommandText = "SELECT Wert FROM Options WHERE Name='USERNAME'";
              // A missing USERNAME row leaves username null; the local transaction serves only
              // this read and is disposed without a commit.
              username = command.ExecuteScalar()?.ToString();
            }

          }
        }
        catch (Exception ex)
        {
          ErrorMessage = "Fehler bei der Ermittlung des Usernamens: " + ex.Message;
          return false;
        }

        // Company in Cloud anlegen
        try
        {
          using (var remoteDb = remoteConnector.ConnectToDb())
          {
            using (var transaction = remoteDb.BeginTransaction())
            {
              IDbCommand command = remoteDb.CreateCommand();
              command.Transaction = transaction;
              command.CommandText = "INSERT INTO Company(Name, Serialkey) VALUES (@Name, @Serialkey)";
              IDbDataParameter param = command.CreateParameter();
              param.ParameterName = "@Name";
              param.DbType = DbType.String;
              param.Value = username;
              command.Parameters.Add(param);
              param = command.CreateParameter();
              param.ParameterName = "@Serialkey";
              param.DbType = DbType.String;
              param.Value = SerialKey;
              command.Parameters.Add(param);
              command.ExecuteNonQuery();
              command = remoteDb.CreateCommand();
              command.Transaction = transaction;
              command.CommandText = "SELECT ID FROM Company WHERE Serialkey=@Serialkey";
              param = command.CreateParameter();
              param.ParameterName = "@Serialkey";
              param.DbType = DbType.String;
              param.Value = SerialKey;
              command.Parameters.Add(param);
              // The ID is looked up by serial key inside the same transaction, so the uncommitted
              // insert is visible; 'as int?' yields null unless the provider returns a boxed int,
              // and SetCompanyId then receives null.
              int? companyId = command.ExecuteScalar() as int?;
              SetCompanyId(companyId);
              transaction.Commit();
            }
          }
        }
        catch (Exception ex)
        {
          ErrorMessage= "Fehler beim Eintragen der Firma in die Cloud: " + ex.Message;
          return false;
        }
      }
      return true;
    }


    public override bool LoadPumpTables(DataConnector sourceConnector, DataConnector destConnector, bool loadAll)
    {
      // Für diesen Pumptyp sind keine PumpTables nötig, es werden keine Daten kopiert, das Anlegen erfolgt in PrepareSync
      return true;
    }


    public override void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
      // In Log_Cloud eintragen
      try
      {
        // One entry per call: on success Msg carries the company ID, otherwise the ErrorMessage
        // set in PrepareSync, with Success 'J' or 'N'.
        List<ELog_cloud> logEntities = new List<ELog_cloud>{new ELog_cloud {Id=(int)LogTypes.CreateCompany, 
                                                                                  Msg = ok? CompanyId.ToString(): ErrorMessage,
                                                                                  Success = ok? "J": "N"}};
        UpdateCloudLog(localConnector, logEntities);
      }
      catch (Exception ex)
      {
        // Logging failures are not rethrown; they only overwrite ErrorMessage.
        ErrorMessage = "Fehler beim Eintragen der Company in LOG_CLOUD: " + ex.Message;
      }
    }
  }
}
