/*
 * Repairs SQL commands after a database error on a synchronized record, choosing a remedy from the
 * error text. The foreign-key and duplicate-key checks act only once record.Cnt reaches 5, so
 * earlier attempts keep their original state. Inserts can be rewritten into UPDATE OR INSERT with
 * a MATCHING clause picked by table name. Validation errors are handled by dropping or nulling the
 * field named in the message. Each method changes the commands of the given SQLCommanderBase in
 * place, through ChangeSql or parameter values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SQLCommFolder;

internal static class SQLHelperFKSolver
{
    public static IList<SqlParameterData> GetFieldSubstitutions(RecordChange record)
    {
        if (string.IsNullOrEmpty(record.ErrorMess))
        {
            return null;
        }
        if (record.Cnt < 5)
        {
            return null;
        }
        if (!record.ErrorMess.Contains("FOREIGN KEY"))
        {
            return null;
        }
        // The second part is expected to hold a name=value pair. Its name, with double quotes
        // removed and trimmed, becomes one substitution whose value is the marker [REMOVE].
        var parts = record.ErrorMess.SplitParts('(', ')', "");
        if (parts.Length > 1)
        {
            // Example: a part reading "KUNDE"=17 splits into "KUNDE" and 17, which gives a
            // substitution named KUNDE.
            var assignment = parts[1].Split('=');
            if (assignment.Length > 1)
            {
                return [new SqlParameterData(assignment[0]?.Replace("\"", "")?.Trim(), "[REMOVE]")];
            }
        }

        return null;
    }

    public static UpdateStates CheckPrimaryViolation(RecordChange record, UpdateStates updState)
    {
        if (string.IsNullOrEmpty(record.ErrorMess))
        {
            return updState;
        }
        if (record.Cnt < 5)
        {
            return updState;
        }
        // Two error phrasings are recognised, both compared without case, and either one maps to
        // DuplicateKey. Any other message leaves updState unchanged.
        if (record.ErrorMess.Contains("PRIMARY or UNIQUE KEY", StringComparison.InvariantCultureIgnoreCase))
        {
            return UpdateStates.DuplicateKey;
        }
        if (record.ErrorMess.Contains("UNIQUE constraint failed", StringComparison.InvariantCultureIgnoreCase))
        {
            return UpdateStates.DuplicateKey;
        }
        return updState;
    }

    /// <summary>
    /// Appends the MATCHING clause that names the key columns for the table. The switch is
    /// case-sensitive, so the name must be upper case, and an unlisted table gets no clause at all.
    /// </summary>
    public static void DefineMatchingColums(StringBuilder sb, string tableName)
    {
        switch (tableName)
        {
            case "ANGEBOT":
            case "BEFUND":
            case "MANGEL":
            case "PARTEI":
            case "TERMIN":
            case "DOKUMENT":
            case "EMISSION":
            case "AUFGABEN":
            case "FEUERSTAETTE":
            case "PLANLEISTUNG":
            case "LEISTUNGSABRECHNUNG":
            case "OBJEKTABRECHNUNG":
            case "RAUCHFANG":
            case "TERMINERLEDIGT":
            case "MOBILECHANGES":
                sb.AppendLine(" MATCHING (ID, OBJEKT)");
                break;
            case "KEHRBUCH":
                sb.AppendLine(" MATCHING (KBID, PLANLEISTUNG)");
                break;
            case "BUCHUNG":
            case "MAHNUNG":
            case "RECHNUNG":
                sb.AppendLine(" MATCHING (ID, KUNDE)");
                break;
            case "POOLOBJEKT":
                sb.AppendLine(" MATCHING (POOLID, OBJEKT)");
                break;
        }
    }

    public static bool ConvertToUpdateOrInsert(SQLCommanderBase cmdr)
    {
        var commandsChanged = false;
        for (var n = 0; n < cmdr.SqlCommands.Count; n++)
        {
            var cmd = cmdr.SqlCommands[n];
            if (string.IsNullOrEmpty(cmd.Sql))
            {
                continue;
            }
            if (cmd.Sql.StartsWith("INSERT", StringComparison.InvariantCultureIgnoreCase))
            {
                var sb = new StringBuilder(cmd.Sql);
                // The table name is the text between "INSERT INTO " and the next space. For
                // example, "INSERT INTO TERMIN (ID, OBJEKT) VALUES ..." yields TERMIN.
                var tableName = cmd.Sql.Between("INSERT INTO ", " ")?.Trim();
                sb.Replace("INSERT INTO ", "UPDATE OR INSERT INTO ");
                // The trailing semicolon is removed so that the MATCHING clause appended next
                // stays part of the statement.
                if (sb.ToString().EndsWith(";"))
                {
                    var semicolon = sb.ToString().LastIndexOf(";");
                    sb.Remove(semicolon, 1);
                }
                DefineMatchingColums(sb, tableName);
                cmd.ChangeSql(sb.ToString());
                commandsChanged = true;
            }
        }
        return commandsChanged;
    }

    public static bool RecheckForeignKey(SQLCommanderBase cmdr, RecordChange record)
    {
        foreach (var cmd in cmdr.SqlCommands.Where(p => p.CausedError))
        {
            if (record.ErrorMess.Contains("WCCONSTR_LS4"))
            {
                var p = cmd.Parameters.FirstOrDefault(q => q.Name.Equals("@Terminid", StringComparison.CurrentCultureIgnoreCase));
                if (p != null)
                {
                    p.Value = null;
                }
                return true;
            }
        }
        return false;
    }

    public static bool FixValidationError(SQLCommanderBase cmdr, RecordChange record)
    {
        // The second quoted string in the error message is taken as the field name. With fewer
        // than two quoted strings nothing changes and false is returned.
        var fields = StringHelper.ExtractQuotedStrings(record.ErrorMess);
        if (fields.Count > 1)
        {
            foreach (var cmd in cmdr.SqlCommands)
            {
                if (cmd.Sql.StartsWith("UPDATE", StringComparison.CurrentCultureIgnoreCase))
                {
                    // In an UPDATE the reference @FIELD becomes the bare column name, so an
                    // assignment FIELD = @FIELD turns into FIELD = FIELD.
                    cmd.ChangeSql(StringHelper.ReplaceCaseInsensitive(cmd.Sql, $"@{fields[1]}", fields[1]));
                }
                else if (cmd.Sql.StartsWith("INSERT", StringComparison.CurrentCultureIgnoreCase))
                {
                    // For an INSERT, the column and the value at the same position are removed and
                    // the statement is rebuilt. If the column is absent the SQL stays as it is.
                    var (table, cols, valStr, vals, whereCond) = SqlMethodParser.ParseInsert(cmd.Sql);
                    var index = cols.FindIndex(p => p.Equals(fields[1], StringComparison.CurrentCultureIgnoreCase));
                    if (index >= 0)
                    {
                        cols.RemoveAt(index);
                        vals.RemoveAt(index);
                        cmd.ChangeSql(SqlMethodParser.CreateStatement(table, cols, valStr, vals, whereCond));
                    }
                }
                else
                {
                    // Any other command keeps its SQL, and only its matching parameter is set to
                    // null.
                    var p = cmd.Parameters.FirstOrDefault(p => p.Name.Equals($"@{fields[1]}", StringComparison.CurrentCultureIgnoreCase));
                    if (p != null)
                    {
                        p.Value = null;
                    }
                }
            }
            // True is returned once every command has been visited, whether or not any of them
            // changed.
            return true;
        }
        return false;
    }
}
