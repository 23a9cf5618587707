/*
 * Describes one table's transfer job and runs it. A job is built either from a row of the
 * converter's load query or from a RecordActivity change, which can also turn it into a delete.
 * FillTableAsync either runs that delete on the destination, or reads rows with SelectSql from the
 * source and writes each through one command. The command's parameters and SQL are built from the
 * first row and reused for later rows. Subclasses supply provider-specific parameters, extra
 * parameters and the write statement. The converter adapts the select SQL and adjusts every
 * parameter value. Committing or rolling back both transactions is left to the caller.
 */
using System.Data;
using System.Data.Common;
using BraneRa;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace WNDataPump;

public abstract class PumpTableBase
{
    /// <summary>
    /// Set only by the constructors. FillTableAsync reads it only to tell Delete from any other
    /// state.
    /// </summary>
    private UpdateStates updateState;

    protected abstract IDataParameter GetNewParameter(TableField tableField);

    public int Id { get; }
    public string Table { get; }
    public string SelectSql { get; }
    public bool IgnoreErrors { get; }
    public string Error { get; private set; }
    protected UpdateStates UpdateState => updateState;

    /// <summary>
    /// Rows from a load query always mean a full insert. IgnoreErrors is true only when column 3 is
    /// exactly "J".
    /// </summary>
    public PumpTableBase(IDataReader dataReader)
    {
        Id = dataReader.GetInt32(0);
        Table = dataReader.GetString(1);
        SelectSql = dataReader.GetString(2);
        IgnoreErrors = dataReader.GetString(3) == "J";
        updateState = UpdateStates.Insert;
    }

    /// <summary>
    /// A missing change Id becomes 0. The select reads one record by its reference id: Tabname
    /// "KEHRBUCH" with Referenzid 42 gives "SELECT * FROM KEHRBUCH WHERE KBID=42".
    /// </summary>
    public PumpTableBase(RecordActivity change)
    {
        Id = change.Id.GetValueOrDefault();
        Table = change.Tabname;
        SelectSql = "SELECT * FROM " + change.Tabname + " WHERE " + GetLogIdField(change.Tabname) + "=" + change.Referenzid.ToString();
        IgnoreErrors = false;
        // State 1 maps to Insert, 2 and 10 to Update, 3 to Replace and 4 to Delete; any other
        // value is treated as Replace.
        switch (change.State)
        {
            case 1:
                updateState = UpdateStates.Insert;
                break;
            case 2:
                updateState = UpdateStates.Update;
                break;
            case 3:
                updateState = UpdateStates.Replace;
                break;
            case 4:
                updateState = UpdateStates.Delete;
                break;
            case 10:
                updateState = UpdateStates.Update;
                break;
            default:
                updateState = UpdateStates.Replace;
                break;
        }

        // For deletes SelectSql holds a DELETE statement, which FillTableAsync runs on the
        // destination instead of the source.
        if (updateState == UpdateStates.Delete)
            SelectSql = "DELETE FROM " + change.Tabname + " WHERE " + GetLogIdField(change.Tabname) + "=" + change.Referenzid.ToString();
    }

    private string GetLogIdField(string tableName)
    {
        // The comparison ignores case. Only KEHRBUCH uses KBID as its log id column.
        if (tableName.ToUpperInvariant() == "KEHRBUCH")
            return "KBID";
        return "ID";
    }

