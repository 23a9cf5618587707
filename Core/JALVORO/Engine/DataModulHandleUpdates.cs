using System;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace JALVORO.Engine;

/// <summary>
/// Connection class for class HandleUpdates.
/// </summary>
internal class DataModulHandleUpdates : DbConnectionBase
{
    /// <summary>
    /// Table definitions.
    /// </summary>
    private readonly TableCollection tableDefinition;

    /// <summary>
    /// Shared by all instances and filled once per process. An empty or null value causes a new
    /// lookup on the next call.
    /// </summary>
    private static string? _username;

    /// <summary>
    /// Constructor.
    /// </summary>
    public DataModulHandleUpdates(DbController cont)
        : base(cont)
    {
        this.tableDefinition = new TablesChanges(this.DevInfo.Config.IsPc);
    }

    /// <summary>
    /// Feststellen des Benutzernamens, der auch in der internen Datenstruktur vorhanden ist.
    /// </summary>
    public string? GetUsername()
    {
        // Reads the OPTIONS table only while no user name is cached. If no USERNAME entry exists,
        // the result is null and the table is read again on every call.
        if (string.IsNullOrEmpty(_username))
        {
            var rl = new RecordList<RecordKennung>();
            rl.Clear();
            DbConn.QuickFill<RecordKennung>(tableDefinition.GetTableDescription("OPTIONS"), rl);
            foreach (var item in rl)
            {
                // The comparison is ordinal and case-sensitive, and the first match wins.
                if (item.Kennung.Equals("USERNAME"))
                {
                    _username = item.Name;
                    return item.Name;
                }
            }
        }
        return _username;
    }

    public string GetCurrentVersion()
    {
        return "4.2.2";
    }
}
