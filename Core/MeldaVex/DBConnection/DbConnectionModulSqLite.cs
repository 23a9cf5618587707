using ZenraLio;
using Microsoft.Data.Sqlite;
using BraneRa;
using System.Data;
using LorleVel;
using PCSqLiteConnection;

namespace MeldaVex.DBConnection
{
    public class DbConnectionModulSqLite : DbConnectionModulBase
    {
        /// <summary>
        /// Nur einmal pro Prozess spawnen, obwohl mehrere DbConnectionModulSqLite-Instanzen existieren.
        /// </summary>
        private static int healthCheckStarted;

        /// <summary>
        /// Maximale Wartezeit auf Freigabe der DB durch parallele Verbindungen in anderen Instanzen.
        /// </summary>
        private const int KO_QUIESCE_WAIT_MS = 5000;

        /// <summary>
        /// Maximale Wartezeit eines wartenden OpenConnection() auf den Abschluss des Tauschs.
        /// </summary>
        private const int KO_SWAP_WAIT_MS = 2000;

        /// <summary>
        /// Pollintervall beim Warten (Quiesce und "Tausch aktiv").
        /// </summary>
        private const int KO_POLL_MS = 50;

        /// <summary>
        /// Busy-Timeout des Tausch-Checkpoints (nicht CommandTimeout).
        /// </summary>
        private const int KO_CHECKPOINT_TIMEOUT_SEC = 2;

        /// <summary>
        /// Tausch-Fenster: parallele OpenConnection()-Aufrufe sehen den Zustand und warten.
        /// </summary>
        private volatile bool swapInProgress;

        private bool pendingCheckDone;

        protected override bool CanChangeDatabaseFile
        {
            get
            {
                return this.AllowDatabaseSwap;
            }
        }

        /// <summary>
        /// Steuert, ob ChangeDatabaseFile eine neue DB-Datei akzeptiert.
        /// </summary>
        public bool AllowDatabaseSwap { get; set; } = true;

        private static readonly System.Collections.Generic.List<System.WeakReference<DbConnectionModulSqLite>> Instances = new();

        /// <summary>
        /// Lebende Kind-Instanzen ohne die eigene. WeakReferences, damit die Registrierung den
        /// GC nicht blockiert; nicht mehr existierende Instanzen werden dabei aufgeraeumt.
        /// </summary>
        private static System.Collections.Generic.List<DbConnectionModulSqLite> GetOtherInstances(DbConnectionModulSqLite self)
        {
            // The list is built under the lock and returned as a copy, so callers can iterate it
            // without holding the lock.
            var others = new System.Collections.Generic.List<DbConnectionModulSqLite>();
            lock (Instances)
            {
                for (int i = Instances.Count - 1; i >= 0; i--)
                {
                    // Dead references are removed during the scan; iterating backwards keeps the
                    // indices valid after RemoveAt.
                    if (!Instances[i].TryGetTarget(out var instance))
                    {
                        Instances.RemoveAt(i);
                        continue;
                    }
                    if (instance != self)
                    {
                        others.Add(instance);
                    }
                }
            }
            return others;
        }

        protected override System.Data.IDbConnection OpenConnection(DbParams login)
        {
            // The flag is checked first without locking, so the wait only runs while a swap is
            // active. If the 2000 ms wait runs out, null is returned instead of a connection.
            if (this.swapInProgress && !UiPerfWatch.Step<bool>("SQLite: WaitWhileSwapInProgress", this.WaitWhileSwapInProgress))
            {
                Log("DB-Tausch läuft noch, Verbindung verweigert (Thread " +
                    System.Threading.Thread.CurrentThread.ManagedThreadId + ")",
                    DalnoNor.MessageStatus.Warning);
                return null;
            }

            // Bei der ersten Verbindung einmalig pruefen: liegt eine neue DB-Datei bereit,
            // wird die Pruefung der DB-Datei erzwungen.
            if (this.AllowDatabaseSwap && !this.pendingCheckDone)
            {
                this.pendingCheckDone = true;
                // An existing CheckDbFile=true is left unchanged; the flag is only ever raised,
                // never cleared.
                if (!login.CheckDbFile && this.PendingDatabaseFileExists())
                {
                    login.CheckDbFile = true;
                }
            }

            return base.OpenConnection(login);
        }

