/*
 * Wraps one ADO.NET DbConnection behind IEDbConnection and IDbConnection. The constructor obtains
 * the connection from the abstract CreateDbConnection factory, so a derived class decides the
 * provider. Every member forwards straight to that connection without adding logic. Because the
 * field is readonly, the wrapper keeps the same connection for its whole life, and a new
 * ConnectionString changes that object in place. Disposing the wrapper disposes the wrapped
 * connection.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;

namespace ZenraLio
{
    public abstract class ESqliteConnectionBase : IEDbConnection, IDbConnection, IDisposable
    {
        private readonly DbConnection connection;

        /// <summary>
        /// Invoked from the base constructor, before any derived constructor body has run; the
        /// returned connection is stored and used by every member.
        /// </summary>
        protected abstract DbConnection CreateDbConnection(string connectionString);

        public ESqliteConnectionBase(string connectionstring)
        {
            connection = CreateDbConnection(connectionstring);
        }

        public string ConnectionString
        {
            get { return connection.ConnectionString; }
            // Changes the connection string of the existing connection object rather than creating
            // a new one.
            set { connection.ConnectionString = value; }
        }

        public int ConnectionTimeout
        {
            get { return connection.ConnectionTimeout; }
        }

        public string Database
        {
            get { return connection.Database; }
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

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

        /// <summary>
        /// The wrapper keeps no other resources, so disposing it only disposes the wrapped
        /// connection.
        /// </summary>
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
    }
}
