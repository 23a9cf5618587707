/*
 * Wraps an FbConnection behind IDbConnection and IEDbConnection, forwarding each member to the
 * inner connection. It adds a BeginTransaction overload that takes FbTransactionOptions, which the
 * Firebird connection module uses for its write transactions. A static helper maps Firebird type
 * names to FbDbType values.
 */
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using LorleVel;

namespace MeldaVex.DBConnection
{

   

    public class EFbConnection : IEDbConnection, IDbConnection
    {
        private FbConnection connection;
        /// <summary>
        /// Only creates the inner connection. Open must be called before use, and Dispose disposes
        /// the inner connection.
        /// </summary>
        public EFbConnection(string connectionstring)
        {
            connection = new FbConnection(connectionstring);
        }

        /// <summary>
        /// Lets callers set Firebird transaction behaviour, such as NoWait, that an IsolationLevel
        /// cannot express.
        /// </summary>
        public FbTransaction BeginTransaction(FbTransactionOptions options)
        {
            return connection.BeginTransaction(options);
        }

        public string ConnectionString
        {
            get => connection.ConnectionString;
            set => connection.ConnectionString = value;
        }

        public int ConnectionTimeout => connection.ConnectionTimeout;

        public string Database => connection.Database;

        public ConnectionState State => connection.State;

        public IDbTransaction BeginTransaction()
        {
            return connection.BeginTransaction();
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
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
            return connection.CreateCommand();
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        public DataTable GetSchema(string collectionName)
        {
            return connection.GetSchema(collectionName);
        }

        public void Open()
        {
            connection.Open();
        }

        /// <summary>
        /// Tests prefixes in the order shown, so TIMESTAMP is checked before TIME, which it would
        /// otherwise match. FLOAT maps to Double. Matching is case-sensitive, so "integer" or an
        /// unlisted name such as "QUAD" falls through to VarChar. A null type throws.
        /// </summary>
        public static FbDbType TypeToFbDbType(string type)
        {
            if (type.StartsWith("VARCHAR"))
            {
                return FbDbType.VarChar;
            }
            if (type.StartsWith("CHAR"))
            {
                return FbDbType.Char;
            }
            if (type.StartsWith("BLOB"))
            {
                return FbDbType.Binary;
            }
            if (type.StartsWith("TIMESTAMP"))
            {
                return FbDbType.TimeStamp;
            }
            if (type.StartsWith("DATE"))
            {
                return FbDbType.Date;
            }
            if (type.StartsWith("TIME"))
            {
                return FbDbType.Time;
            }
            if (type.StartsWith("FLOAT"))
            {
                return FbDbType.Double;
            }
            if (type.StartsWith("DOUBLE"))
            {
                return FbDbType.Double;
            }
            if (type.StartsWith("BIGINT"))
            {
                return FbDbType.BigInt;
            }
            if (type.StartsWith("NUMERIC"))
            {
                return FbDbType.Numeric;
            }
            if (type.StartsWith("DECIMAL"))
            {
                return FbDbType.Decimal;
            }
            if (type.StartsWith("INTEGER"))
            {
                return FbDbType.Integer;
            }
            if (type.StartsWith("SMALLINT"))
            {
                return FbDbType.SmallInt;
            }
            if (type.StartsWith("BOOLEAN"))
            {
                return FbDbType.Boolean;
            }


            return FbDbType.VarChar;
            
        }
    }
}