    public async Task<bool> FillTableAsync(IDbTransaction sourceTrans, IDbTransaction destTrans, DbScheme destScheme, DataConverter.IDataConverter dataConverter)
    {
        try
        {
            // A table missing from the destination scheme is skipped and still reported as
            // success.
            var destTable = destScheme.GetSchemeTable(Table);
            if (destTable == null)
                return true;

            if (UpdateState == UpdateStates.Delete)
            {
                using IDbCommand cmdDelete = destTrans.Connection!.CreateCommand();
                cmdDelete.Transaction = destTrans;
                cmdDelete.CommandText = SelectSql;
                try
                {
                    var keyFields = new List<string>();
                    // Any key fields added by a subclass become extra AND conditions. For example,
                    // the PostgreSQL variant turns "DELETE FROM KUNDE WHERE ID=7" into "... AND
                    // COMPANYID=@COMPANYID", with its value set by the converter.
                    AddAdditionalParameters(cmdDelete, destTable, keyFields, dataConverter);
                    foreach (var keyField in keyFields)
                        cmdDelete.CommandText = cmdDelete.CommandText + " AND " + keyField + "=@" + keyField;
                    await (cmdDelete as DbCommand)!.ExecuteNonQueryAsync();
                }
                catch (Exception ex)
                {
                    // With IgnoreErrors a failed delete still counts as success. Otherwise the
                    // error is rethrown to the outer catch, which stores it and returns false.
                    cmdDelete.Cancel();
                    if (IgnoreErrors)
                        return true;
                    throw new Exception(ex.Message, ex);
                }

                return true;
            }

            using IDbCommand cmdSelect = sourceTrans.Connection!.CreateCommand();
            cmdSelect.Transaction = sourceTrans;
            dataConverter.AdaptSelectSql(cmdSelect, SelectSql);
            using IDbCommand cmdInsert = destTrans.Connection!.CreateCommand();
            cmdInsert.Transaction = destTrans;
            var selectCommand = cmdSelect as DbCommand;
            var insertCommand = cmdInsert as DbCommand;
            // The casts to DbCommand give access to the async methods.
            using var reader = await selectCommand!.ExecuteReaderAsync();
            while (await reader.ReadAsync())
            {
                // The first row builds parameters and SQL. Later rows only refresh parameter
                // values.
                LoadParameters(cmdInsert, reader, destTable, dataConverter);
                try
                {
                    await insertCommand!.ExecuteNonQueryAsync();
                }
                catch (Exception ex)
                {
                    // A failed write resets the command completely, so the next row rebuilds
                    // parameters and SQL. With IgnoreErrors the row is skipped; otherwise the
                    // whole table fails.
                    cmdInsert.Cancel();
                    cmdInsert.Parameters.Clear();
                    cmdInsert.CommandText = string.Empty;
                    if (IgnoreErrors)
                        continue;
                    throw new Exception(ex.Message, ex);
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            // Error keeps the message for the caller. Rows written before the failure stay in
            // destTrans for the caller to commit or roll back.
            Error = ex.Message;
            ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            return false;
        }
    }

    /// <summary>
    /// An empty CommandText signals that the command has not been built yet, or was reset after a
    /// failed write.
    /// </summary>
    private void LoadParameters(IDbCommand cmdInsert, IDataReader dataReader, SchemeTable schemeTable, DataConverter.IDataConverter dataConverter)
    {
        if (string.IsNullOrEmpty(cmdInsert.CommandText))
        {
            CreateInsertParameters(cmdInsert, dataReader, schemeTable, dataConverter);
            return;
        }

        foreach (IDbDataParameter parameter in cmdInsert.Parameters)
        {
            // SourceColumn stores the reader column index as text. A parameter for which TryToInt
            // gives no index of 0 or more keeps its value and only passes through the converter.
            // That is how the added COMPANYID parameter gets its value on each row.
            var columnIndex = CommonExtensions.TryToInt(parameter.SourceColumn);
            if (columnIndex >= 0)
                parameter.Value = dataReader.GetValue(columnIndex.Value);
            dataConverter?.ConvertParameter(parameter);
        }
    }

    /// <summary>
    /// Only reader columns that match a non-read-only destination field, ignoring case, become
    /// parameters; other columns are dropped. fieldNames takes the scheme's spelling of each name.
    /// </summary>
    private void CreateInsertParameters(IDbCommand cmdInsert, IDataReader dataReader, SchemeTable table, DataConverter.IDataConverter dataConverter)
    {
        var fieldNames = new List<string>();
        for (int i = 0; i < dataReader.FieldCount; i++)
        {
            string fieldName = dataReader.GetName(i);
            var tableField = table.Fields.FirstOrDefault(f => f.Name.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase));
            if (tableField != null && !tableField.ReadOnly)
            {
                var parameter = GetNewParameter(tableField);
                parameter.Value = dataReader.GetValue(i);
                parameter.SourceColumn = i.ToString();
                cmdInsert.Parameters.Add(parameter);
                dataConverter?.ConvertParameter(parameter);
                fieldNames.Add(tableField.Name);
            }
        }

        // Extra parameters are added before the SQL is generated, so their names appear in the
        // column list.
        AddAdditionalParameters(cmdInsert, table, fieldNames, dataConverter);
        cmdInsert.CommandText = GetInsertSql(fieldNames);
    }

    /// <summary>
    /// By default no extra parameters are added.
    /// </summary>
    protected virtual void AddAdditionalParameters(IDbCommand cmdInsert, SchemeTable schemeTable, List<string> fieldNames, DataConverter.IDataConverter dataConverter)
    {
    }

    /// <summary>
    /// Plain INSERT listing the collected field names and their @-prefixed parameters. The provider
    /// subclasses that override this turn it into an upsert.
    /// </summary>
    protected virtual string GetInsertSql(List<string> fieldNames)
    {
        return "INSERT INTO " + Table.ToUpper() + " (" + fieldNames.ListToString() + ") VALUES (" + fieldNames.ListToString("@") + ")";
    }
}
