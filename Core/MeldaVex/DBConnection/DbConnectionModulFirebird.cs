/*
 * Builds Firebird connection strings from account or login parameters and supplies the
 * Firebird-specific parts a DbConnectionModulBase needs: EFbConnection wrappers, commands whose
 * SQL first passes through FbSqlConverter, ISO8859_1 parameters, row-lock SQL and write
 * transactions. The client library is chosen from the database path: ".fb3" or ".fb5" in the path
 * selects a matching client DLL, and any other path gets the FB 1.5 one. BeginTransaction casts
 * its connection to EFbConnection, so it relies on connections created by CreateDbConnection.
 */
using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using LorleVel;
using LorleVel.Interfaces;

namespace MeldaVex.DBConnection
{



    // ReSharper disable once UnusedType.Global
    public class DbConnModul : DbConnectionModulFirebird
    {
        /// <summary>
        /// Passes the configuration straight to DbConnectionModulFirebird and adds no behaviour of
        /// its own.
        /// </summary>
        public DbConnModul(IDbConfiguration configuration) : base(configuration)
        {
        }
    }

    

    public class DbConnectionModulFirebird : DbConnectionModulBase
    {
  /// <summary>
  /// These names become the ClientLibrary key of every connection string that GetConnectionStr
  /// builds.
  /// </summary>
  private const string KO_LIBRARY_FB15 = "fbclient.dll";
          private const string KO_LIBRARY_FB30 = "fb3client.dll";
          private const string KO_LIBRARY_FB50 = "fb5client.dll;";


          /// <summary>
          /// Commits the work done so far and keeps the transaction open for further statements.
          /// Null and transactions of other providers fail the type test and are left untouched.
          /// </summary>
          public static void CommitRetaining(IDbTransaction transaction)
          {
              if (transaction is FbTransaction fbTransaction)
              {

                  fbTransaction.CommitRetaining();
              }
          }


          /// <summary>
          /// Searches for the substring, not the actual suffix, so "shop.fb3" and "old.fb3.bak"
          /// both give ".fb3". Every other name gives ".fdb", including one that contains ".fb5". A
          /// null name throws.
          /// </summary>
          protected override string GetDbExtension(string dbFileName)
          {

              if (dbFileName.Contains(".fb3", StringComparison.InvariantCultureIgnoreCase))
              {
                  return ".fb3";
              }

              return ".fdb";
          }



          public DbConnectionModulFirebird(IDbConfiguration configuration) : base(configuration)
        {

        }



        protected override string GetConnectionString( DbParams login)
        {

     
            return GetConnectionStr(login);

            
        }


        /// <summary>
        /// Checks three cases in order. With no server, or the server "LOCAL" in any case, it
        /// connects to LOCALHOST with the given port. A named server without a port omits the Port
        /// key. Otherwise Port is appended. Example: server "db1", port "3050" and path
        /// "C:\data\shop.fb3" give Server=db1;...;Database=C:\data\shop.fb3;
        /// Port=3050;ClientLibrary=fb3client.dll.
        /// </summary>
        public static string GetConnectionStr(IDbAccount login)
        {
            string port = login.Port;


            string clientLibrary;
            if (login.DbConnection.Contains(".fb3", StringComparison.InvariantCultureIgnoreCase))
            {
                clientLibrary = KO_LIBRARY_FB30;
            }
            else if (login.DbConnection.Contains(".fb5", StringComparison.InvariantCultureIgnoreCase))
            {
            	clientLibrary = KO_LIBRARY_FB50;
            }
            else
            {
                clientLibrary = KO_LIBRARY_FB15;

            }





            if (string.IsNullOrEmpty(login.Server) || "LOCAL".Equals(login.Server, StringComparison.CurrentCultureIgnoreCase))
            {

                    return string.Format(
	                "Server=LOCALHOST;User={1};Password={2};role={3};Charset=ISO8859_1;Database={4};Port={0};ClientLibrary={5}",
	                login.Port, login.Username, login.Password, login.Role, login.DbConnection, clientLibrary);
            }


            if (string.IsNullOrEmpty(port))
            {

                    return string.Format("Server={0};User={1};Password={2};role={3};Charset=ISO8859_1;Database={4};ClientLibrary={5}", login.Server,
	                login.Username, login.Password, login.Role, login.DbConnection, clientLibrary);
            }

                return string.Format("Server={0};User={1};Password={2};role={3};Charset=ISO8859_1;Database={4}; Port={5};ClientLibrary={6}", login.Server,
	                login.Username, login.Password, login.Role, login.DbConnection, login.Port, clientLibrary);
            
            
        }

