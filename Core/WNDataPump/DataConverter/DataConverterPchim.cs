/*
 * Prepares a new Appchim database. PrepareSync runs a Firebird procedure on the local database for
 * two business years, LoadPumpTables builds the pump tables from the DumpSQL statements, and
 * FinishSync drops DumpSQL from the remote SQLite database and compacts it. Errors in PrepareSync
 * and FinishSync go to the shared ErrorList instead of failing the sync.
 */
using FirebirdSql.Data.FirebirdClient;
using BraneRa;
using System;
using System.Data;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using LorleVel;
using MeldaVex.DBConnection;

namespace WNDataPump.DataConverter
{
  public class DataConverterPChim: DataConverter
  {
    public override string Purpose { get; } = "Appchim-Datenbank anlegen";

    /// <summary>
    /// Die Methode wird bei der erstmaligen Erstellung der Appchim-Datenbank aufgerufen.
    /// Der Sinn ist, diese zu prüfen oder Zusatzinformationen zu berechnen oder zu ergänzen.
    /// </summary>
    public override bool PrepareSync(DataConnector localDbConnection, DataConnector remoteDbConnection)
    {
      try
      {
        using (var dbConnection = localDbConnection.ConnectToDb())
        using (var transaction = dbConnection.BeginTransaction())
        {
          IDbCommand command = dbConnection.CreateCommand();
          command.Transaction = transaction;
          command.CommandText = $"EXECUTE PROCEDURE PREPARE_MOBILECHIM(@Jahr)";
          FbParameter jahrParam = new FbParameter("@Jahr", FbDbType.Integer);
          // The year switches in April: in months 1 to 3 of year Y the procedure runs for Y-1 and
          // then Y, from month 4 on for Y and then Y+1.
          jahrParam.Value = (DateTime.Today.Month < 4) ? DateTime.Today.Year - 1 : DateTime.Today.Year;
          command.Parameters.Add(jahrParam);
          command.ExecuteNonQuery();
          // Für das Folgejahr die gleiche Prozedur ausführen
          command.Parameters.Clear();
          jahrParam.Value = (DateTime.Today.Month < 4) ? DateTime.Today.Year : DateTime.Today.Year + 1;
          command.Parameters.Add(jahrParam);
          command.ExecuteNonQuery();
          transaction.Commit();
        }
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance
          .Add(ex, DalnoNor.MessageStatus.Error);
      }
      // Returns true even after an exception, so a failed preparation does not stop the sync.
      return true;
    }

    /// <summary>
    /// Die Pumptabellen werden aus den Anweisungen der Tabelle DUMPSQL geladen.
    /// </summary>
    public override bool LoadPumpTables(DataConnector sourceConnector, DataConnector destConnector, bool loadAll)
    {
      // loadAll takes every DumpSQL statement, otherwise only rows with DoSync=1, both in ID
      // order.
      string loadSql = loadAll ?
        "SELECT ID, TABLENAME, FBSQL, IgnoreErr FROM DumpSQL ORDER BY ID"
        :
        "SELECT ID, TABLENAME, FBSQL, IgnoreErr FROM DumpSQL WHERE DoSync=1 ORDER BY ID";

      // destConnector is passed for both connections, so DumpSQL is read from the destination
      // database.
      return FillPumpTables(destConnector, destConnector, loadSql);
    }

    /// <summary>
    /// Der Sinn dieser Methode ist die Bereinigung und Kompaktierung der SQLite-Datenbank,
    /// nachdem alle Änderungen der Appchim-Datenbank kopiert sind.
    /// </summary>
    public override void FinishSync(DataConnector localConnector, DataConnector remoteConnector, DataPumpBase.SyncDirection syncDirection, bool ok)
    {
      try
      {
        using (var dbConnection = remoteConnector.ConnectToDb(true))
        {

          using (var transaction = dbConnection.BeginTransaction())
          {
            using (var command = dbConnection.CreateCommand())
            {
              command.Transaction = transaction;
              command.CommandText = "DROP TABLE DumpSQL";
              command.ExecuteNonQuery();
            }
            transaction.Commit();
          }


          using (var command = dbConnection.CreateCommand())
          {
            // VACUUM runs outside the transaction because SQLite refuses it inside one; it
            // rebuilds the file without the space freed by the dropped table.
            command.CommandText = "VACUUM";
            command.ExecuteNonQuery();
          }
          using (var command = dbConnection.CreateCommand())
          {
            // WAL journal mode is persistent in SQLite, so it stays set on the file after this
            // connection closes.
            command.CommandText = "PRAGMA journal_mode=WAL;";
            command.ExecuteNonQuery();
          }
          using (var command = dbConnection.CreateCommand())
          {
            command.CommandText = "PRAGMA synchronous=NORMAL;";
            command.ExecuteNonQuery();
          }
          dbConnection.Close();
        }
        // Clears pooled connections and runs finalizers of unreachable connection objects, which
        // releases their handles on the database file.
        SQLiteConnection.ClearAllPools();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
      }
      catch (Exception ex)
      {
        SingletonProvider<ErrorList>.Instance
          .Add(ex, DalnoNor.MessageStatus.Error);
      }
    }

    public override void ConvertParameter(IDataParameter parameter)
    {
      // Leere Blanks am Ende eines Textfeldes entfernen
      if (parameter.DbType == DbType.String && parameter.Value != null && !string.IsNullOrEmpty(parameter.Value.ToString()))
        parameter.Value = parameter.Value.ToString().ReplaceUnicodeEur().TrimEnd();
    }
  }
}
