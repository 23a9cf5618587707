/*
 * Reads PostgreSQL column metadata from information_schema and turns each column into a TableField
 * on a SchemeTable. GetTableSql supplies the query that lists tables in the public schema.
 * CreateFields then runs one query per table inside the caller's transaction. For each column row
 * it collects name, type, length, default and generated flag, skips the three audit timestamp
 * columns, and reduces the PostgreSQL type name to a coarse family before GetDbType maps it.
 */
using System;
using System.Data;

namespace MeldaVex.DBConnection
{
    public class DbSchemePostgreSql : DbScheme
    {
        /// <summary>
        /// Rows are ordered by ordinal_position, so fields are added in the table's column order;
        /// the filter is on table_name alone, not on schema.
        /// </summary>
        const string SQLTABLE_FIELDS = @"SELECT 
                                         column_name, Column_default, is_nullable, data_type, character_maximum_length,
                                         is_generated
                                         FROM information_schema.columns
                                         WHERE table_name = @TABLE_NAME
                                         order by ordinal_position";

        /// <summary>
        /// DISTINCT is needed because information_schema.columns holds one row per column; a table
        /// is listed once it has any updatable column in the public schema.
        /// </summary>
        const string SQLTABLES = @"SELECT DISTINCT table_name name
                                    FROM information_schema.columns
                                    WHERE table_schema='public' and is_updatable='YES'";

        public DbSchemePostgreSql(IDbConnection destDbConnection) : base(destDbConnection)
        {
        }
        protected override string GetTableSql()
        {
            return SQLTABLES;
        }

        protected override void CreateFields(SchemeTable schemeTable, IDbTransaction trans)
        {
            // The command is built on the transaction's own connection and bound to that
            // transaction, so the lookup runs inside the caller's unit of work.
            var srcCmd = trans.Connection.CreateCommand();
            srcCmd.CommandText = SQLTABLE_FIELDS;
            srcCmd.Transaction = trans;

            var param = DbConnectionModulPostgreSql.GetParameter("@TABLE_NAME", DbType.String, 40);
            // PostgreSQL stores unquoted identifiers in lower case, so a table name such as Orders
            // must be looked up as orders to match.
            param.Value = schemeTable.TableName.ToLower();
            srcCmd.Parameters.Add(param);

            string fieldName = null;
            string fieldTypeSrc = null;
            object defValue = null;
            DbType fieldTypeDst;
            bool readOnly = false;
            int? fieldLength = null;

            using (var reader = srcCmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Columns are found by name, case-insensitively, rather than by position, so
                    // the order of the SELECT list does not matter here.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (reader.GetName(i).Equals("column_name", StringComparison.CurrentCultureIgnoreCase))
                        {
                            fieldName = reader.GetString(i)?.Trim();
                        }
                        else if (reader.GetName(i).Equals("data_type", StringComparison.CurrentCultureIgnoreCase))
                        {
                            fieldTypeSrc = reader.GetString(i)?.Trim();
                        }
                        else if (reader.GetName(i).Equals("is_generated", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // A column generated ALWAYS is taken as read-only. Any other
                            // value, including NEVER, gives false.
                            readOnly = reader.GetString(i) == "ALWAYS";
                        }
                        else if (reader.GetName(i).Equals("character_maximum_length", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // A NULL length, as for non-character types, becomes 0 rather than
                            // null.
                            fieldLength = reader.IsDBNull(i) ? (int?)0 : reader.GetInt32(i);
                        }
                        else if (reader.GetName(i).Equals("Column_default", StringComparison.CurrentCultureIgnoreCase))
                        {
                            var columnDefault = reader.GetValue(i);
                            if (columnDefault == null)
                            {
                                defValue = null;
                            }
                            else if (columnDefault is DBNull)
                            {
                                defValue = null;
                            }
                            else if ("NULL".Equals(columnDefault))
                            {
                                defValue = null;
                            }
                            else
                            {
                                defValue = columnDefault;
                            }
                        }

                    }
                    // Audit columns are dropped by name alone, whatever their type, before any
                    // type mapping.
                    if (fieldName.Equals("created_at", StringComparison.CurrentCultureIgnoreCase) ||
                        fieldName.Equals("updated_at", StringComparison.CurrentCultureIgnoreCase) ||
                        fieldName.Equals("deleted_at", StringComparison.CurrentCultureIgnoreCase))
                        continue;

                    var fieldTypeUpper = fieldTypeSrc?.ToUpperInvariant();
                    // Checks run in order and match substrings, so character varying becomes
                    // VARCHAR, double precision becomes DOUBLE, bytea becomes BLOB and timestamp
                    // with time zone becomes TIMESTAMP; names such as integer pass through
                    // upper-cased.
                    if (!string.IsNullOrEmpty(fieldTypeSrc))
                    {
                        if (fieldTypeUpper.Contains("CHAR"))
                            fieldTypeUpper = "VARCHAR";
                        else if (fieldTypeUpper.Contains("NUMERIC"))
                            fieldTypeUpper = "NUMERIC";
                        else if (fieldTypeUpper.Contains("BLOB"))
                            fieldTypeUpper = "BLOB";
                        else if (fieldTypeUpper.Contains("DOUBLE"))
                            fieldTypeUpper = "DOUBLE";
                        else if (fieldTypeUpper.Contains("BYTE"))
                            fieldTypeUpper = "BLOB";
                        else if (fieldTypeUpper.Contains("TIMESTAMP"))
                            fieldTypeUpper = "TIMESTAMP";
                    }
                    // When the source type is null or empty, the unmapped value, possibly null,
                    // goes to GetDbType.
                    fieldTypeDst = GetDbType(fieldTypeUpper);
                    // The field keeps the original PostgreSQL type text next to the mapped DbType.
                    var field = new TableField(schemeTable.TableName, fieldName, fieldTypeSrc, fieldTypeDst, fieldLength, defValue, readOnly);
                    schemeTable.Fields.Add(field);
                }
            }
        }

    }
}