        private bool WaitWhileSwapInProgress()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (this.swapInProgress)
            {
                if (watch.ElapsedMilliseconds >= KO_SWAP_WAIT_MS)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(KO_POLL_MS);
            }
            return true;
        }

        /// <summary>
        /// Wartet auf offene Verbindungen aller Kind-Instanzen. Rettet einmalig per GC, falls
        /// Verbindungen ohne Dispose haengen blieben.
        /// </summary>
        private bool WaitForQuiesce(System.Collections.Generic.List<DbConnectionModulSqLite> others, out string reason)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            var gcRetried = false;
            while (true)
            {
                // Counts this instance plus all others; the swap may continue only when the total
                // is exactly zero.
                int open = this.ActiveConnections + System.Linq.Enumerable.Sum(others, o => o.ActiveConnections);
                if (open == 0)
                {
                    reason = null;
                    return true;
                }
                if (watch.ElapsedMilliseconds >= KO_QUIESCE_WAIT_MS)
                {
                    reason = "Abbruch: " + open + " Verbindung(en) nach " + watch.ElapsedMilliseconds +
                             " ms noch offen";
                    return false;
                }
                // The GC retry runs once, halfway through the 5000 ms budget (after 2500 ms), so
                // finalizers can release connections that were never disposed before the wait
                // gives up.
                if (!gcRetried && watch.ElapsedMilliseconds >= KO_QUIESCE_WAIT_MS / 2)
                {
                    gcRetried = true;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
                System.Threading.Thread.Sleep(KO_POLL_MS);
            }
        }

        private static void Log(string message, DalnoNor.MessageStatus status)
        {
            try
            {
                SingletonProvider<ErrorList>.Instance.Add(new System.Exception(message), status);
            }
            catch
            {
                // Logging muss Datenbankpfade vor Voll-Init nutzbar halten.
            }
        }

        public DbConnectionModulSqLite(IDbConfiguration configuration) : base(configuration)
        {
            lock (Instances)
            {
                // Registration is weak, so an instance that is no longer referenced drops out at
                // the next GetOtherInstances call.
                Instances.Add(new System.WeakReference<DbConnectionModulSqLite>(this));
            }
        }

        protected override string GetDbExtension(string dbFileName) => ".db";

