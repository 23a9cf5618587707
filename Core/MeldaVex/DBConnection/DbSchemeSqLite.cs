using System;
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection;

public class DbSchemeSqLite(IDbConnection destDbConnection) : DbScheme(destDbConnection)
{
    /// <summary>
    /// Only rows of type 'table' are listed, and the base scheme takes each table name from the
    /// "name" column.
    /// </summary>
    private const string SQLTABLES = "SELECT name \r\n" +
                                     "                                   FROM sqlite_master \r\n" +
                                     "                                   WHERE type = 'table'";
    protected override string GetTableSql()
    {
        return SQLTABLES;
    }

    protected override void CreateFields(SchemeTable schemeTable, IDbTransaction trans)
    {
        var cmd = trans.Connection.CreateCommand();
        cmd.Transaction = trans;
        cmd.CommandText = "PRAGMA table_Info('" + schemeTable.TableName.Replace("'", "''") + "')";

        using (var dr = cmd.ExecuteReader())
        {
            // These values carry over from one row to the next, and only size is reset at the
            // start of each row.
            string? fieldName = null;
            string? fieldType = null;
            object defaultValue = null;
            int? size = null;

            // Each row describes one column, and its values are found by column name,
            // case-insensitively, not by position.
            while (dr.Read())
            {
                size = null;
                for (var i = 0; i < dr.FieldCount; i++)
                {
                    if (dr.GetName(i).Equals("NAME", StringComparison.CurrentCultureIgnoreCase))
                    {
                        fieldName = dr.GetString(i)?.Trim();
                    }
                    else if (dr.GetName(i).Equals("TYPE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        fieldType = dr.GetString(i)?.Trim();
                        if (!string.IsNullOrEmpty(fieldType) &&
                            fieldType.Contains("(", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // A declared type with parentheses becomes VARCHAR, so it maps to
                            // String, unless it is DECIMAL or NUMERIC, which stay numeric. The
                            // number inside becomes the size, e.g. "VARCHAR(50)" gives 50.
                            size = fieldType.Between('(', ')')?.TryToInt();
                            var baseType = fieldType.Substring(0, fieldType.IndexOf('(')).Trim().ToUpperInvariant();
                            fieldType = baseType is "DECIMAL" or "NUMERIC" ? baseType : "VARCHAR";
                        }
                    }
                    else if (dr.GetName(i).Equals("DFLT_VALUE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // DBNull and the text NULL both give a null default. A value starting with
                        // a quote keeps only the text between the quotes, so 'abc' gives abc. Any
                        // other value is kept as read.
                        var val = dr.GetValue(i);
                        if (val is DBNull)
                        {
                            defaultValue = null;
                        }
                        else if("NULL".Equals(val))
                        {
                            defaultValue = null;
                        }
                        else if (val.ToString().StartsWith("'"))
                        {
                            defaultValue = val.ToString().Between('\'');
                        }
                        else
                        {
                            defaultValue = val;
                        }
                    }
                }

                // GetDbType throws ArgumentException for a type name it does not know, and the
                // exception leaves the base scheme's constructor.
                var type = GetDbType(fieldType);
                var f = new TableField(schemeTable.TableName, fieldName, fieldType, type, size, defaultValue);
                schemeTable.Fields.Add(f);
            }
        }
    }
}
