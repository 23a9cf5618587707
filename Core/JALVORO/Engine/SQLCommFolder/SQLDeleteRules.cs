/*
 * Decides whether a recorded change may be deleted on this machine, and filters SQL text down to
 * deletes on a fixed set of tables. DoDelete accepts every change on a client. On the server it
 * accepts changes from a known non-mobile sender, and otherwise only those whose table id is in
 * DELETEABLE_TABLES. ConvertDeleteSql returns the SQL unchanged when it contains a DELETE FROM on
 * a listed table name, and null otherwise.
 */
using System;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SQLCommFolder;

internal class SQLDeleteRules
{
    private static readonly int[] DELETEABLE_TABLES = [21, 47, 59, 60, 73, 74, 79, 83, 86, 87, 96, 97, 98, 99, 103, 104];
    private static readonly string[] DELETEABLE_TABLENAMES = ["EMISSION", "NOTIZ", "POOL", "POOLOBJEKT", "TERMIN", "TERMINERLEDIGT", "TERMIN", "TERMINERLEDIGT", "AUFGABEN", "KONTAKT", "AUFTRAG", "ARBEIT", "GEBAEUDE", "STOCKWERK", "RAUCHFANGGRUPPE", "SKETCH"];

    public static bool DoDelete(IDbLoaderAnwender dbLoader, RecordChange record)
    {
        var sender = GetSender(dbLoader, record);
        // ein Client übernimmt jede Löschung
        if (!dbLoader.IsServer)
        {
            return true;
        }

        if ((sender != null) && !sender.IsMobile)
        {
            return true;
        }

        // Reached only on the server, when the sender is unknown (null) or mobile.
        return IsDeleteableTable(record.Tabid);
    }

    private static bool IsDeleteableTable(short tabId)
    {
        return DELETEABLE_TABLES.Contains(tabId);
    }

    private static RecordAnwender GetSender(IDbLoaderAnwender dbLoader, RecordChange record)
    {
        // The sender is the user whose id range matches the range taken from the record id. With
        // no match the result is null.
        var idRange = EAnwender.IdRangeFromId(record.Id);
        return dbLoader.Anwender.FirstOrDefault(p => p.Idrange == idRange);
    }

    internal static string ConvertDeleteSql(string sql)
    {
        // The match is a case-insensitive substring search, so a listed name that is only the
        // prefix of a longer table name also matches.
        foreach (var t in DELETEABLE_TABLENAMES)
        {
            if (sql.IndexOf($"DELETE FROM {t}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return sql;
            }
        }

        return null;
    }
}
