using System.Data;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public class TablesSettingsLegacy : TableCollection
{
  public const string SQL_GID = "EXECUTE PROCEDURE GET_ID";
  public TablesSettingsLegacy()
  {
    var logTables =
     this.AddNewItem("LOG_TABLES");
    logTables.SqlSelect = "SELECT TABID ID, TABNAME, SYNCWRITE, SYNCREAD, SQL_INSERT FROM LOG_TABLES";

    var logTablesMobile = this.AddNewItem("LOG_TABLES_MOBILE");
    // The mobile variant casts TABID to INTEGER, while the plain one reads it unchanged, and both
    // alias it as ID.
    logTablesMobile.SqlSelect = "SELECT CAST(TABID AS INTEGER) ID, TABNAME, SYNCWRITE, SYNCREAD FROM LOG_TABLES";

    this.AddNewItem("ARCHIVDB").SqlSelect = "SELECT ID, Server, Pfad FROM ArchivDB";

    var options = this.AddNewItem("OPTIONS");
    // Aliases NAME and Wert as KENNUNG and TEXT. It loads only options whose name starts with
    // MOBILE, the ROUTE_WEGZEIT entry and the row with ID 1.
    options.SqlSelect = "SELECT ID, NAME KENNUNG, Wert TEXT FROM Options";
    options.SqlCondition = "WHERE (NAME LIKE 'MOBILE%') OR (Name='ROUTE_WEGZEIT') OR (ID=1)";

    options.PrimaryKey = "ID";

    var changes = this.AddNewItem("CHANGES");

    changes.TableId = 0;
    changes.SqlSelect = @"SELECT ID, TABID, TRANSID, STATE, REFERENZID, DATA FROM Changes";

    changes.SqlInsert = @"INSERT INTO Changes (ID, TABID, TRANSID, STATE, REFERENZID, DATA)
                                                        VALUES (@Id, @Tabid, @Transid, @State, @Referenzid, @Data)";

    // One parameter for each column in the insert.
    changes.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    changes.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int16));
    changes.Parameters.Add(new SqlParameterData("@Transid", DbType.Int32));
    changes.Parameters.Add(new SqlParameterData("@State", DbType.Int16));
    changes.Parameters.Add(new SqlParameterData("@Referenzid", DbType.Int32));
    changes.Parameters.Add(new SqlParameterData("@Data", DbType.String));

    changes.PrimaryKey = "ID";

    // Returns the highest change ID strictly between the VON and BIS bounds that GetRange gives
    // for @Idrange, and MAX yields NULL when no row lies inside.
    var maxIdChanges = base.AddNewItem("MAXID_CHANGES");
    maxIdChanges.SqlSelect = @"SELECT MAX(ID) Id FROM Changes 
                             WHERE ID>(Select VON FROM GetRange(@Idrange)) AND Id<(Select BIS FROM GetRange(@Idrange))";

    maxIdChanges.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    maxIdChanges.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

    // Only an upper bound applies here. For @Idrange 3 this returns the highest ID below
    // 400000000, including IDs of lower ranges.
    var maxIdChangesMobile = base.AddNewItem("MAXID_CHANGES_MOBILE");
    maxIdChangesMobile.SqlSelect = @"SELECT MAX(ID) Id FROM Changes
                             WHERE ID < (@Idrange +1) * 100000000";

    maxIdChangesMobile.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    maxIdChangesMobile.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

    // Same range lookups as for Changes, applied to TerminErledigt.
    var maxIdTermin = base.AddNewItem("MAXID_TERMINE");
    maxIdTermin.SqlSelect = @"SELECT MAX(ID) Id FROM TerminErledigt 
                             WHERE ID>(Select VON FROM GetRange(@Idrange)) AND Id<(Select BIS FROM GetRange(@Idrange))";

    maxIdTermin.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    maxIdTermin.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

    var maxIdTerminMobile = base.AddNewItem("MAXID_TERMINE_MOBILE");
    maxIdTerminMobile.SqlSelect = @"SELECT MAX(ID) Id FROM TerminErledigt
                             WHERE ID < (@Idrange +1) * 100000000";

    maxIdTerminMobile.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    maxIdTerminMobile.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

    // Joins field and domain metadata to list a table's columns in position order, turning the
    // numeric field type into a name, with 'UNKNOWN' for codes not listed.
    var fieldDefinitionsLegacy = base.AddNewItem("FIELD_DEFINITIONS");
    fieldDefinitionsLegacy.SqlSelect = @"SELECT
                             rf.RDB$FIELD_POSITION AS field_position,
                             rf.RDB$FIELD_NAME AS field_name,
                             f.RDB$FIELD_TYPE AS field_type,
                             f.RDB$FIELD_LENGTH AS field_length,
                             f.RDB$FIELD_SCALE AS field_scale,
                             CASE f.RDB$FIELD_TYPE
                               WHEN 261 THEN 'BLOB'
                               WHEN 14 THEN 'CHAR'
                               WHEN 40 THEN 'CSTRING'
                               WHEN 11 THEN 'D_FLOAT'
                               WHEN 27 THEN 'DOUBLE'
                               WHEN 10 THEN 'FLOAT'
                               WHEN 16 THEN
                               CASE f.RDB$FIELD_SUB_TYPE
                               WHEN 1 THEN 'NUMERIC'
                               WHEN 2 THEN 'DECIMAL'
                               END
                               WHEN 8 THEN 'INTEGER'
                               WHEN 9 THEN 'QUAD'
                               WHEN 7 THEN 'SMALLINT'
                               WHEN 12 THEN 'DATE'
                               WHEN 13 THEN 'TIME'
                               WHEN 35 THEN 'TIMESTAMP'
                               WHEN 37 THEN 'VARCHAR'
                               ELSE 'UNKNOWN'
                             END AS field_type_name
                             FROM
                             RDB$RELATION_FIELDS rf
                             JOIN RDB$FIELDS f ON rf.RDB$FIELD_SOURCE = f.RDB$FIELD_NAME
                             WHERE rf.RDB$RELATION_NAME = @Tablename
                             ORDER BY rf.RDB$FIELD_POSITION";

    fieldDefinitionsLegacy.Parameters.Add(new SqlParameterData("@Tablename", DbType.String));

    var fieldDefinitions = base.AddNewItem("FIELD_DEFINITIONS_MOBILE");
    fieldDefinitions.SqlSelect = @"PRAGMA table_info(@Tablename);";
    fieldDefinitions.Parameters.Add(new SqlParameterData("@Tablename", DbType.String));

  }
}
