/*
 * Supplies the concrete connection for the wrapper base: each instance wraps a
 * Microsoft.Data.Sqlite SqliteConnection built from the given connection string.
 */
using ZenraLio;
using Microsoft.Data.Sqlite;
using System.Data.Common;

namespace PCSqLiteConnection;

public sealed class ESqliteConnection : ESqliteConnectionBase
{
    public ESqliteConnection(string connectionstring) : base(connectionstring)
    {
    }

    /// <summary>
    /// Called from the base constructor, so it runs before this class's own constructor body and
    /// must not depend on anything that body sets.
    /// </summary>
    protected override DbConnection CreateDbConnection(string connectionString)
    {
        return new SqliteConnection(connectionString);
    }
}
