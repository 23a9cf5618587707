/*
 * Opens connections to one database system and creates the pump-table objects for it. Each
 * connector builds tables either from a data reader for full copies or from a change record. The
 * first successful open loads a DbScheme from that connection and caches it, and later opens reuse
 * it. On failure ConnectToDb logs the exception to the shared ErrorList and returns null, so
 * callers must allow for null. The Firebird and PostgreSQL connectors take an account object, and
 * the SQLite connector a file path.
 */
using BraneRa;
using System;
using System.Data;
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using MeldaVex.DBConnection;

namespace WNDataPump
{
    public abstract class DataConnector
    {
        /// <summary>
        /// Only the SQLite connector acts on DisableConnectionPooling; the others ignore it.
        /// </summary>
        public abstract IDbConnection ConnectToDb(bool DisableConnectionPooling = false);
        public abstract PumpTableBase GetDumpTable(IDataReader dataReader);
        public abstract PumpTableBase GetChangeTable(MeldaVex.DBLoader.RecordActivity change);

        /// <summary>
        /// Written through SetDbScheme, which the connectors call only while it is still null, so
        /// it holds the scheme read on the first open.
        /// </summary>
        private DbScheme dbScheme;
        public DbScheme DbScheme { get { return dbScheme; } }

        protected void SetDbScheme(DbScheme scheme)
        {
            dbScheme = scheme;
        }
    }

    class DataConnectorFb : DataConnector
    {
        private LorleVel.Interfaces.IDbAccount dbDestParams;

        public DataConnectorFb(LorleVel.Interfaces.IDbAccount configDbDestParams)
        {
            this.dbDestParams = configDbDestParams;
        }

        public override IDbConnection ConnectToDb(bool DisableConnectionPooling)
        {
            try
            {
                EFbConnection fbConnection = new EFbConnection(DbConnectionModulFirebird.GetConnectionStr(dbDestParams));
                // If Open throws, the catch below logs the exception and null is returned.
                fbConnection.Open();
                // A connection that did not reach Open state yields null rather than an exception.
                if (fbConnection.State != ConnectionState.Open)
                    return null;

                // The schema is read once per connector instance, from the first connection that
                // opens.
                if (DbScheme == null)
                    SetDbScheme(LoadDbScheme(fbConnection));

                return fbConnection;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
            return null;
        }

        private DbScheme LoadDbScheme(EFbConnection fbConnection)
        {
            return new DbSchemeFirebird(fbConnection);
        }

        public override PumpTableBase GetDumpTable(IDataReader dataReader)
        {
            return new PumpTableFb(dataReader);
        }

        public override PumpTableBase GetChangeTable(MeldaVex.DBLoader.RecordActivity change)
        {
            return new PumpTableFb(change);
        }

        /// <summary>
        /// Firebird-only operation; callers must hold a DataConnectorFb to reach it.
        /// </summary>
        public void CommitRetaining(IDbTransaction transaction)
        {
            DbConnectionModulFirebird.CommitRetaining(transaction);
        }
    }

    class DataConnectorPostgre : DataConnector
    {
        private LorleVel.Interfaces.IDbAccount dbDestParams;

        public DataConnectorPostgre(LorleVel.Interfaces.IDbAccount configDbDestParams)
        {
            this.dbDestParams = configDbDestParams;
        }

        public override IDbConnection ConnectToDb(bool DisableConnectionPooling)
        {
            try
            {
                // The connection string comes from the destination account passed to the
                // constructor.
                PgConnection pgConnection = new PgConnection(DbConnectionModulPostgreSql.GetConnectionStr(dbDestParams));
                pgConnection.Open();
                if (pgConnection.State != ConnectionState.Open)
                    return null;

                // Same caching rule as the Firebird connector: the first open loads the scheme.
                if (DbScheme == null)
                    SetDbScheme(LoadDbScheme(pgConnection));

                return pgConnection;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
            return null;
        }

        public override PumpTableBase GetDumpTable(IDataReader dataReader)
        {
            return new PumpTablePostgreSql(dataReader);
        }

        public override PumpTableBase GetChangeTable(MeldaVex.DBLoader.RecordActivity change)
        {
            return new PumpTablePostgreSql(change);
        }

        private DbScheme LoadDbScheme(PgConnection pgConnection)
        {
            return new DbSchemePostgreSql(pgConnection);
        }
    }

    class DataConnectorSqLite : DataConnector
    {
        private string dbFile;

        public DataConnectorSqLite(string filePath)
        {
            dbFile = filePath;
        }

        public override IDbConnection ConnectToDb(bool DisableConnectionPooling)
        {
            try
            {
                // For file "a.db" with pooling disabled, the string is "Data Source =
                // a.db;Pooling=false"; otherwise the suffix is left out.
                SQLiteConnection sqlitConnection = new SQLiteConnection("Data Source = " + dbFile + (DisableConnectionPooling ? ";Pooling=false" : ""));
                sqlitConnection.Open();
                if (sqlitConnection.State != ConnectionState.Open)
                    return null;

                // The scheme is read from the first connection that opens and kept for later
                // opens.
                if (DbScheme == null)
                    SetDbScheme(LoadDbScheme(sqlitConnection));

                return sqlitConnection;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
            return null;
        }

        private DbScheme LoadDbScheme(SQLiteConnection connection)
        {
            return new DbSchemeSqLite(connection);
        }

        public override PumpTableBase GetDumpTable(IDataReader dataReader)
        {
            return new PumpTableSqLite(dataReader);
        }

        public override PumpTableBase GetChangeTable(MeldaVex.DBLoader.RecordActivity change)
        {
            return new PumpTableSqLite(change);
        }
    }
}