        /// <summary>
        /// Follows the same rules as the IDbAccount overload, using ServerName, ServerPort and
        /// DbFile. The credentials and role come from casting login to AccountParams, so any other
        /// DbParams subtype throws InvalidCastException.
        /// </summary>
        public static string GetConnectionStr( DbParams login)
        {
            
            string port = login.ServerPort;
            // ".fb3" in the path wins over ".fb5"; any other path gets the FB 1.5 client here.
            string clientLibrary = login.DbFile.Contains(".fb3", StringComparison.InvariantCultureIgnoreCase) ? KO_LIBRARY_FB30
                : login.DbFile.Contains(".fb5", StringComparison.InvariantCultureIgnoreCase) ? KO_LIBRARY_FB50 : KO_LIBRARY_FB15;

            // This case is checked first. An empty server name combined with "Demo" in the path
            // (case-sensitive) opens the file with the embedded server and no Server key. The
            // server "LOCAL" with the same file still goes to LOCALHOST.
            if (string.IsNullOrEmpty(login.ServerName) && login.DbFile.Contains("Demo"))
            {
                
                return string.Format("User={1};Password={2};role={3};Charset=ISO8859_1;Database={4};Port={0};ServerType=Embedded;ClientLibrary={5}",
                                     login.ServerPort, ((AccountParams)login).Clientname, ((AccountParams)login).Password, ((AccountParams)login).Role, login.DbFile, clientLibrary);
            }

            if (string.IsNullOrEmpty(login.ServerName) || "LOCAL".Equals(login.ServerName, StringComparison.CurrentCultureIgnoreCase))
            {
                    return string.Format(
                                     "Server=LOCALHOST;User={1};Password={2};role={3};Charset=ISO8859_1;Database={4};Port={0};ClientLibrary={5}",
                                     login.ServerPort, ((AccountParams)login).Clientname, ((AccountParams)login).Password, ((AccountParams)login).Role, login.DbFile, clientLibrary);

            }

            if (string.IsNullOrEmpty(port))
            {
                return string.Format("Server={0};User={1};Password={2};role={3};Charset=ISO8859_1;Database={4};ClientLibrary={5}", login.ServerName,
                                     ((AccountParams)login).Clientname, ((AccountParams)login).Password, ((AccountParams)login).Role, login.DbFile, clientLibrary);            
                
            }

                return string.Format("Server={0};User={1};Password={2};role={3};Charset=ISO8859_1;Database={4}; Port={5};ClientLibrary={6}", login.ServerName,
                                     ((AccountParams)login).Clientname, ((AccountParams)login).Password, ((AccountParams)login).Role, login.DbFile, login.ServerPort, clientLibrary);

        }




    


        /// <summary>
        /// The connection is not opened here. BeginTransaction depends on getting this wrapper type
        /// back.
        /// </summary>
        protected override IDbConnection CreateDbConnection(string connectionString)
        {
              return new EFbConnection(connectionString);
          }


        /// <summary>
        /// The command gets no connection or transaction here, so the caller must attach both.
        /// </summary>
        public override IDbCommand CreateDbCommand(string commandText)
        {
            var converted = FbSqlConverter.ChangeSqlSyntax(commandText);
            return new FbCommand(converted);
            
        }

        /// <summary>
        /// ConvertDataType maps String and the fixed-length string types to Text, but the check
        /// below forces every string-like type to VarChar.
        /// </summary>
        public override IDbDataParameter CreateDbParameter(string parameterName, DbType type, int size)
        {
            var result = new FbParameter(parameterName, ConvertDataType(type), size);
            result.Charset = FbCharset.Iso8859_1;

            if(type == DbType.String || type == DbType.AnsiString || type == DbType.StringFixedLength || type == DbType.AnsiStringFixedLength)
                result.FbDbType = FbDbType.VarChar;
            return result;
          }


