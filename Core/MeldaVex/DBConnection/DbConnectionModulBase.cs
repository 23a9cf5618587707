using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BraneRa;
using LorleVel;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Provides a base implementation for managing database connections, transactions, and operations across different database
    /// providers.
    /// </summary>
    /// <remarks>DbConnectionModulBase serves as a foundation for database connectivity layers,
    /// encapsulating common logic for opening and closing connections, handling transactions, and executing database
    /// commands. This class also provides features for database file management, including handling of pending or
    /// locked databases, and supports both auto-commit and queued command execution within transactions. Derived
    /// classes supply the provider-specific connection string and connection. Running transactions are rolled back
    /// and released on disposal.</remarks>
	public class DbConnectionModulBase : IDbConnectionModul, IDisposable
	{
        /// <summary>
        /// Static, so file swaps are serialized across all instances in the process, not just
        /// within one.
        /// </summary>
        private static readonly object ThisLock = new object();
        private IDbLoader dbLoader;
        private bool dbChanged;
        private IDataTransaction runningTransaction;
        private int transId;
        private bool dataBaseLocked = false;
        private int activeConnections = 0;
        private IEntityGenerator entityGenerator;

        public DbConnectionModulBase(IDbConfiguration configuration)
        {
            Config = configuration;
            // Makes the code-page encodings outside the .NET default set available process-wide;
            // this runs on every construction.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        protected IDbConfiguration Config { get; }

        public int? CommandTimeoutSeconds { get; set; }

		#region IDatabaseConnectionModul Members

        public IDbLoader DbLoader
        {
            get { return dbLoader; }
        }

		public IDataConnection OpenDataConnection()
		{
            // Null when opening failed; OpenConnection has already logged the error.
            var conn=OpenConnection(Config.DbParams);
            if(conn==null)
            {
                return null;
            }
            return new DataConnection(conn,this);
		}

        public IDataConnection OpenDataConnection(DbParams login)
        {
            // A null login falls back to the configured parameters.
            var conn = OpenConnection(login ?? Config.DbParams);
            if (conn == null)
            {
                return null;
            }
            return new DataConnection(conn, this);
        }

        protected IDataTransaction RunningTransaction
        {
            get { return runningTransaction; }
        }

        /// <summary>
        /// Returns null unless the connection is open. The new transaction becomes
        /// RunningTransaction, which the Quick* and ExecuteScalar methods then reuse instead of
        /// opening their own connection.
        /// </summary>
        public IDataTransaction StartTransaction(IDbConnection dbConn,bool writeCmdQueue=false)
		{
			if (dbConn != null && dbConn.State == ConnectionState.Open) { 

				var transaction = BeginTransaction(dbConn);
                runningTransaction = GetWorkingTransaction(writeCmdQueue, transaction);
				
				// dbChanged is set by OpenConnection when a pending file was swapped in. The new
				// database is initialized once, in the first transaction after the swap, and then
				// the flag is cleared.
				if(dbChanged)
				{
					InitializeNewDatabase(RunningTransaction);
				}
				dbChanged = false;

				return RunningTransaction;
			}
			return null;
		}
        
        protected virtual IWorkingDataTransaction GetWorkingTransaction(bool writeCmdQueue,IDbTransaction transaction)
        {
            // Pre-increment numbers the transactions of this instance from 1.
            return new DataTransaction(transaction, this, ++transId, writeCmdQueue);
        }

        public void EndTransaction(IDataTransaction trans)
        {
            // Clears only when the ending transaction is the tracked one, so ending an older
            // transaction leaves a newer one in place.
            if (RunningTransaction == trans)
            {
                runningTransaction= null;
            }
        }

		public void CloseConnection(IDbConnection conn)
		{
			// The loader hook runs while the connection is still open.
			DbLoader?.DoBeforeCloseConnection(this);
			conn.Close();
			// Clears the tracked transaction whichever connection it belonged to.
			runningTransaction = null;
		}

		public void SetDbLoader(IDbLoader dbLoaderValue)
		{
			dbLoader = dbLoaderValue;
		}
		#region Database executing

		public bool ExecuteDbTransaction(DbWorkDelegate workDelegateProcess, DbParams login = null)
		{
			try
			{
				using (var conn = OpenDataConnection(login))
				{
					if (conn == null)
					{
						return false;
					}

					using (var trans = conn.GetDataTransaction())
					{
						// Commit runs only when the delegate returns true, because &&
						// short-circuits. On false the transaction is disposed without commit.
						// Exceptions are logged as warnings and give false.
						return workDelegateProcess(trans)&&trans.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Warning, null);
			}
			return false;
		}

		public bool QuickFill<T>(RecordList<T> list) where T:IRecBase
		{
			return QuickFill(list.Table, list);
		}

		public virtual bool QuickFill<T>(TableDescription table, RecordList<T> list) where T : IRecBase
		{
			// Inside a running transaction the read reuses it. Otherwise a short-lived connection
			// and transaction are opened just for this call.
			if (RunningTransaction != null)
			{
				return RunningTransaction.Fill(table, list);
			}

			using (var conn = OpenDataConnection())
			{
				if (conn == null)
				{
					return false;
				}

				using (var trans = conn.GetDataTransaction())
				{
					return trans.Fill(table, list);
				}
			}
		}

        public virtual bool QuickExecuteCommand(SqlCommand command,bool writeCmdQueue=false)
        {
            if (RunningTransaction != null)
            {
                return RunningTransaction.ExecuteCommand(command);
            }

            using (var conn = OpenDataConnection())
            {
                if (conn == null)
                {
                    return false;
                }

                // writeCmdQueue applies only on this short-lived path; with a running transaction
                // it is not passed on.
                using (var trans = conn.GetDataTransaction(writeCmdQueue))
                {
                    return trans.ExecuteCommand(command);
                }
            }
        }

        public virtual object ExecuteScalar(string sql)
        {
            if (RunningTransaction != null)
            {
                return RunningTransaction.ExecuteScalar(sql);
            }

            using (var conn = OpenDataConnection())
            {
                if (conn == null)
                {
                    return false;
                }

                using (var trans = conn.GetDataTransaction())
                {
                    return trans.ExecuteScalar(sql);
                }
            }
        }

        public virtual object ExecuteScalar(TableDescription table)
        {
            if (RunningTransaction != null)
            {
                return RunningTransaction.ExecuteScalar(table);
            }

            using (var conn = OpenDataConnection())
            {
                if (conn == null)
                {
                    return false;
                }

                using (var trans = conn.GetDataTransaction())
                {
                    return trans.ExecuteScalar(table);
                }
            }
        }
		#endregion
		#endregion

		protected virtual string GetDbExtension(string dbFileName)
		{
			return ".db";
		}

		#region Transaction start

		protected virtual IDbTransaction BeginTransaction(IDbConnection dbConn)
		{
			// Overrides can pick a different isolation level for their provider.
			return dbConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
		}
		#endregion

		#region Database file change management

		/// <summary>
		/// Database was locked by other process and could not changed to new verion
		/// </summary>
		public bool DataBaseLocked
		{
			get { return dataBaseLocked; }
		}

		/// <summary>
		/// Callback to user, to decided if we go on to connect to 
		/// database or if the user want to wait on database changing
		/// </summary>
		public event ChangeDbFileRequest OnChangeDbFileRequest;

		protected virtual void InvokeOnChangeDbFileRequest(ChangeDbFileRequestEventArgs e)
		{
			OnChangeDbFileRequest?.Invoke(this, e);
		}

        #endregion
        /// <summary>
        /// Returns the number of currently open database connections.
        /// </summary>
        public int ActiveConnections
        {
            get { return activeConnections; }
        }


        internal void RegisterConnectionOpened()
        {
            // Interlocked keeps the count exact when connections open and close on several
            // threads.
            Interlocked.Increment(ref activeConnections);
        }

        internal void RegisterConnectionClosed()
        {
            Interlocked.Decrement(ref activeConnections);
        }

        #region Database file change management

        /// <summary>
        /// Indicates whether the application is allowed to change the active database file.
        /// Derived classes can override this property to prevent database switching
        /// in scenarios where a fixed database must be used.  When set to <c>false</c>, the
        /// framework will not attempt to apply pending database file updates.
        /// </summary>
        protected virtual bool CanChangeDatabaseFile
        {
            get { return true; }
        }
        #region Database file dynamic switching

        /// <summary>
        /// Fires when the database instance should be changed to a new underlying
        /// database file. Callers may call <see cref="PendingDatabaseFileExists"/>
        /// to check if such a file is available.
        /// </summary>
        public event EventHandler OnDatabaseFileChanged;

        /// <summary>
        /// Notifies all subscribers that the database file has been changed.
        /// </summary>
        public void NotifyDatabaseFileChanged()
        {
            OnDatabaseFileChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checks whether a new version of the database file is waiting to replace the current one.
        /// </summary>
        /// <returns><c>true</c> if a pending database file is available.</returns>
        public bool PendingDatabaseFileExists()
        {
            // Without a configured file there is nothing to swap.
            string dbFile = Config?.DbParams?.DbFile;
            if (string.IsNullOrEmpty(dbFile))
            {
                return false;
            }

            return GetPendingDatabaseFiles(dbFile).Any();
        }

        #endregion

        #endregion

        /// <summary>
		/// Opens a connection to the database given by the login values. If requested, a pending
		/// database file is applied before the connection is opened.
		/// </summary>
		/// <param name="login"></param>
		/// <returns>The open connection, or null if the database could not be opened</returns>
		protected virtual IDbConnection OpenConnection(DbParams login)
		{
			try
			{
				try
				{
					// Reset on every open, so only DbOpeningEnabled below can set it for this
					// connection.
					dbChanged = false;
					// With CheckDbFile set, pending files are handled first. That step may replace
					// the database file and clears CheckDbFile once done, so later opens skip it.
					if (login.CheckDbFile && !DbOpeningEnabled(login))
					{
						return null;
					}
					login.DatabaseInPreparation = false;
					var conn = CreateDbConnection(GetConnectionString(login));
					if (conn != null)
					{
						conn.Open();

						if (conn.State != ConnectionState.Open)
						{
							conn.Dispose();
							throw new Exception("Fehler beim Verbinden auf die Datenbank " + login.Server + ":" + login.DbFile + " User:" + login.Username + " Rolle:" + login.Role);
						}
					}
					return conn;
				}
				catch (Exception ex)
				{
					// HandleSqlError is a hook for derived classes. The exception is then wrapped
					// with server, file, user and role, logged as an error by the outer catch, and
					// the caller gets null.
					HandleSqlError(ex);
					throw new Exception("Fehler beim Herstellen der Datenbankverbindung auf " + login.Server + ":" + login.DbFile + " User:" + login.Username + " Rolle:" + login.Role + "\n" + ex.Message);
				}
			}
			catch (Exception ex)
			{
				SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
				return null;
			}
		}

		#region Database file handling

		private void InitializeNewDatabase(IDataTransaction trans)
		{
			DbLoader.InitializeNewDatabase(trans);
		}

		private bool DbOpeningEnabled(DbParams login)
		{
			// A PC using a server database has no local file to check.
			if (Config.IsPc && DbLoader.IsServer)
			{
				return true;
			}

			// An empty ServerName means the configured device itself.
			string devicename = login.ServerName;
			if (string.IsNullOrEmpty(devicename))
			{
				devicename = Config.DeviceName;
			}
			else if (Config.IsPc && !Environment.MachineName.Equals(devicename, StringComparison.InvariantCultureIgnoreCase)
				&& !"LOCALHOST".Equals(devicename, StringComparison.InvariantCultureIgnoreCase))
			{
				// A PC naming another machine opens a remote database, so the local file checks do
				// not apply. The own machine name and LOCALHOST fall through to them.
				return true;
			}

			// A bare file name gives false, because pending files are looked up in the file's
			// directory.
			if (string.IsNullOrEmpty(Path.GetDirectoryName(login.DbFile)))
			{
				return false;
			}

			FileInfo[] files = GetPendingDatabaseFiles(login.DbFile);

			// With no pending file, CheckDbFile is cleared and opening depends only on the file
			// existing.
			if (!files.Any())
			{
				login.CheckDbFile = false;
				return File.Exists(login.DbFile);
			}

			if (!CanChangeDatabaseFile)
			{
				login.CheckDbFile = false;
				return File.Exists(login.DbFile);
			}

			// After a successful swap, CheckDbFile is cleared and the open proceeds. On failure it
			// stays set, so this open is refused and the next open tries again.
			dbChanged = ChangeDatabaseFile(files, login.DbFile);
			login.CheckDbFile = !dbChanged;
			return !login.CheckDbFile;
		}

        protected FileInfo[] GetPendingDatabaseFiles(string dbFile)
        {
            string directory = Path.GetDirectoryName(dbFile);
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                return Array.Empty<FileInfo>();
            }

            // Example: DbFile "App.db" in some directory with DeviceName "DEV1" gives the pattern
            // "0_DEV1_*.db", searched in that same directory.
            string searchPattern = "0_" + Config.DeviceName + "_*" + GetDbExtension(dbFile);
            var dir = new DirectoryInfo(directory);
            return dir.GetFiles(searchPattern);
        }

		/// <summary>
		/// Replaces the database file by the first pending file, the old file is kept under a dated name
		/// </summary>
		/// <param name="files"></param>
		/// <param name="dbName"></param>
		/// <returns>True if the database file exists afterwards</returns>
		protected virtual bool ChangeDatabaseFile(FileInfo[] files, string dbName)
		{
			if (string.IsNullOrEmpty(dbName))
			{
				return false;
			}

			// A server-side loader never swaps files.
			if (DbLoader.IsServer)
			{
				return false;
			}

			lock (ThisLock)
			{
				try
				{
					// files must not be empty; an empty array throws here, is logged, and gives
					// false. Only the first entry as returned by GetFiles is used; other pending
					// files stay for later opens.
					FileInfo fi = files[0];

					if (fi.Exists)
					{
						string sourcePath = Path.GetDirectoryName(dbName);
						if (string.IsNullOrEmpty(sourcePath))
						{
							return false;
						}

						// Example: "App.db" on device "DEV1" is kept as "1_DEV1_App" + yyyyMMdd +
						// ".db" in the same directory. A backup from the same day is deleted
						// first.
						string oldFile = Path.Combine(sourcePath, "1_" + Config.DeviceName + "_" + Path.GetFileNameWithoutExtension(dbName) +
							DateTime.Now.ToString("yyyyMMdd") + GetDbExtension(dbName));
						try
						{
							//old file prepare for delete
							if (File.Exists(oldFile))
							{
								File.Delete(oldFile);
							}

                            //save old file
                            if (File.Exists(dbName))
                            {
                                File.Move(dbName, oldFile);
                            }

                        }
						catch (Exception)
						{
							// If deleting the old backup or moving the current file fails,
							// subscribers decide. RetryChange false marks the database as locked.
							// Either way this open fails.
							var request = new ChangeDbFileRequestEventArgs(dbName);
							InvokeOnChangeDbFileRequest(request);
							if (!request.RetryChange)
							{
								dataBaseLocked = true;
							}
							return false;
						}

						//new file to new db file name
						fi.MoveTo(dbName);
						// After the swap, the Wait.txt marker that SetDbCorrupt writes is removed.
						var waitFile = Path.Combine(Path.Combine(Config.DataPath, "SDF"), "Wait.txt");
						if (File.Exists(waitFile))
						{
							File.Delete(waitFile);
						}
						return true;
					}

					if (!File.Exists(dbName))
					{
						var localFile = new FileInfo(Path.Combine(Path.Combine(Config.DataPath, "LOG"), "0_" + Config.DeviceName + "_" + Path.GetFileName(dbName)));

                        if (localFile.Exists)
                        {
                            localFile.MoveTo(dbName);
                        }
                    }

					// True only if a database file exists afterwards.
					return File.Exists(dbName);
				}
				catch (Exception ex)
				{
					SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
					return false;
				}
			}
		}

        /// <summary>
        /// Requests a new database and renames the corrupted database file
        /// </summary>
        protected void SetDbCorrupt()
        {
            // Writes the text "RequestDB:<device>" to "1_<device>_" + yyyyMMddHHmmss + ".acc" in
            // the LOG folder.
            MhFunctions.SaveToFile("RequestDB:" + Config.DeviceName,
                            Path.Combine(Path.Combine(Config.DataPath, "LOG"), "1_" + Config.DeviceName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".acc"), null);

            if (Config.DbParams.DbFile != null)
            {
                string dir = Path.GetDirectoryName(Config.DbParams.DbFile);
                if (string.IsNullOrEmpty(dir))
                {
                    return;
                }
                // Example: "App.db" on "DEV1" becomes "1_DEV1_AppErr" + yyyyMMdd + ".db". "Err"
                // keeps it apart from the backups ChangeDatabaseFile makes.
                string oldFile = Path.Combine(dir, "1_" + Config.DeviceName + "_" + Path.GetFileNameWithoutExtension(Config.DbParams.DbFile) +
                                        "Err" + DateTime.Now.ToString("yyyyMMdd") + GetDbExtension(Config.DbParams.DbFile));
                // Wait.txt in SDF holds the day of the failure. ChangeDatabaseFile deletes it once
                // a new file has been swapped in.
                MhFunctions.SaveToFile(DateTime.Now.ToString("yyyy.MM.dd"), Path.Combine(Path.Combine(Config.DataPath, "SDF"), "Wait.txt"), null);

                //Keep failed Database file under an error name for inspection
                try
                {
                    // A failed move is only logged, and the file then keeps its name.
                    if (File.Exists(Config.DbParams.DbFile))
                    {
                        File.Move(Config.DbParams.DbFile, oldFile);
                    }
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                }
            }
        }

        #endregion

        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DbConnectionModulBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only on explicit Dispose. From the finalizer the transaction object may already be
			// finalized, so it is left alone.
			if (disposing && RunningTransaction != null)
			{
				RunningTransaction.Rollback();
				RunningTransaction.Dispose();
				runningTransaction = null;
			}
		}

		public virtual void HandleSqlError(Exception exception)
		{

		}

		public virtual DataTable GetSchema(IDbConnection conn, string collectionName)
		{
			// Schema is read only through IEDbConnection; any other connection gives null.
			if (conn is IEDbConnection dbconn)
			{
				return dbconn.GetSchema(collectionName);
			}
			return null;
		}

		/// <summary>
		/// get Sql string to read the given record from database with all locking for sql server
		/// </summary>
		/// <param name="record"></param>
		/// <returns></returns>
		public virtual string GetLockSql(IRecId record)
		{
			// The update leaves ID unchanged but makes the database take a write lock on the row
			// for the rest of the transaction. A null record or a missing table name gives null.
			return string.IsNullOrEmpty(record?.Table?.Tablename)
				? null
				: "UPDATE " + record.Table.Tablename + " SET ID=ID+0 WHERE ID=" + record.Id;
		}

		#endregion

        /// <summary>
        /// Generates a string that can be used as a database connection string, based on the specified login parameters and connection options.
        /// </summary>
        /// <param name="login">An instance of DbParams containing the credentials and configuration settings required to establish a database
        /// connection.</param>
        /// <returns>A connection string that uniquely identifies how to connect to the database using the provided login
        /// parameters.</returns>
        protected virtual string GetConnectionString(DbParams login) { return null; }

        /// <summary>
        /// Creates a new database connection instance using the specified connection string.
        /// </summary>
        /// <remarks>The returned connection is not opened automatically. Callers are responsible for
        /// opening and eventually closing or disposing the connection. The connection type depends on the database
        /// provider and connection string format.</remarks>
        /// <param name="connectionString">The connection string that specifies how to connect to the database, including server, database name, and
        /// authentication details.</param>
        /// <returns>An IDbConnection instance representing a database connection configured with the provided connection string,
        /// or null if a connection cannot be created.</returns>
        protected virtual IDbConnection CreateDbConnection(string connectionString) { return null; }

        public virtual IDbCommand CreateDbCommand(string commandText) { return null; }

        public virtual IDbCommand CreateDbCommand(TableDescription td, StatementType st) { return null; }

        public virtual IDbDataParameter CreateDbParameter(string parameterName, DbType type, int size) { return null; }

        public IEntityGenerator EntityGenerator
        {
            get 
            { 
                // Built once, on first access, with a connection that is closed right after. A
                // null result is not kept, so it is requested again on the next access.
                if(entityGenerator!=null) 
                {
                    return entityGenerator;
                }

                using (var conn=OpenDataConnection())
                {
                    entityGenerator = CreateEntityGenerator(conn);
                }
                return entityGenerator;
            }
        }

        protected virtual IEntityGenerator CreateEntityGenerator(IDataConnection conn)
        {
            return null;
        }
    }
}
