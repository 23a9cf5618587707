/*
 * Runs the reads and writes of one database transaction for record lists and single records. Fill
 * and Refresh build a command from a TableDescription, bind parameters and load rows into records.
 * PostUpdates walks a record and its sub-records and executes the matching change SQL, while
 * ExecuteCommand and ExecuteScalar run free SQL. Commands are bound to the wrapped IDbTransaction
 * and its connection. After success, editing statements mark UpdatesPending and, while queuing is
 * on, are copied into CommandQueue. Failures inside the execution steps are recorded in
 * LastException and ErrorList and returned as false or null; ExecuteCommand with silent set throws
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using BraneRa;

namespace MeldaVex.DBConnection
{
    public class DataTransaction : IWorkingDataTransaction, IDataTransaction, IDisposable
    {
        /// <summary>
        /// Decides whether a command changes data by its leading keyword after trimming and
        /// upper-casing. For example " insert into T" counts, while a SELECT, an empty text or a
        /// null text does not. Only such commands set UpdatesPending and enter the queue.
        /// </summary>
        private static bool IsEditingCommand(string? cmdText)
        {
            var upperCase = cmdText?.ToUpper().Trim();
            if (string.IsNullOrEmpty(upperCase)) return false;
            if (upperCase.StartsWith("UPDATE")) return true;
            if (upperCase.StartsWith("INSERT")) return true;
            if (upperCase.StartsWith("DELETE")) return true;
            if (upperCase.StartsWith("EXECUTE")) return true;
            return false;
        }

        private readonly DbConnectionModulBase dbConnection;
        private DbErrorHandler errorHandler=null;
        private bool rolledBack;

        private IDbTransaction transaction;
        public IDbTransaction Transaction => this.transaction;
        
        private bool updatesPending;
        private Exception lastException;
        private bool queuingDisabled;

        /// <summary>
        /// Returns whether queuing was enabled before the call, so callers can hand that value back
        /// to EnableQueuing and restore the previous state. Nested pairs thus leave an outer
        /// disable in place.
        /// </summary>
        public bool DisableQueuing()
        {
            var isEnabled = !queuingDisabled;
            queuingDisabled = true;
            return isEnabled;
        }

        /// <summary>
        /// Sets queuing from a saved state: true re-enables it and false keeps it disabled. The
        /// default re-enables it unconditionally.
        /// </summary>
        public void EnableQueuing(bool oldState=true)
        {
            queuingDisabled = !oldState;
        }

        public int TransId { get; }

        public bool UpdatesPending => updatesPending;

        public Exception LastException => lastException;

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public DbErrorHandler ErrorHandler => errorHandler ??= new DbErrorHandler();

        public DataCommandQueue CommandQueue
        {
            get;
        }

        /// <summary>
        /// Recording needs both a queue, which exists only if the constructor got writeCmdQueue,
        /// and queuing not switched off by DisableQueuing.
        /// </summary>
        public bool WriteCommandQueue => CommandQueue != null && !queuingDisabled;

        public DataTransaction(IDbTransaction transaction, DbConnectionModulBase dbConn, int transId, bool writeCmdQueue)
        {
            this.dbConnection = dbConn;
            this.TransId = transId;
            this.transaction = transaction;
            rolledBack = false;

            if (writeCmdQueue)
                CommandQueue = new DataCommandQueue();


        }


        /// <summary>
        /// Rolls back only when the transaction still has a connection. Whether or not that step
        /// throws, the module is told the transaction ended and rolledBack is set, so Dispose will
        /// not commit afterwards. updatesPending is cleared only when no exception occurs.
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (Transaction?.Connection != null)
                {
                    Transaction.Rollback();
                }

                dbConnection.EndTransaction(this);
                updatesPending = false;
            }
            catch (Exception e)
            {

                dbConnection.EndTransaction(this);
                // One known message prefix is swallowed silently; every other rollback error goes
                // to ErrorList, not to the caller.
                if (!e.Message.StartsWith("Rollback auf nicht verwendete Transaction"))
                    ErrorList.Instance.Add(e);

            }
            rolledBack = true;
        }


        public bool Commit()
        {
            try
            {
                if (Transaction?.Connection != null)
                {
                    // DoBeforeCommit returning false vetoes the commit. The method then returns
                    // false before committing and before EndTransaction, so the transaction stays
                    // open. A missing DbLoader counts as no veto, because null compared with false
                    // is false.
                    if (dbConnection.DbLoader?.DoBeforeCommit(this)==false)
                        return false;
                    Transaction.Commit();
                }

                dbConnection.EndTransaction(this);
                updatesPending = false;

                return true;
            }
            catch (Exception e)
            {
                // A failed commit is logged and the transaction is still ended with the module;
                // the caller only sees false.
                ErrorList.Instance.Add(e);
                dbConnection.EndTransaction(this);

                return false;
            }

        }



        public bool Fill<T>(TableDescription table, RecordList<T> list) where T : IRecBase
        {
            return Fill<T>(table, list, null);
        }


        /// <summary>
        /// Loads every row of table.SelectQuery into list, creating one new T per row. It returns
        /// false and empties list on any error that is not ignored, and returns true even when no
        /// row matches.
        /// </summary>
        public bool Fill<T>(TableDescription table, RecordList<T> list, Action<T> doOnLoad) where T : IRecBase
        {
            using (var cmd = dbConnection.CreateDbCommand(table.SelectQuery))
            {
                // Only assigns the connection module when the list has none yet, so an existing
                // one is kept.
                if (list.DbConn == null)
                    list.DbConn = dbConnection;
                cmd.Connection = Transaction.Connection;
                cmd.Transaction = Transaction;

                // SQL generators are looked up once per TableDescription, and only for tables with
                // sub-tables. Later calls find SqlGenerator already set and skip this step.
                if (table.SubTables != null && table.AutoGenerateChangeSql && table.SqlGenerator == null)
                {
                    table.SqlGenerator = dbConnection.EntityGenerator.GetSqlGenerator(table.Tablename);
                    foreach (var subTableKVP in table.SubTables)
                    {
                        if (subTableKVP.Value.AutoGenerateChangeSql)
                        {
                            subTableKVP.Value.SqlGenerator = dbConnection.EntityGenerator.GetSqlGenerator(subTableKVP.Value.Tablename);
                        }
                    }
                }



                LoadSelectParameter(table, cmd);
                // List events are off while rows are added and are switched back on in the finally
                // block, whatever the outcome.
                list.EventsEnabled = false;
                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {


                        TableDescription[] subTables = null;
                        while (dr.Read())
                        {
                            try
                            {
                                // The sub-table column layout is computed from the first row only
                                // and reused for the remaining rows.
                                if (subTables == null && table.SubTables != null)
                                {
                                    subTables = PrepareSubTables(table, dr);
                                }

                                var newItem = Activator.CreateInstance(typeof(T)) as IRecBase;
                                if (newItem == null)
                                    continue;

                                newItem.Table = table;
                                // The record is added before LoadFromReader runs. With
                                // IgnoreFillErrors, a row whose load fails therefore stays in the
                                // list in a partly loaded state.
                                list.Add((T)newItem);
                                newItem.LoadFromReader(dr, subTables);
                                doOnLoad?.Invoke((T)newItem);
                            }
                            catch (Exception e)
                            {
                                ErrorList.Instance.Add(e);
                                // Unless errors are ignored, the wrapped rethrow leaves the loop
                                // and reaches the outer catch. That catch logs again, clears the
                                // whole list and returns false.
                                if (!table.IgnoreFillErrors)
                                {
                                    throw   new Exception(e.Message, e);
                                }
                            }

                        }
                        if (!dr.IsClosed)
                            dr.Close();

                    }

                    return true;
                }
                catch (Exception e)
                {
                    list.Clear();
                    lastException = e;
                    ErrorList.Instance.Add(e);
                    dbConnection.HandleSqlError(e);
                    return false;
                }
                finally
                {
                    list.EventsEnabled = true;
                }
            }
        }


        /// <summary>
        /// Reloads one record from RefreshQuery, with parameters taken from the record's own field
        /// values. Without a Table or a RefreshCondition nothing is queried and false is returned.
        /// </summary>
        public bool Refresh(IRecBase record)
        {
            if (record?.Table == null)
                return false;
            if (string.IsNullOrEmpty(record.Table.RefreshCondition))
                return false;

            using (var cmd = dbConnection.CreateDbCommand(record.Table.RefreshQuery))
            {
                cmd.Connection = Transaction.Connection;
                cmd.Transaction = Transaction;

                if (record.Table.SubTables != null && record.Table.AutoGenerateChangeSql && record.Table.SqlGenerator == null)
                {
                    record.Table.SqlGenerator = dbConnection.EntityGenerator.GetSqlGenerator(record.Table.Tablename);
                    foreach (var subTableKVP in record.Table.SubTables)
                    {
                        if (subTableKVP.Value.AutoGenerateChangeSql)
                        {
                            subTableKVP.Value.SqlGenerator = dbConnection.EntityGenerator.GetSqlGenerator(subTableKVP.Value.Tablename);
                        }
                    }
                }



                LoadParameterFromRecord(record, cmd);
                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {


                        TableDescription[] subTables = null;
                        // Only the first row is used. If the query returns no row, the record
                        // stays unchanged, UpdateState included, and the method still returns
                        // true.
                        if (dr.Read())
                        {

                            if (record.Table.SubTables != null)
                            {
                                subTables = PrepareSubTables(record.Table, dr);
                            }

                            record.LoadFromReader(dr, subTables);
                            // After a reload the record matches the database, so it is marked as
                            // having no pending change.
                            record.UpdateState = UpdateStates.stNone;


                        }
                        if (!dr.IsClosed)
                            dr.Close();
                    }

                    return true;
                }
                catch (Exception e)
                {
                    lastException = e;
                    ErrorList.Instance.Add(e);
                    dbConnection.HandleSqlError(e);
                    return false;
                }
            }
        }


        /// <summary>
        /// Returns true without a query when the module supplies no lock SQL for this record. The
        /// scalar result is ignored, so only whether the statement throws matters. A failure is
        /// logged and returned as false rather than thrown.
        /// </summary>
        public bool LockRecord(IRecId record)
        {
            var sql = dbConnection.GetLockSql(record);
            if (string.IsNullOrEmpty(sql))
                return true;
            using (var cmd = dbConnection.CreateDbCommand(sql))
            {
                cmd.Connection = Transaction.Connection;
                cmd.Transaction = Transaction;

                try
                {
                    cmd.ExecuteScalar();
                    return true;
                }
                catch (Exception e)
                {
                    ErrorList.Instance.Add(e);
                    return false;
                }
            }
        }





        public bool PostUpdates(IRecBase record)
        {

            return InternalPostUpdates(record.Table, record);
        }


        public bool PostUpdates(TableDescription tableDescription, IRecBase record)
        {
            return InternalPostUpdates(tableDescription, record);
        }
        

        /// <summary>
        /// Posts a record and, when enabled, its sub-records depth-first, then runs the after-post
        /// hooks. It returns true without work for unchanged records and false on any veto or
        /// error. On false the record keeps its UpdateState, so the same call can be repeated.
        /// </summary>
        private bool InternalPostUpdates(TableDescription tableDesc, IRecBase record)
        {
            if (record.UpdateState == UpdateStates.stNone)
                return true;

            // An explicit table description wins over the record's own. With neither, the record
            // cannot be posted.
            var tabDesc = tableDesc ?? record.Table;
            if (tabDesc == null)
                return false;
            

            if (!record.DoBeforePost(this))
                return false;

            try
            {
                // Sub-records are posted before the parent, and the first failure stops the rest.
                if (record.SubRecords != null && tabDesc.AutoPostSubRecords)
                {
                    foreach (var subs in record.SubRecords)
                    {
                        if (!InternalPostUpdates(subs.Value.Table, subs.Value))
                            return false;
                    }
                    // An edited parent whose ChangedRecords is empty needs no statement of its own
                    // once its sub-records are posted. It is marked unchanged and returns true
                    // without running the after-post hooks.
                    if (record.UpdateState == UpdateStates.stEdit && !record.ChangedRecords.Any())
                    {
                        record.UpdateState = UpdateStates.stNone;
                        return true;
                    }        
                }



                // With an SQL generator, the generated change statements come first, followed by
                // the SqlExecute entries for the same state with Order above zero. Without one,
                // all SqlExecute entries for the record's state are used. If the generator yields
                // null, updateSql is null and the next line throws, which the outer catch turns
                // into false.
                var updateSql = (tabDesc.AutoGenerateChangeSql && tabDesc.SqlGenerator != null)
                    ? tabDesc.SqlGenerator?.GetChangeSql(record)?.ToList()
                        ?.Also(sl =>
                            sl?.AddRange(tabDesc.SqlExecute.Where(p =>
                                p.State == record.UpdateState && p.Order > 0)))
                    : tabDesc.SqlExecute.Where(p => p.State == record.UpdateState).ToList();


                // The sort only feeds the emptiness test; the loop below runs the statements in
                // list order. With no statement at all, the hooks are skipped and the record is
                // simply marked unchanged.
                if (updateSql.OrderBy(p => p.Order).Any())
                {
                    foreach (var sqlParam in updateSql)
                    {
                        // A statement without a condition always runs; otherwise its delegate
                        // decides for this record.
                        if (sqlParam.ConditionDelegate == null || sqlParam.ConditionDelegate.Invoke(record))
                        {

                            using (var cmd = dbConnection.CreateDbCommand(sqlParam.Command))
                            {
                                cmd.Connection = Transaction.Connection;
                                cmd.Transaction = Transaction;
                                cmd.CommandType = CommandType.Text;

                                try
                                {
                                    LoadParameters(tabDesc, record, cmd);
                                    cmd.ExecuteNonQuery();

                                }
                                catch (Exception ex)
                                {
                                    // This retry loop is driven by DbLoader.HandlePostError, which
                                    // receives the attempt count and returns the next value. A
                                    // value above 20 rethrows the original exception at once, and
                                    // exactly 20 ends retrying without a rethrow. A value from 10
                                    // to 19 ends the loop and then rethrows, and anything below 10
                                    // retries. Success sets 20, and parameters are cleared and
                                    // rebuilt before each try.
                                    int attempt = 0;
                                    while (attempt < 10)
                                    {
                                        try
                                        {
                                            cmd.Cancel();
                                            cmd.Parameters.Clear();
                                            LoadParameters(tabDesc, record, cmd);
                                            cmd.ExecuteNonQuery();
                                            attempt = 20;
                                        }
                                        catch (Exception ex2)
                                        {
                                            attempt = dbConnection.DbLoader.HandlePostError(this, record, ex2, attempt);
                                            if (attempt > 20)
                                                throw ex;
                                        }
                                    }
                                    if (attempt <20)
                                        throw ex;
                                }


                                // Reached only after the statement succeeded, either directly or
                                // on a retry.
                                WriteCommandToQueue(cmd);
                            }

                        }
                    }


                    // The loader hook runs before the record's own hook. If either returns false,
                    // the method returns false and the record keeps its UpdateState.
                    if (!DoAfterPost(tabDesc, record, this))
                        return false;
                    if (!record.DoAfterPost(this))
                        return false;

                }

                record.UpdateState = UpdateStates.stNone;
                return true;




            }
            catch (Exception e)
            {
                // Any exception, including a rethrown statement error, is logged with the record
                // and turned into false.
                lastException = e;
                ErrorHandler.WriteError(e, record);
                ErrorList.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                return false;
            }


        }

        /// <summary>
        /// Without a DbLoader the after-post step always succeeds. Derived transactions can
        /// override this to add their own step.
        /// </summary>
        protected virtual bool DoAfterPost(TableDescription tableDescription, IRecBase record, IDataTransaction trans)
        {
            return (dbConnection.DbLoader == null || dbConnection.DbLoader.DoAfterPost(tableDescription, record, trans));
        }


        /// <summary>
        /// Binds every parameter of the table description to cmd, reading each value from the
        /// record. The parameter list is built lazily on first use, and a null list means no
        /// parameters are added.
        /// </summary>
        private void LoadParameters(TableDescription tableDescription, IRecBase record, IDbCommand cmd)
        {
            if (!tableDescription.ParameterCreated)
                tableDescription.CreateParameter();
            if (tableDescription.Parameters == null)
                return;


            foreach (var parameter in tableDescription.Parameters)
            {
                var cmdParameter = (DbParameter)dbConnection.CreateDbParameter(parameter.Name, parameter.DataTyp, parameter.Size);

                // The first character is dropped to get the record field name; for example "@NAME"
                // reads field NAME.
                var paramname = parameter.Name.Remove(0, 1);
                var paramvalue = record.GetValue(paramname);
                AddParameterToCmd(cmd, paramvalue, cmdParameter, parameter);
            }
        }


        /// <summary>
        /// Binds the parameters carried by a free SqlCommand, using the values stored on them
        /// rather than any record.
        /// </summary>
        private void LoadParameters(SqlCommand cmdr, IDbCommand cmd)
        {
            foreach (var parameter in cmdr.Parameters)
            {
                var cmdParameter = (DbParameter)dbConnection.CreateDbParameter(parameter.Name, parameter.DataTyp, parameter.Size);
                AddParameterToCmd(cmd, parameter.Value, cmdParameter, parameter);
            }


        }

        /// <summary>
        /// Das Problem mit dem folgendem Code ist, das über die Länge getrimmt wird, wo
        /// bereits der Zieltyp entscheidend ist.
        /// </summary>
        private static void AddParameterToCmd(IDbCommand cmd, object v, IDbDataParameter para,
            SqlParameterData parameter)
        {
            // Null becomes DBNull so the provider sends SQL NULL.
            if (v == null)
                para.Value = DBNull.Value;
            else
                switch (v)
                {
                    case bool b:
                        // Booleans are stored as the single characters J and N.
                        para.Value = b ? "J" : "N";
                        break;
                    default:
                        // Overlong strings are cut to the parameter size before any type
                        // conversion is considered. With Size 5, "abcdefg" is sent as "abcde". A
                        // Size of zero or less disables the cut.
                        if (para.DbType == DbType.String && para.Size > 0 && v.ToString().Length > para.Size)
                        {
                            para.Value = v.ToString().Substring(0, para.Size);
                        }
                        else if (MhConvert.IsDateType(parameter.DataTyp))
                        {
                        // Date and floating point parameters are normalised through MhConvert from
                        // the value type the record holds.
                        para.Value = MhConvert.AsDateTime(v);
                        }
                        else if (MhConvert.IsFloatType(parameter.DataTyp))
                        {
                            para.Value = MhConvert.AsFloatingPoint(v);
                        }
                        else
                        {
                            para.Value = v;

                        }

                        // A conversion that yields null is also sent as DBNull.
                        if (para.Value == null) 
                            para.Value = DBNull.Value;

                        break;
                }

            AddParameter(cmd, para);
        }


        /// <summary>
        /// Binds only the parameters that the command text names with '@' and that the table also
        /// describes, matched ignoring case. Names in the SQL without a table parameter stay
        /// unbound. Values are read with GetValueIC and assigned as they are, without the J/N,
        /// length or type handling of AddParameterToCmd.
        /// </summary>
        private void LoadParameterFromRecord(IRecBase record, IDbCommand cmd)
        {
            if (!record.Table.ParameterCreated)
                record.Table.CreateParameter();
            foreach (var param in MhFunctions.GetSqlParams(cmd.CommandText, '@'))
            {

                var parameter = record.Table.Parameters.FirstOrDefault(p => p.Name.Equals(param, StringComparison.CurrentCultureIgnoreCase));

                if (parameter != null)
                {

                    var cmdParameter = dbConnection.CreateDbParameter(parameter.Name, parameter.DataTyp, parameter.Size);
                    var paramname = param.Substring(1); // Paramter ohne @

                    cmdParameter.Value = record.GetValueIC(paramname);
                    AddParameter(cmd, cmdParameter);
                }

            }

        }


        /// <summary>
        /// Binds the select parameters named in the SQL text, using the values stored on the
        /// table's parameter descriptions. The provider parameter takes the spelling found in the
        /// SQL.
        /// </summary>
        private void LoadSelectParameter(TableDescription tableDescription, IDbCommand cmd)
        {
            foreach (var param in MhFunctions.GetSqlParams(cmd.CommandText, '@'))
            {


                var parameter =
                    tableDescription.Parameters.FirstOrDefault(p =>
                        p.Name.Equals(param, StringComparison.CurrentCultureIgnoreCase));

                if (parameter != null)
                {

                    var cmdParameter = dbConnection.CreateDbParameter(param, parameter.DataTyp, parameter.Size);
                  

                    AddParameterToCmd(cmd, parameter.Value, cmdParameter, parameter);

                }


            }


        }


        /// <summary>
        /// If Add throws and a parameter with the same name already exists, that one is replaced by
        /// para, which lets the retry paths rebuild parameters. Otherwise the failure is rethrown,
        /// wrapped with the parameter name.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, IDataParameter para)
        {
            try
            {
                cmd.Parameters.Add(para);
            }
            catch (Exception e1)
            {
                int idx = cmd.Parameters.IndexOf(para.ParameterName);
                if (idx >= 0)
                {
                    cmd.Parameters.RemoveAt(idx);
                    cmd.Parameters.Add(para);
                    return;
                }
                throw new Exception("Fehler beim Anlegen des Parameters" + para.ParameterName, e1);
            }
        }

        /// <summary>
        /// Runs the queued commands in order and stops at the first one that fails and is not
        /// ignored; a null queue counts as success. Each command runs with silent false, so its
        /// error is logged and returned as false rather than thrown.
        /// </summary>
        public bool ExecuteCommand(SqlCommandQueue queue)
        {
            if (queue == null)
                return true;
            try
            {
                foreach (var cmd in queue.SqlCommands)
                {
                    if (!ExecuteCommand(cmd, false))
                        return false;
                }
                return true;
            }
            catch (Exception e)
            {
                lastException = e;
                ErrorHandler.WriteError(e);
                ErrorList.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                return false;
            }
        }

        public bool ExecuteCommand(SqlCommand command, bool silent = false)
        {
            // Returns the failure instead of throwing it, after cancelling the command, so the
            // caller decides between ignoring, logging or throwing.
            Exception InternalExecute()
            {
                using (var cmd = (DbCommand)dbConnection.CreateDbCommand(command.Sql))
                {
                    cmd.Connection = (DbConnection)Transaction.Connection;
                    cmd.Transaction = (DbTransaction)Transaction;
                    cmd.CommandType = CommandType.Text;

                    try
                    {
                        try
                        {
                            LoadParameters(command, cmd);
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // An error mentioning insufficient parameters gets exactly one more
                            // try with freshly rebuilt parameters. Any other error, or a second
                            // failure, goes to the outer catch.
                            if (ex.Message.Contains("insufficient parameters",StringComparison.CurrentCultureIgnoreCase))
                            {
                                cmd.Cancel();
                                cmd.Parameters.Clear();
                                LoadParameters(command, cmd);
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {
                                throw;
                            }
                        }

                        // Commands may opt out of the queue; the queue step also skips non-editing
                        // SQL.
                        if (!command.OmitCommandQueue)
                        {
                            WriteCommandToQueue(cmd);
                        }

                        return null;
                    }
                    catch (Exception ex)
                    {
                        cmd.Cancel();
                        return ex;
                    }
                }
            }

            // With IgnoreError the failure counts as success and leaves LastException and
            // CausedError untouched. With silent set, the failure is thrown to the caller,
            // wrapped, instead of being logged. Otherwise it is logged with the first part of its
            // SQL and false is returned.
            bool InternalHandleError(Exception e)
            {
                if (command.IgnoreError)
                    return true;

                lastException = e;
                command.CausedError = true;
                if (silent)
                    throw new Exception("Fehler beim Ausführen der SQL-Anweisung", e);

                ErrorHandler.WriteError(e);
                ErrorList.Instance.Add(new Exception(e.Message + " | SQL: " + GetSqlHead(command.Sql), e), DalnoNor.MessageStatus.Error, null);
                return false;
            }

            // A null or skipped command is a no-op reported as success.
            if (command == null)
                return true;
            try
            {
                if (command.Skip)
                    return true;

                var error = InternalExecute();
                if (error == null)
                    return true;

                return InternalHandleError(error);
            }
            catch (Exception e)
            {
                // Also reached when InternalHandleError itself throws in silent mode. The second
                // call throws again, so the exception still leaves the method.
                return InternalHandleError(e);
            }
        }

        /// <summary>
        /// Shortens SQL for log messages. Runs of CR, LF and tab become single spaces, while
        /// ordinary spaces stay as they are. Text longer than 120 characters is cut to 120 plus an
        /// ellipsis, so a 300-character statement logs as its first 120 characters followed by the
        /// ellipsis.
        /// </summary>
        private static string GetSqlHead(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return "";

            // Mehrfache Leerzeichen/Zeilenumbrüche glätten für bessere Lesbarkeit im Log
            var compact = string.Join(" ", sql.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Trim();
            if (compact.Length > 120)
                return compact.Substring(0, 120) + "…";
            return compact;
        }


        public object ExecuteScalar(TableDescription table)
        {
            // The query is assembled from the select, condition and order parts. Parameters are
            // bound before the connection is set.
            using (var cmd = (DbCommand)dbConnection.CreateDbCommand(table.SqlSelect + "  " + table.SqlCondition + " " + table.SqlOrder))
            {

                LoadSelectParameter(table, cmd);

                try
                {
                    cmd.Connection = (DbConnection)Transaction.Connection;
                    cmd.Transaction = (DbTransaction)Transaction;
                    var value = cmd.ExecuteScalar();

                    WriteCommandToQueue(cmd);

                    // A database NULL is returned as null, the same value that is returned after
                    // an error.
                    if (value == DBNull.Value)
                        return null;
                    return value;

                }
                catch (Exception e)
                {
                    lastException = e;
                    ErrorHandler.WriteError(e);
                    ErrorList.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                }

                return null;
            }
        }


        /// <summary>
        /// Runs raw SQL without parameters. Results and failures are handled as in the table
        /// overload.
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            using (var cmd = (DbCommand)dbConnection.CreateDbCommand(sql))
            {


                try
                {
                    cmd.Connection = (DbConnection)Transaction.Connection;
                    cmd.Transaction = (DbTransaction)Transaction;
                    var value = cmd.ExecuteScalar();

                    WriteCommandToQueue(cmd);

                    if (value == DBNull.Value)
                        return null;
                    return value;

                }
                catch (Exception e)
                {
                    lastException = e;
                    ErrorHandler.WriteError(e);
                    ErrorList.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                }

                return null;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        ~DataTransaction()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: false);
        }


        /// <summary>
        /// Only an explicit Dispose does work. A transaction that was not rolled back is committed
        /// here, so disposing after successful changes keeps them. A failing Commit is logged by
        /// Commit and not rethrown. The underlying transaction is then disposed and cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dbConnection.EndTransaction(this);

                if (Transaction != null)
                {

                    if (!rolledBack)
                    {
                        Commit();
                    }
                    Transaction.Dispose();

                    transaction = null;
                }

            }
        }


        /// <summary>
        /// Records only data-changing statements. Each one sets UpdatesPending and is copied into
        /// CommandQueue while recording is on.
        /// </summary>
        private void WriteCommandToQueue(IDbCommand cmd)
        {
            if (!IsEditingCommand(cmd.CommandText))
                return;

            updatesPending = true;
            if (WriteCommandQueue)
            {
                CommandQueue.Commmands.Add(new DataCommand(cmd));
            }
        }

        /// <summary>
        /// Orders the main table and its sub-tables by the reader column where each one starts,
        /// giving LoadFromReader the column ranges. The main table is keyed -1 so it comes first.
        /// With sub-tables starting at columns 5 and 12, the result is the main table, then 5, then
        /// 12.
        /// </summary>
        private TableDescription[] PrepareSubTables(TableDescription table, IDataReader reader)
        {
            System.Collections.Generic.SortedList<int, TableDescription> list = new System.Collections.Generic.SortedList<int, TableDescription>();
            list.Add(-1, table);
            foreach (var subTableKVP in table.SubTables)
            {
                // A FirstFieldIndex of 0 means not yet resolved, so the column name is looked up
                // once and the index is cached on the sub-table. Column names are upper-cased
                // before the comparison, so FirstFieldName only matches when written in upper
                // case.
                if (subTableKVP.Value.FirstFieldIndex == 0 && !string.IsNullOrEmpty(subTableKVP.Value.FirstFieldName))
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        if (subTableKVP.Value.FirstFieldName.Equals(reader.GetName(i).ToUpper()))
                        {
                            subTableKVP.Value.FirstFieldIndex = i;
                            break;
                        }
                    }

                }
                // SortedList rejects duplicate keys. Two sub-tables with the same index, for
                // example two left unresolved at 0, make Add throw.
                list.Add(subTableKVP.Value.FirstFieldIndex, subTableKVP.Value);
            }
            return list.Values.ToArray();
        }

    }
}
