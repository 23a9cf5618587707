using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LorleVel;

namespace MeldaVex.DBConnection;

/// <summary>
/// Reads the table list and each table's columns once, in the constructor. Derived classes supply
/// the provider's table query and column parsing.
/// </summary>
public abstract class DbScheme
{
    private readonly List<SchemeTable> tables;
    private SchemeTable currentTable;
    private bool isInitialized;


    protected abstract void CreateFields(SchemeTable schemeTable, IDbTransaction trans);
    protected abstract string GetTableSql();

    /// <summary>
    /// Initializes a new instance of the DbScheme class using the specified database connection to retrieve schema
    /// information.
    /// </summary>
    /// <param name="destDbConnection">The database connection used to access the target database schema. Must be open and valid for schema retrieval.</param>
    public DbScheme(IDbConnection destDbConnection)
    {
        tables = new();
        currentTable = null;
        isInitialized = false;
        // CreateFields is called from here, before any derived constructor body runs, so overrides
        // must not rely on state set there. The connection must already be open.
        LoadTableInfo(destDbConnection);
    }



    /// <summary>
    /// Retrieves the schema information for the specified table by name.
    /// </summary>
    /// <remarks>The method returns null if the scheme is not initialized or if no table with the
    /// specified name exists. Table name comparisons are case-insensitive.</remarks>
    /// <param name="tableName">The name of the table for which to retrieve schema information. The comparison is case-insensitive.</param>
    /// <returns>A SchemeTable instance representing the schema of the specified table, or null if the table is not found or
    /// the scheme is not initialized.</returns>
    public SchemeTable GetSchemeTable(string tableName)
    {
        if (!isInitialized)
        {
            return null;
        }

        // The last found table is cached, so repeated lookups of the same name skip the list
        // search.
        if (currentTable != null && currentTable.TableName.Equals(tableName, StringComparison.OrdinalIgnoreCase))
        {
            return currentTable;
        }

        // A miss sets currentTable to null, which also clears the cache.
        currentTable = tables.FirstOrDefault(t => t.TableName.Equals(tableName, StringComparison.OrdinalIgnoreCase));
        return currentTable;
    }


    /// <summary>
    /// Maps a database type name to its corresponding <see cref="DbType" /> representation.
    /// </summary>
    /// <param name="typename">The name of the database type to convert. The comparison is case-insensitive.</param>
    /// <returns>The <see cref="DbType" /> that corresponds to the specified database type name.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified type name is not recognized.</exception>
    protected virtual DbType GetDbType(string typename)
    {
        // Unknown names throw, which aborts the whole schema load in the constructor.
        switch (typename.ToUpperInvariant())
        {
            case "INTEGER":
                return DbType.Int32;

            case "SMALLINT":
                return DbType.Int16;

            case "TINYINT":
                return DbType.Int16;

            case "BIGINT":
                return DbType.Int64;

            case "SHORT":
                return DbType.Int16;
            case "VARCHAR":
                return DbType.String;

            case "BOOLEAN":
                return DbType.Boolean;

            case "TEXT":
                return DbType.String;
            case "NTEXT":
                return DbType.String;

            case "BLOB":
                return DbType.Binary;
            case "VARBINARY":
                return DbType.Binary;

            case "REAL":
                return DbType.Double;

            case "FLOAT":
                return DbType.Double;

            case "DOUBLE":
                return DbType.Double;

            case "DECIMAL":
                return DbType.Double;

            case "NUMERIC":
                return DbType.Double;

            case "DATE":
                return DbType.Date;
                
            case "DATETIME":
                return DbType.DateTime;

            case "TIMESTAMP":
                return DbType.DateTime;
            case "TIME":
                return DbType.Time;
            default:
                throw new ArgumentException("Unknown typename: " + typename);
        }
    }

    
    private void LoadTableInfo(IDbConnection destDbConnection)
    {
        isInitialized = true;
        tables.Clear();
        // Nothing is committed. The transaction only scopes the reads.
        using (var trans = destDbConnection.BeginTransaction())
        {
            var tablenames = GetTableNames(trans);

            foreach (var t in tablenames)
            {
                SchemeTable st = new SchemeTable(t);

                CreateFields(st, trans);
                tables.Add(st);
            }
        }
    }



    private List<string> GetTableNames(IDbTransaction trans)
    {
        var cmd = trans.Connection.CreateCommand();
        cmd.CommandText = GetTableSql();
        cmd.Transaction = trans;
        List<string> tableNames = new List<string>();

        using (var dr = cmd.ExecuteReader())
        {
            while (dr.Read())
            {
                for (var i = 0; i < dr.FieldCount; i++)
                {
                    // Only the column named "name" is used. Names are trimmed, empty ones are
                    // skipped, and the rest are stored in upper case.
                    if (dr.GetName(i).Equals("name", StringComparison.CurrentCultureIgnoreCase))
                    {
                        string? tn = dr.GetString(i)?.Trim();
                        if (!string.IsNullOrEmpty(tn))
                        {
                            tableNames.Add(tn.ToUpperInvariant());
                        }
                    }
                }
            }
        }

        return tableNames;
    }
}
