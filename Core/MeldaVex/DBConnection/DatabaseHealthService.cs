using Microsoft.Data.Sqlite;

namespace MeldaVex.DBConnection;

public sealed class DatabaseHealthService
{
    /// <summary>
    /// Returns true when the file passes the integrity check, either at once or after the quick
    /// repair. It returns false for a missing file, for a failed check when tryRepair is false, or
    /// for a failed repair.
    /// </summary>
    public bool EnsureHealthy(string dbPath, Action<string>? log, bool tryRepair = true)
    {
        // A null callback becomes a no-op, so every later log call can be made without a null
        // check.
        log ??= (_ => { });

        if (string.IsNullOrWhiteSpace(dbPath))
        {
            throw new ArgumentNullException(nameof(dbPath));
        }

        // Microsoft.Data.Sqlite opens in read-write-create mode by default, so this check must
        // come before any connection; otherwise a missing path would become a new empty database.
        if (!File.Exists(dbPath))
        {
            log("DB-Datei existiert nicht: " + dbPath);
            return false;
        }

        // A failure here is only logged, and the integrity check still runs on whatever journal
        // mode the file already has.
        TryEnableWal(dbPath, log);

        if (RunIntegrityCheck(dbPath, out string message))
        {
            return true;
        }

        log("Integrity FAIL: " + message);
        if (!tryRepair)
        {
            return false;
        }

        var ok = TryQuickRepair(dbPath, log);
        if (!ok)
        {
            log("Datenbank konnte nicht repariert werden.");
        }

        return ok;
    }

    /// <summary>
    /// Needs an existing file. The backup copy comes first and its exceptions are not caught here,
    /// so a missing file or an existing backup name ends the call by throwing before anything is
    /// changed. Returns true only when a rebuilt file passed the integrity check.
    /// </summary>
    public bool DeepRepair(string dbPath, Action<string>? log, bool tryRepair = true)
    {
        log ??= (_ => { });

        CreateTimestampedBackup(dbPath, log);
        // For "data/app.db" the working file is "data/app_repaired.db". Both stages write to this
        // same path, and each deletes it first.
        var tempOut = GetSiblingPath(dbPath, "_repaired");

        // Stufe 1: VACUUM INTO <tempOut>
        if (TryVacuumInto(dbPath, tempOut, log))
        {
            // A VACUUM copy that fails the check is left on disk and is deleted when the salvage
            // stage starts.
            if (RunIntegrityCheck(tempOut, out string check))
            {
                log("Reparatur via VACUUM erfolgreich.");
                ReplaceInplace(dbPath, tempOut, log);
                return true;
            }
            else
            {
                log("Reparierte Datei hat noch Probleme: " + check);
            }
        }
        else
        {
            log("VACUUM INTO fehlgeschlagen – wechsle auf Tiefenrettung.");
        }

        // Stufe 2: Tiefenrettung – DB 1:1 kopieren, defekte Zeilen überspringen
        if (TrySalvageByAttachCopy(dbPath, tempOut, log, out var counts, out var errors))
        {
            bool ok2 = RunIntegrityCheck(tempOut, out string check2);
            if (ok2)
            {
                log("Salvage-Kopie besteht integrity_check.");
            }
            else
            {
                log("Salvage-Kopie weiterhin auffällig: " + check2);
            }

            // The salvaged copy replaces the original even when it failed the check; in that case
            // the method returns false although the swap has already happened.
            ReplaceInplace(dbPath, tempOut, log);

            if (counts?.Count > 0)
            {
                string copiedMessage = string.Join(", ", counts.Select(kv => kv.Key + "=" + kv.Value));
                log("Gerettete Zeilen: " + copiedMessage);
            }

            if (errors?.Count > 0)
            {
                log("Fehler/Übersprungen: " + string.Join(" | ", errors));
            }

            return ok2;
        }

        log("Tiefenrettung fehlgeschlagen.");
        return false;
    }

    private void TryEnableWal(string dbPath, Action<string> log)
    {
        try
        {
            using var conn = OpenConn(dbPath, readOnly: false);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL;";
            var mode = Convert.ToString(cmd.ExecuteScalar());
            log("journal_mode=" + mode);

            cmd.CommandText = "PRAGMA synchronous=NORMAL;";
            cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            log("WAL-Enable fehlgeschlagen: " + ex.Message);
        }
    }

