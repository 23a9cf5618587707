/*
 * Reads a Firebird database's schema from its system tables. GetTableSql supplies the query that
 * lists user tables. CreateFields runs a per-table column query inside the caller's transaction
 * and adds one TableField per column to the SchemeTable. The query turns type codes into SQL type
 * text, and the C# code reduces that text to a base name such as VARCHAR or NUMERIC for the base
 * class's GetDbType. Column defaults are parsed from their DEFAULT source text into null,
 * DateTime.Now or a string.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using LorleVel;


namespace MeldaVex.DBConnection
{







    public class DbSchemeFirebird : DbScheme
    {
        /// <summary>
        /// Each CreateFields call resets this field, and each row overwrites it.
        /// </summary>
        private string typename;


        const string SQLTABLE_FIELDS =
                               @"SELECT
                               RF.RDB$FIELD_NAME FIELD_NAME, RDB$FIELD_LENGTH FIELD_LENGTH,
                               CASE F.RDB$FIELD_TYPE
                                  WHEN 7 THEN
                                     CASE F.RDB$FIELD_SUB_TYPE
                                       WHEN 0 THEN 'SMALLINT'
                                       WHEN 1 THEN 'NUMERIC(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
                                       WHEN 2 THEN 'DECIMAL'
                                     END
                                   WHEN 8 THEN
                                     CASE F.RDB$FIELD_SUB_TYPE
                                       WHEN 0 THEN 'INTEGER'
                                       WHEN 1 THEN 'NUMERIC('  || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
                                       WHEN 2 THEN 'DECIMAL'
                                     END
                                   WHEN 9 THEN 'QUAD'
                                   WHEN 10 THEN 'FLOAT'
                                   WHEN 12 THEN 'DATE'
                                   WHEN 13 THEN 'TIME'
                                   WHEN 14 THEN 'CHAR(' || (TRUNC(F.RDB$FIELD_LENGTH)) || ') '
                                   WHEN 16 THEN
                                     CASE F.RDB$FIELD_SUB_TYPE
                                       WHEN 0 THEN 'BIGINT'
                                       WHEN 1 THEN 'NUMERIC(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
                                       WHEN 2 THEN 'DECIMAL'
                                     END
                                   WHEN 27 THEN 'DOUBLE'
                                   WHEN 35 THEN 'TIMESTAMP'
                                   WHEN 37 THEN 'VARCHAR(' || (TRUNC(F.RDB$FIELD_LENGTH)) || ')'
                                   WHEN 40 THEN 'CSTRING' || (TRUNC(F.RDB$FIELD_LENGTH)) || ')'
                                   WHEN 45 THEN 'BLOB_ID'
                                   WHEN 261 THEN 'BLOB SUB_TYPE ' || F.RDB$FIELD_SUB_TYPE
                                   ELSE 'RDB$FIELD_TYPE: ' || F.RDB$FIELD_TYPE || '?'
                                 END FIELD_TYPE,
                                 IIF (F.RDB$COMPUTED_SOURCE IS NULL, 0, 1) Readonly,
                                 IIF(COALESCE(RF.RDB$NULL_FLAG, 0) = 0, NULL, 'NOT NULL') FIELD_NULL,
                                 CH.RDB$CHARACTER_SET_NAME FIELD_CHARSET,
                                 DCO.RDB$COLLATION_NAME FIELD_COLLATION,
                                 COALESCE(RF.RDB$DEFAULT_SOURCE, F.RDB$DEFAULT_SOURCE) FIELD_DEFAULT,
                                 F.RDB$VALIDATION_SOURCE FIELD_CHECK,
                                 RF.RDB$DESCRIPTION FIELD_DESCRIPTION
                               FROM RDB$RELATION_FIELDS RF
                               JOIN RDB$FIELDS F ON (F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE)
                               LEFT OUTER JOIN RDB$CHARACTER_SETS CH ON (CH.RDB$CHARACTER_SET_ID = F.RDB$CHARACTER_SET_ID)
                               LEFT OUTER JOIN RDB$COLLATIONS DCO ON ((DCO.RDB$COLLATION_ID = F.RDB$COLLATION_ID) AND (DCO.RDB$CHARACTER_SET_ID = F.RDB$CHARACTER_SET_ID))
                               WHERE (RF.RDB$RELATION_NAME = @TABLE_NAME) AND (COALESCE(RF.RDB$SYSTEM_FLAG, 0) = 0)
                               ORDER BY RF.RDB$FIELD_POSITION";

        /// <summary>
        /// Keeps only user base tables, excluding system relations, views and other relation types.
        /// </summary>
        const string SQLTABLES = @"SELECT RDB$RELATION_NAME Name
                                    FROM RDB$RELATIONS
                                    WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 AND RDB$RELATION_TYPE = 0 AND RDB$VIEW_SOURCE IS NULL";

        


        public DbSchemeFirebird(IDbConnection destDbConnection) : base(destDbConnection)
        {
        }


        protected override string GetTableSql()
        {
            return SQLTABLES;
        }



        #region Abruf aus Datenbank

        /// <summary>
        /// Matches columns by name, case-insensitively, not by position. fieldName, width and
        /// fieldDefault are declared outside the row loop, but every row assigns them because every
        /// row carries those columns.
        /// </summary>
        protected override void CreateFields(SchemeTable schemeTable, IDbTransaction trans)
        {
            IDbCommand dbCmd = trans.Connection.CreateCommand();
            dbCmd.CommandText = SQLTABLE_FIELDS;
            dbCmd.Transaction = trans;
            // The name is compared with RDB$RELATION_NAME as given, so its spelling and case must
            // match the stored name.
            var dbPara = new FbParameter("@TABLE_NAME", FbDbType.VarChar, 40);
            dbPara.Value = schemeTable.TableName;
            dbCmd.Parameters.Add(dbPara);
            string fieldName = null;
            typename = null;
            object fieldDefault = null;
            int? width = null;

            using (IDataReader dataReader = dbCmd.ExecuteReader())
            {
                while (dataReader.Read())
                {
                    for (int i = 0; i < dataReader.FieldCount; i++)
                    {

                        if (dataReader.GetName(i).Equals("FIELD_NAME", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Names in the system tables come back space-padded, which is why they
                            // are trimmed.
                            fieldName = dataReader.GetString(i)?.Trim();
                        }
                        else if (dataReader.GetName(i).Equals("FIELD_TYPE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            typename = dataReader.GetString(i)?.Trim();
                            
                        }
                        else if (dataReader.GetName(i).Equals("READONLY", StringComparison.CurrentCultureIgnoreCase))
                        {
                            dataReader.GetInt32(i);                         
                        }
                        else if (dataReader.GetName(i).Equals("FIELD_LENGTH", StringComparison.CurrentCultureIgnoreCase))
                        {
                            width = dataReader.GetInt32(i);                            
                        }
                        else if (dataReader.GetName(i).Equals("FIELD_DEFAULT", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Null, DBNull and the literal "NULL" give no default. Text starting
                            // with DEFAULT is parsed. Any other text is dropped as null.
                            object def =  dataReader.GetValue(i);
                            

                            if (def == null)
                            {
                                fieldDefault = null;

                            }
                            else if (def is DBNull)
                            {
                                fieldDefault = null;
                            }
                            else if ("NULL".Equals(def))
                            {
                                fieldDefault = null;
                            }
                            else if (def.ToString().StartsWith("DEFAULT", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Substring(8) strips "DEFAULT" and the space after it. Examples:
                                // "DEFAULT NULL" gives null, "DEFAULT 'NOW'" gives the current
                                // time, "DEFAULT 'abc'" passes "'abc'" to Between with the quote
                                // character, and "DEFAULT 0" keeps the text "0".
                                var tempdef = def.ToString().Substring(8).Trim();

                                if (tempdef.Equals("NULL", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    fieldDefault = null;
                                }
                                else if (tempdef.Equals("'now'", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // The time is taken when the schema is read, not when a row is
                                    // inserted.
                                    fieldDefault = DateTime.Now;
                                }
                                else if (tempdef.Contains("'"))
                                {
                                    fieldDefault = tempdef.Between('\'');
                                }
                                else
                                {
                                    fieldDefault = tempdef;                                    
                                }
                            }
                            else
                            {
                                fieldDefault = null;                            
                            }

                           
                        }
           }

                    string type = typename;

                    // Reduces the full type text to a base name. CHAR(10), VARCHAR(40) and CSTRING
                    // all contain CHAR and become VARCHAR, NUMERIC(9, 2) becomes NUMERIC, and BLOB
                    // SUB_TYPE 1 becomes BLOB. INTEGER or TIMESTAMP pass through unchanged. The
                    // checks are case-sensitive, which fits the upper-case text the query
                    // produces.
                    if (!string.IsNullOrEmpty(typename))
                    {
                        if (typename.Contains("CHAR"))
                        {
                            type = "VARCHAR";
                        }
                        else if (typename.Contains("NUMERIC"))
                        {
                            type = "NUMERIC";
                        }
                        else if (typename.Contains("BLOB"))
                        {
                            type = "BLOB";
                        }
                    }
                    
                       

                    var dbType = GetDbType(type);

                    // The field keeps the full type text, such as VARCHAR(40), next to the DbType
                    // taken from the reduced name. Width is RDB$FIELD_LENGTH for every type, not
                    // only for strings.
                    var tableField = new TableField(schemeTable.TableName, fieldName, typename, dbType, width, fieldDefault, false);

                    schemeTable.Fields.Add(tableField);
                }
            }

             

        }
          



        #endregion
    }
}