        /// <summary>
        /// Returns null when the record, its table or the table name is missing. Example: table
        /// ORDERS with Id 42 gives SELECT ID FROM ORDERS WHERE ID=42 FOR UPDATE WITH LOCK. Under
        /// the NoWait transactions below, a row already locked elsewhere raises an error instead of
        /// waiting.
        /// </summary>
        public override string GetLockSql(IRecId record)
        {
            if (string.IsNullOrEmpty(record?.Table?.Tablename))
                return null;
              return "SELECT ID FROM " + record.Table.Tablename + " WHERE ID=" + record.Id + " FOR UPDATE WITH LOCK";
          }

        /// <summary>
        /// Opens a read-committed write transaction. NoWait makes a lock conflict fail at once, and
        /// RecVersion reads the latest committed version of each row. The cast throws for any
        /// connection not created by CreateDbConnection.
        /// </summary>
        protected override IDbTransaction BeginTransaction(IDbConnection dbConn)
        {
            var options = new FbTransactionOptions
            {
                TransactionBehavior = FbTransactionBehavior.Write | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.NoWait | FbTransactionBehavior.RecVersion
            };
            return ((EFbConnection) dbConn).BeginTransaction(options);
        }

        /// <summary>
        /// Clears the provider's pools first, so that pooled connections to the previous file are
        /// not handed out again after the switch.
        /// </summary>
        protected override bool ChangeDatabaseFile(FileInfo[] files, string dbName)
          {
              FbConnection.ClearAllPools();
              return base.ChangeDatabaseFile(files, dbName);
          }


          protected override IEntityGenerator CreateEntityGenerator(IDataConnection conn)
          {
              return new EntityGenerator(conn);
          }


          #region verstecke Methoden

          /// <summary>
          /// Every DbType member has a case, so the exception is reached only for values outside
          /// the enum. Unsigned integers map to the signed Firebird type of the same width.
          /// </summary>
          private static FbDbType ConvertDataType(DbType type)
          {
              switch (type)
              {
                  case DbType.AnsiString:
                      return FbDbType.VarChar;
                  case DbType.Binary:
                      return FbDbType.Binary;
                  case DbType.Byte:
                      return FbDbType.Char;
                  case DbType.Boolean:
                      return FbDbType.Boolean;
                  case DbType.Currency:
                      return FbDbType.Decimal;
                  case DbType.Date:
                      return FbDbType.Date;
                  // DateTime, DateTime2 and DateTimeOffset all map to TimeStamp.
                  case DbType.DateTime:
                      return FbDbType.TimeStamp;
                  case DbType.Decimal:
                      return FbDbType.Decimal;
                  case DbType.Double:
                      return FbDbType.Double;
                  case DbType.Guid:
                      return FbDbType.Guid;
                  case DbType.Int16:
                      return FbDbType.SmallInt;
                  case DbType.Int32:
                      return FbDbType.Integer;
                  case DbType.Int64:
                      return FbDbType.BigInt;
                  case DbType.Object:
                      return FbDbType.Binary;
                  case DbType.SByte:
                      return FbDbType.Binary;
                  case DbType.Single:
                      return FbDbType.Float;
                  case DbType.String:
                      return FbDbType.Text;
                  case DbType.Time:
                      return FbDbType.Time;
                  case DbType.UInt16:
                      return FbDbType.SmallInt;
                  case DbType.UInt32:
                      return FbDbType.Integer;
                  case DbType.UInt64:
                      return FbDbType.BigInt;
                  case DbType.VarNumeric:
                      return FbDbType.Decimal;
                  case DbType.AnsiStringFixedLength:
                      return FbDbType.Text;
                  case DbType.StringFixedLength:
                      return FbDbType.Text;
                  case DbType.Xml:
                      return FbDbType.Text;
                  case DbType.DateTime2:
                      return FbDbType.TimeStamp;
                  case DbType.DateTimeOffset:
                      return FbDbType.TimeStamp;
                  default:
                      throw new ArgumentOutOfRangeException("Unbekannter Datentyp: " + type.GetType());
              }
          }

          #endregion

        /// <summary>
        /// The statement type is not consulted. Every call builds the command from td.SelectQuery
        /// through the same SQL conversion.
        /// </summary>
        public override IDbCommand CreateDbCommand(TableDescription td, StatementType st)
        {
            return   CreateDbCommand(td.SelectQuery);
            
        }
    }

    #region Datenbankzugriff

    public static class DBProviderDBAvailable
    {
        public static void InformDBProvider()
        {
        }
    }



    #endregion

}