    private bool RunIntegrityCheck(string dbPath, out string message)
    {
        try
        {
            using var conn = OpenConn(dbPath, readOnly: false);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "PRAGMA integrity_check;";
            // ExecuteScalar reads only the first result row. A healthy file yields the single row
            // "ok"; otherwise the message holds just the first reported problem.
            var resultText = Convert.ToString(cmd.ExecuteScalar());
            message = resultText ?? "";
            return string.Equals(resultText, "ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Drops the android_metadata schema row directly, recreates that table with one locale row and
    /// runs the check again. Any exception yields false.
    /// </summary>
    private bool TryQuickRepair(string dbPath, Action<string> log)
    {
        try
        {
            // 1) android_metadata entfernen
            using (var conn = OpenConn(dbPath, readOnly: false))
            using (var cmd = conn.CreateCommand())
            {
                // writable_schema lets the DELETE change sqlite_master. When no such table exists,
                // the DELETE removes nothing and the steps below still run.
                cmd.CommandText = "PRAGMA writable_schema = ON;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM sqlite_master WHERE type='table' AND name='android_metadata';";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "PRAGMA writable_schema = OFF;";
                cmd.ExecuteNonQuery();
            }

            // 2) Neu anlegen
            using (var conn = OpenConn(dbPath, readOnly: false))
            using (var cmd = conn.CreateCommand())
            {
                // Because the entry was deleted above, CREATE TABLE without IF NOT EXISTS does not
                // collide with the old name.
                cmd.CommandText = "CREATE TABLE android_metadata (locale TEXT);";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO android_metadata(locale) VALUES ('de_AT');";
                cmd.ExecuteNonQuery();
            }

            // 3) erneut prüfen
            if (RunIntegrityCheck(dbPath, out string again))
            {
                log("Integrity: ok");
                return true;
            }

            log("Integrity FAIL: " + again);
            return false;
        }
        catch (Exception ex)
        {
            log("Quick-Repair Fehler: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Writes a compacted copy of inputPath to outputPath. Success means the target exists and is
    /// non-empty afterwards; exceptions are logged and give false.
    /// </summary>
    private bool TryVacuumInto(string inputPath, string outputPath, Action<string> log)
    {
        try
        {
            // VACUUM INTO refuses a target that already exists with content, so a leftover from an
            // earlier run is deleted first.
            if (File.Exists(outputPath))
            {
                File.Delete(outputPath);
            }

            using (var conn = OpenConn(inputPath, readOnly: false))
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA foreign_keys=OFF;";
                cmd.ExecuteNonQuery();

                // The target path goes in as a string literal, so its single quotes are doubled by
                // Escape.
                cmd.CommandText = "VACUUM INTO '" + Escape(Path.GetFullPath(outputPath)) + "';";
                cmd.ExecuteNonQuery();
            }

            var ok = File.Exists(outputPath) && new FileInfo(outputPath).Length > 0;
            if (ok)
            {
                log("VACUUM INTO erfolgreich -> " + outputPath);
            }

            return ok;
        }
        catch (Exception ex)
        {
            log("VACUUM Fehler: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Builds a new database at outputPath by attaching it to the source connection as "repaired".
    /// It creates each user table there, copies the data table by table and then the indexes, all
    /// in one transaction. Failures for a single table or index are collected in errors and the
    /// loop moves on; only a failure outside those loops ends the method with false.
    /// </summary>
    private bool TrySalvageByAttachCopy(string inputPath, string outputPath, Action<string> log,
    out Dictionary<string, long> copiedCounts, out List<string> errors)
    {
        copiedCounts = new Dictionary<string, long>();
        errors = new List<string>();

        try
        {
            if (File.Exists(outputPath))
            {
                File.Delete(outputPath);
            }

            using (var conn = OpenConn(inputPath, readOnly: false))
            {
                // These settings apply to the copy session only. With foreign_keys off, rows can
                // be inserted in any table order without referential checks.
                Exec(conn, "PRAGMA foreign_keys=OFF;");
                Exec(conn, "PRAGMA recursive_triggers=OFF;");
                Exec(conn, "PRAGMA journal_mode=OFF;");

                var attachPath = Escape(Path.GetFullPath(outputPath));
                // ATTACH creates the empty target file. From here on, main is the damaged source
                // and repaired is the new database.
                Exec(conn, "ATTACH DATABASE '" + attachPath + "' AS repaired;");

                Exec(conn, "PRAGMA repaired.synchronous=OFF;");
                Exec(conn, "PRAGMA repaired.foreign_keys=OFF;");

                using var tx = conn.BeginTransaction();

                var tables = new List<Tuple<string, string>>();
                using (var cmd = conn.CreateCommand())
                {
                    // Internal sqlite_ tables and entries without SQL text are left out. Ordering
                    // by name fixes the copy order, which the foreign_keys=OFF above allows
                    // whatever the references between tables.
                    cmd.CommandText =
                    "SELECT name, sql FROM sqlite_master" +
                    " WHERE type='table' AND name NOT LIKE 'sqlite_%' AND sql IS NOT NULL" +
                    " ORDER BY name;";

                    using var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tables.Add(Tuple.Create(reader.GetString(0), reader.GetString(1)));
                    }
                }

                // 2) Tabellenstruktur im repaired anlegen
                foreach (var table in tables)
                {
                    try
                    {
                        // A failed CREATE is only recorded. The later copy of that table then
                        // fails as well, and its count ends as 0.
                        var sqlQualified = QualifyCreateTableForSchema(table.Item2, "repaired");
                        Exec(conn, sqlQualified);
                    }
                    catch (Exception ex)
                    {
                        errors.Add("CREATE TABLE " + table.Item1 + ": " + ex.Message);
                    }
                }

                // 3) Daten rüberziehen
                foreach (var table in tables)
                {
                    string tableName = table.Item1;
                    long inserted = 0;

                    try
                    {
                        string insertSql =
                        "INSERT INTO repaired." + "\"" + EscapeIdentifier(tableName) + "\"" +
                        " SELECT * FROM main." + "\"" + EscapeIdentifier(tableName) + "\";";

                        // The bulk INSERT…SELECT is tried first. If it throws, for example on an
                        // unreadable row, the table falls back to a row-by-row copy that skips bad
                        // rows.
                        inserted = ExecInsertCount(conn, insertSql);
                    }
                    catch
                    {
                        inserted = CopyRowByRow(conn, tableName, log, errors);
                    }

                    // Records the rows copied into repaired for each table, whichever copy path
                    // was taken.
                    copiedCounts[tableName] = inserted;
                }

                // 4) Indizes
                var indexes = new List<Tuple<string, string, string>>();
                using (var cmd = conn.CreateCommand())
                {
                    // Index rows with NULL sql are SQLite's automatic indexes for UNIQUE and
                    // PRIMARY KEY constraints. Those return with the CREATE TABLE, so only
                    // explicit indexes are rebuilt here.
                    cmd.CommandText =
                    "SELECT name, sql, tbl_name FROM sqlite_master" +
                    " WHERE type='index' AND sql IS NOT NULL;";

                    using var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        indexes.Add(Tuple.Create(reader.GetString(0), reader.GetString(1), reader.GetString(2)));
                    }
                }

                // Indexes are built after all data is in, so each one is built once over the
                // copied rows.
                foreach (var index in indexes)
                {
                    try
                    {
                        var idxSql = QualifyCreateIndexForSchema(index.Item2, "repaired", index.Item3);
                        Exec(conn, idxSql);
                    }
                    catch (Exception ex)
                    {
                        errors.Add("CREATE INDEX " + index.Item1 + ": " + ex.Message);
                    }
                }

                // Only the commit makes the tables, rows and indexes in repaired durable. An
                // exception before this point disposes the transaction uncommitted, which rolls it
                // back.
                tx.Commit();
            }

            return File.Exists(outputPath) && new FileInfo(outputPath).Length > 0;
        }
        catch (Exception ex)
        {
            errors.Add("Salvage fatal: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Lists the rowids first, then fetches and inserts each row on its own, so a row that cannot
    /// be read or inserted affects only itself. Returns the number of rows inserted.
    /// </summary>
    private long CopyRowByRow(SqliteConnection conn, string table, Action<string> log, List<string> errors)
    {
        long inserted = 0;
        var quotedTable = EscapeIdentifier(table);

        // Spalten ermitteln
        var columns = new List<string>();
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "PRAGMA main.table_info(" + "\"" + quotedTable + "\");";
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                columns.Add(reader.GetString(1)); // Spalte 1 = Name
            }
        }

        if (columns.Count == 0)
        {
            return 0;
        }

        // For columns a and b this yields INSERT INTO repaired."t" ("a", "b") VALUES (@a, @b). The
        // column names also serve as the parameter names.
        var columnList = string.Join("\", \"", columns.Select(EscapeIdentifier).ToArray());
        var insertSql =
            "INSERT INTO repaired." + "\"" + quotedTable + "\"" +
            " (\"" + columnList + "\") VALUES (" +
            string.Join(", ", columns.Select(cn => "@" + cn).ToArray()) + ");";

        using var rowidCmd = conn.CreateCommand();
        rowidCmd.CommandText = "SELECT rowid FROM main." + "\"" + quotedTable + "\" ORDER BY rowid;";

        using var rowidReader = rowidCmd.ExecuteReader();
        int badCount = 0;

        // The rowid reader stays open while each row is fetched and inserted through other
        // commands on the same connection.
        while (rowidReader.Read())
        {
            long rowid = rowidReader.GetInt64(0);
            try
            {
                using var rdrCmd = conn.CreateCommand();
                rdrCmd.CommandText = "SELECT * FROM main." + "\"" + quotedTable + "\" WHERE rowid=@Rid;";
                rdrCmd.Parameters.AddWithValue("@Rid", rowid);

                using var rdr = rdrCmd.ExecuteReader(System.Data.CommandBehavior.SingleRow);
                // A rowid that is listed but no longer returns a row is skipped without counting
                // as an error.
                if (!rdr.Read())
                {
                    continue;
                }

                using var ins = conn.CreateCommand();
                ins.CommandText = insertSql;
                for (int i = 0; i < columns.Count; i++)
                {
                    var p = ins.CreateParameter();
                    p.ParameterName = "@" + columns[i];
                    // Values are copied in table_info column order, which matches the SELECT *
                    // order for the same table.
                    p.Value = rdr.IsDBNull(i) ? DBNull.Value : rdr.GetValue(i);
                    ins.Parameters.Add(p);
                }

                ins.ExecuteNonQuery();
                inserted++;
            }
            catch
            {
                badCount++;
                // Only the first five bad rows of a table are logged; later ones are only counted
                // in badCount.
                if (badCount <= 5)
                {
                    log("Überspringe defekte Zeile rowid=" + rowid + " in " + table);
                }
            }
        }

        return inserted;
    }

    /// <summary>
    /// Opens a read-write connection on path. The caller owns the returned connection and must
    /// dispose it.
    /// </summary>
    private SqliteConnection OpenConn(string path, bool readOnly)
    {
        var csb = new SqliteConnectionStringBuilder
        {
            DataSource = path
        };

        var conn = new SqliteConnection(csb.ConnectionString);
        conn.Open();
        return conn;
    }

    /// <summary>
    /// Runs one statement. Exceptions go to the caller, which decides whether they are fatal or
    /// only recorded.
    /// </summary>
    private void Exec(SqliteConnection conn, string sql)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    private long ExecInsertCount(SqliteConnection conn, string sql)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        return cmd.ExecuteNonQuery(); // bei INSERT…SELECT = Anzahl kopierter Zeilen
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's becomes
    /// it''s.
    /// </summary>
    private static string Escape(string s)
    {
        return s.Replace("'", "''");
    }

    /// <summary>
    /// Doubles double quotes for use inside a double-quoted identifier, e.g. my"t becomes my""t.
    /// </summary>
    private static string EscapeIdentifier(string s)
    {
        return s.Replace("\"", "\"\"");
    }

    /// <summary>
    /// Inserts suffix between the file name and the extension in the same directory. A bare file
    /// name has no directory and is placed under ".".
    /// </summary>
    private static string GetSiblingPath(string dbPath, string suffix)
    {
        var directoryName = Path.GetDirectoryName(dbPath);
        if (string.IsNullOrEmpty(directoryName))
        {
            directoryName = ".";
        }

        string name = Path.GetFileNameWithoutExtension(dbPath);
        string extension = Path.GetExtension(dbPath);
        return Path.Combine(directoryName, name + suffix + extension);
    }

    /// <summary>
    /// The backup name carries the local time to the second, e.g. app.db gives
    /// app_&lt;yyyyMMdd_HHmmss&gt;.bak.db. Because overwrite is false, a second backup within the
    /// same second throws.
    /// </summary>
    private string CreateTimestampedBackup(string dbPath, Action<string> log)
    {
        var directoryName = Path.GetDirectoryName(dbPath);
        if (string.IsNullOrEmpty(directoryName))
        {
            directoryName = ".";
        }

        string name = Path.GetFileNameWithoutExtension(dbPath);
        string extension = Path.GetExtension(dbPath);
        var backupPath = Path.Combine(
            directoryName,
            name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak" + extension);

        File.Copy(dbPath, backupPath, overwrite: false);
        log("Backup: " + backupPath);
        return backupPath;
    }

    /// <summary>
    /// Moves original to a "_original_pre_repair" name, e.g. app.db to app_original_pre_repair.db,
    /// then moves repaired into the original's place.
    /// </summary>
    private void ReplaceInplace(string original, string repaired, Action<string> log)
    {
        // sichern
        var currentDir = Path.GetDirectoryName(Path.GetFullPath(original));
        var orig = Path.Combine(currentDir,
            Path.GetFileNameWithoutExtension(original) + "_original_pre_repair" + Path.GetExtension(original));
        // Throws if a "_original_pre_repair" file already exists, so a second repair needs the
        // first one removed or renamed.
        // Idle pooled connections still hold the files open, so they are closed before the move.
        SqliteConnection.ClearAllPools();
        File.Move(original, orig);
        // The -wal and -shm files are tied to the database path. Moving them with the old file
        // keeps the repaired file from opening with the old database's journal.
        foreach (var side in new[] { "-wal", "-shm" })
        {
            if (File.Exists(original + side))
            {
                File.Move(original + side, orig + side);
            }
        }

        // repariert an den Platz verschieben
        File.Move(repaired, original);
        log("Original -> " + orig + ", reparierte Datei -> " + original);
    }

    /// <summary>
    /// Rewrites a table's CREATE statement so it builds the table in schema. For example, CREATE
    /// TABLE t (a) becomes CREATE TABLE IF NOT EXISTS repaired.t(a); the header is split at spaces
    /// and its last word is taken as the table name.
    /// </summary>
    private static string QualifyCreateTableForSchema(string createSql, string schema)
    {
        var sql = (createSql ?? "").Trim();
        var upper = sql.ToUpperInvariant();

        if (!upper.StartsWith("CREATE TABLE"))
        {
            return "CREATE TABLE " + schema + "." + sql;
        }

        // IF NOT EXISTS is forced, so a header with a table name always has at least six words.
        if (!upper.StartsWith("CREATE TABLE IF NOT EXISTS"))
        {
            sql = "CREATE TABLE IF NOT EXISTS" + sql.Substring("CREATE TABLE".Length);
        }

        var parenIdx = sql.IndexOf('(');
        if (parenIdx <= 0)
        {
            return sql;
        }

        var header = sql.Substring(0, parenIdx).TrimEnd();
        var rest = sql.Substring(parenIdx);

        // Text that already names the schema is returned unchanged.
        if (header.Contains(schema + "."))
        {
            return sql;
        }

        var parts = header.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length >= 5)
        {
            var tblName = parts[parts.Length - 1];
            var prefix = string.Join(" ", parts.Take(parts.Length - 1).ToArray());
            return prefix + " " + schema + "." + tblName + rest;
        }

        return sql;
    }

    /// <summary>
    /// Prefixes the index name with schema, so CREATE INDEX ix ON t (a) becomes CREATE INDEX
    /// repaired.ix ON t(a). Only the last word before ON is qualified, so an IF NOT EXISTS clause
    /// is kept. Text that does not have the expected shape comes back unchanged.
    /// </summary>
    private static string QualifyCreateIndexForSchema(string idxSql, string schema, string tableName)
    {
        var sql = (idxSql ?? "").Trim();
        var upper = sql.ToUpperInvariant();

        if (!upper.StartsWith("CREATE INDEX") && !upper.StartsWith("CREATE UNIQUE INDEX"))
        {
            return sql;
        }

        int idxPos = upper.IndexOf(" INDEX ");
        if (idxPos < 0)
        {
            return sql;
        }

        int onPos = upper.IndexOf(" ON ", idxPos + 1);
        if (onPos < 0)
        {
            return sql;
        }

        var prefix = sql.Substring(0, idxPos + " INDEX ".Length);
        var namePart = sql.Substring(idxPos + " INDEX ".Length, onPos - (idxPos + " INDEX ".Length));
        var rest = sql.Substring(onPos + " ON ".Length);

        var nameTokens = namePart.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        if (nameTokens.Count == 0)
        {
            return sql;
        }

        var idxName = nameTokens[nameTokens.Count - 1];
        nameTokens[nameTokens.Count - 1] = schema + "." + idxName;

        var namePartQual = string.Join(" ", nameTokens.ToArray());

        int parenPos = rest.IndexOf('(');
        if (parenPos <= 0)
        {
            return sql;
        }

        var tblPart = rest.Substring(0, parenPos).Trim();
        // The table name stays unqualified; the schema on the index name decides where it is built.

        var colsPart = rest.Substring(parenPos);

        return prefix + namePartQual + " ON " + tblPart + colsPart;
    }
}
