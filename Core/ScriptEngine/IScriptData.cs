/*
 * Describes the data context that scripts run against. It exposes a controller, a current record
 * and an exchange object. Tables come by name, by SQL or by filter conditions. It creates and
 * deletes new records, marks records as changed, and registers properties, globals and function
 * handlers.
 */
using LorleVel;
using System.Collections;
using System.Collections.Generic;

namespace ScriptEngine
{
    public interface IScriptData
    {
        ControllerBase Ctrl { get; }
        IRec CurrentRecord { get; set; }
        object ExchangeObject { get; set; }
        void Prepare(bool doReset);
        void AddProperty(string key, object value);
        object GetFieldValue(string fieldName);
        IList GetSqlTable(string name, string sql);
        /// <summary>
        /// One lookup by name that can give back a variable or a table, so the return type is
        /// object.
        /// </summary>
        object GetVarOrTable(string tableName);

        void AddGlobal(string key, object global);
        IList GetTable(string tableName);
        /// <summary>
        /// Registers a whole list of handlers in one call.
        /// </summary>
        void AddFunctionHandler(List<IScriptFunctionHandler> handlers);
        object GetSettings(string field);
        IList GetTable(string tableName, FilterConditions conditions);
        int GetNewId();
        void SetTable(IRec recs);
        void SetLookupTable(IRec recs);
        object GetObject(int objectTyp, params object[] param);
        IRec GetNewRecord(string tableName, string parameter);
        bool DeleteNewRecords(string tableName);
        void MarkRecordAsChanged(IRec rec);
        object RequestDefaults(IRec rec, string when);
        object HandleAction(int actionid, object parameter);
        void ShowMessage(string message, string caption);
        IList FillTable(string tableName, params object[] parameter);
    }
}
