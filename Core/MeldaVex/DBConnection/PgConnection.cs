/*
 * Adapts an Npgsql connection to the ADO.NET IDbConnection interface, so code written against that
 * interface can open PostgreSQL connections and run commands and transactions on them. Instance
 * members forward to the wrapped connection. A static helper maps PostgreSQL type names to DbType
 * values.
 */
using Npgsql;
using System.Data;
using System.Transactions;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Thin wrapper that passes every member straight to one NpgsqlConnection, which it owns and
    /// disposes.
    /// </summary>
    public class PgConnection : IDbConnection
    {
        private NpgsqlConnection connection;

        public PgConnection(string connectionstring )
        {
            // Creating the wrapper does not open the connection, so Open must be called before any
            // command runs.
            connection = new NpgsqlConnection(connectionstring);
        }

        /// <summary>
        /// The options argument is not read. Isolation is always ReadCommitted.
        /// </summary>
        public NpgsqlTransaction BeginTransaction(TransactionOptions options)
        {
            // This overload returns the concrete NpgsqlTransaction. It is not part of
            // IDbConnection, so it is reachable only through a PgConnection reference.
            return connection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        }
        public string ConnectionString
        {
            get
            {
                return connection.ConnectionString;
            }
            set
            {
                connection.ConnectionString = value;
            }
        }

        public int ConnectionTimeout
        {
            get
            {
                return connection.ConnectionTimeout;
            }
        }

        public string Database
        {
            get
            {
                return connection.Database;

            }
        }

        public ConnectionState State
        {
            get
            {
                return connection.State;
            }
        }

        public IDbTransaction BeginTransaction()
        {
            // Uses Npgsql's default isolation level, unlike the TransactionOptions overload, which
            // fixes ReadCommitted.
            return connection.BeginTransaction();
        }

        public IDbTransaction BeginTransaction(System.Data.IsolationLevel il)
        {
            return connection.BeginTransaction(il);
        }

        public void ChangeDatabase(string databaseName)
        {
            connection.ChangeDatabase(databaseName);
        }

        public void Close()
        {
            connection.Close();
        }

        public IDbCommand CreateCommand()
        {
            // The command is bound to this connection, but callers must still set its Transaction
            // themselves, as CreateFields does.
            return connection.CreateCommand();
        }

        public void Dispose()
        {
            // The field is never recreated, so the wrapper cannot be reused after Dispose.
            connection.Dispose();
        }

        public System.Data.DataTable GetSchema(string collectionName)
        {
            return connection.GetSchema(collectionName);
        }

        public void Open()
        {
            connection.Open();
        }

        /// <summary>
        /// Maps a PostgreSQL type name by prefix. "timestamp" must be checked before "time", or
        /// every timestamp would map to Time. Any type name not listed falls back to String.
        /// </summary>
        public static DbType TypeToDbType(string type)
        {
            // The match is case sensitive and a null type throws. For example, "character varying"
            // gives String, while "TIMESTAMP" in upper case matches nothing and also ends as
            // String.
            if (type.StartsWith("character")) return DbType.String;
            if (type.StartsWith("text")) return DbType.String;
            if (type.StartsWith("date")) return DbType.Date;
            // For example, "timestamp with time zone" stops here as DateTime.
            if (type.StartsWith("timestamp")) return DbType.DateTime;
            // For example, "time without time zone" maps to Time.
            if (type.StartsWith("time")) return DbType.Time;
            if (type.StartsWith("numeric")) return DbType.VarNumeric;
            if (type.StartsWith("double")) return DbType.Double;
            if (type.StartsWith("integer")) return DbType.Int32;
            if (type.StartsWith("smallint")) return DbType.Int16;
            if (type.StartsWith("bytea")) return DbType.Binary;
            // Names such as "boolean" or "bigint" end up here.
            return DbType.String;
        }

    }
}