        /// <summary>
        /// Journal mode of the file (diagnostics).
        /// </summary>
        private static string GetJournalMode(string dbFile)
        {
            try
            {
                // Opens read-only so the diagnostic query cannot create or change the file while
                // the check is running.
                using (var connection = new SqliteConnection("Data Source=" + dbFile + ";Mode=ReadOnly"))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "PRAGMA journal_mode;";
                        return System.Convert.ToString(command.ExecuteScalar()) ?? "?";
                    }
                }
            }
            catch (System.Exception ex)
            {
                return "? (" + ex.Message + ")";
            }
        }

        protected override string GetConnectionString(DbParams login)
        {
            // Einmalige Pruefung (mit Reparatur) der DB-Datei in einem eigenen Task,
            // damit die erste Abfrage nicht blockiert wird.
            if (System.IO.File.Exists(login.DbFile) &&
                System.Threading.Interlocked.Exchange(ref healthCheckStarted, 1) == 0)
            {
                // The path is copied to a local so the task keeps the file name from this call
                // even if login changes later.
                var dbFile = login.DbFile;
                System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        var watch = System.Diagnostics.Stopwatch.StartNew();
                        var actions = new System.Collections.Generic.List<string>();
                        // Exceptions inside the task are logged, never thrown, so a failing check
                        // cannot fault the unobserved task or block the connection string.
                        var healthy = new DatabaseHealthService().EnsureHealthy(dbFile, actions.Add, true);
                        watch.Stop();
                        Log("DB-Check: journal_mode=" + GetJournalMode(dbFile) +
                            ", healthy=" + healthy + ", " + watch.ElapsedMilliseconds + " ms" +
                            (actions.Count > 0 ? " (" + string.Join("; ", actions) + ")" : ""),
                            DalnoNor.MessageStatus.Notification);
                    }
                    catch (System.Exception ex)
                    {
                        Log("DB-Check fehlgeschlagen: " + ex.Message, DalnoNor.MessageStatus.Warning);
                    }
                });
            }

            string conStr = $"Data Source={login.DbFile}";
            if (this.CommandTimeoutSeconds.HasValue)
            {
                // Default Timeout is the connection-string key for SQLite command timeouts.
                conStr += ";Default Timeout=" + this.CommandTimeoutSeconds.Value;
            }
            return conStr;
        }

        protected override bool ChangeDatabaseFile(System.IO.FileInfo[] files, string dbName)
        {
            if (!this.AllowDatabaseSwap)
            {
                return false;
            }

            var swapWatch = System.Diagnostics.Stopwatch.StartNew();
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            var others = GetOtherInstances(this);
            bool ok = false;
            string failReason = null;
            try
            {
                // 1. Tausch-Fenster bei allen anderen Instanzen oeffnen: ein parallel oeffnender
                //    Thread anderer Instanzen kann nicht mehr passieren, sobald wir mit dem Quiesce beginnen.
                foreach (var other in others)
                {
                    other.swapInProgress = true;
                }

                // 2. Auf die Freigabe der DB warten, auch von anderen Instanzen
                if (!WaitForQuiesce(others, out failReason))
                {
                    // Returning here still runs the finally block, which clears the swap flags and
                    // logs failReason.
                    return false;
                }

                // 3. Pools leeren: keine Verbindung darf sofort wiederverwendet werden
                SqliteConnection.ClearAllPools();

                // 4. WAL in die Hauptdatei zurueckfuehren, bevor die Datei getauscht wird.
                if (!CheckpointAndDropWal(dbName, out failReason))
                {
                    return false;
                }

                // 5. Dateien tauschen
                ok = base.ChangeDatabaseFile(files, dbName);

                // 6. Sidecars nach dem Tausch loeschen; auch danach keine Pool-Verbindung wiederverwenden.
                if (ok)
                {
                    RemoveWalSidecars(dbName);
                }
                // The pools are cleared whether or not the swap succeeded, so no pooled handle
                // from before the swap is reused.
                SqliteConnection.ClearAllPools();
            }
            finally
            {
                // 7. Tausch-Fenster bei den anderen Instanzen wieder freigeben
                foreach (var other in others)
                {
                    other.swapInProgress = false;
                }

                swapWatch.Stop();
                LogSwap(threadId, ok, swapWatch.ElapsedMilliseconds, dbName, failReason);
            }

            // Nach erfolgreichem Tausch: neuer Check fuer die neue Datei.
            if (ok)
            {
                // Resetting the flag re-arms the one-time background check, so the next
                // GetConnectionString call against an existing file runs EnsureHealthy on the
                // swapped-in database.
                System.Threading.Interlocked.Exchange(ref healthCheckStarted, 0);
            }

            if (ok)
            {
                // Other instances are notified one by one; a failure in one is logged and does not
                // stop the rest or change the result.
                foreach (var other in others)
                {
                    try
                    {
                        other.NotifyDatabaseFileChanged();
                    }
                    catch (System.Exception ex)
                    {
                        Log("Benachrichtigung nach DB-Tausch fehlgeschlagen: " + ex.Message, DalnoNor.MessageStatus.Error);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Merges the WAL into the main file (TRUNCATE) so the file that is being replaced is complete.
        /// Throws nicht — schlaegt der Checkpoint bei vorhandenem WAL fehl, wird der Tausch abgebrochen.
        /// </summary>
        private static bool CheckpointAndDropWal(string dbName, out string reason)
        {
            reason = null;
            // An empty name or a missing file means there is nothing to checkpoint, and the swap
            // is allowed to continue.
            if (string.IsNullOrEmpty(dbName) || !System.IO.File.Exists(dbName))
            {
                return true;
            }

            try
            {
                // Kurzer Busy-Timeout.
                using (var connection = new SqliteConnection("Data Source=" + dbName + ";Default Timeout=" + KO_CHECKPOINT_TIMEOUT_SEC))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        // TRUNCATE folds the WAL into the main file and empties it; switching to
                        // DELETE mode then stops the file from reopening with a WAL, so the copy
                        // being replaced is self-contained.
                        command.CommandText = "PRAGMA wal_checkpoint(TRUNCATE); PRAGMA journal_mode=DELETE;";
                        command.ExecuteNonQuery();
                    }
                }
                // Clears the pool again so the checkpoint connection cannot be reused against the
                // file that is about to be replaced.
                SqliteConnection.ClearAllPools();
                return true;
            }
            catch (System.Exception ex)
            {
                // Kein WAL vorhanden (oder bereits ohne) ist harmlos
                if (!System.IO.File.Exists(dbName + "-wal"))
                {
                    return true;
                }
                reason = "Abbruch: WAL-Checkpoint fehlgeschlagen (" + ex.Message + ")";
                return false;
            }
        }

        private static void RemoveWalSidecars(string dbName)
        {
            if (string.IsNullOrEmpty(dbName))
            {
                return;
            }
            foreach (var suffix in new[] { "-wal", "-shm" })
            {
                try
                {
                    var path = dbName + suffix;
                    if (System.IO.File.Exists(path))
                    {
                        System.IO.File.Delete(path);
                    }
                }
                catch
                {
                    // Dateien koennen noch gesperrt sein
                }
            }
        }

        private static void LogSwap(int threadId, bool ok, long elapsedMs, string dbName, string reason)
        {
            try
            {
                string text = "DB-Swap (ChangeDatabaseFile): ok=" + ok +
                              ", Dauer=" + elapsedMs + " ms" +
                              ", Thread=" + threadId +
                              ", DB=" + System.IO.Path.GetFileName(dbName ?? "") +
                              (string.IsNullOrEmpty(reason) ? "" : ", " + reason);
                // A swap counts as a warning when it fails or takes 1000 ms or more; otherwise it
                // is only a notification.
                var status = elapsedMs >= 1000 || !ok ? DalnoNor.MessageStatus.Warning : DalnoNor.MessageStatus.Notification;
                SingletonProvider<ErrorList>.Instance.Add(new System.Exception(text), status);
            }
            catch
            {
                // Ein Logging-Problem darf den Tausch nicht stoeren
            }
        }

        protected override IDbConnection CreateDbConnection(string connectionString)
        {
            return new ESqliteConnection(connectionString);
        }

        public override IDbCommand CreateDbCommand(string commandText)
        {
            return new SqliteCommand(SqLiteSqlConverter.ChangeSqlSyntax(commandText));
        }
        
        public override IDbDataParameter CreateDbParameter(string parameterName, DbType type, int size)
        {
            SqliteParameter parameter = null;
            if (type == DbType.Binary)
            {
                parameter = new SqliteParameter(parameterName, SqliteType.Blob);
            }
            else if (type == DbType.String && size > 0)
            {
                // Size is set only for strings with a positive size; zero or negative sizes fall
                // through to the plain constructor.
                parameter = new SqliteParameter(parameterName, type) { Size = size };
            }
            else
            {
                parameter = new SqliteParameter(parameterName, type);
            }
            // The DbType is set again after construction, so every branch ends up with the
            // requested type, including the Blob branch.
            parameter.DbType = type;
            return parameter;
        }

        public override void HandleSqlError(System.Exception exception)
        {
            // SQLite result code 11 is SQLITE_CORRUPT; other SQLite errors and non-SQLite
            // exceptions are ignored here.
            if(exception is SqliteException && ((SqliteException)exception).SqliteErrorCode == 11) // Datenbank wird als beschädigt gemeldet
            {
                this.SetDbCorrupt();

            }
        }
    }
}
