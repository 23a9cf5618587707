using LorleVel;

namespace ScriptEngine.FunctionHandlers
{
    /// <summary>
    /// Root of the script function handlers: holds the script data and answers the functions all
    /// handlers share. Execute returns false for any other name so the next handler can try.
    /// </summary>
    public abstract class BaseFunctionHandler : IScriptFunctionHandler
    {
        protected BaseFunctionHandler(IScriptData data)
        {
            Data = data;
        }

        public IScriptData Data { get; }

        public virtual bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            result = null;
            switch (function.ToUpper())
            {
                case "TABLE":
                    // Table('Name') gives the data module's record list, e.g. a list box's DataSource.
                    result = Data.GetTable(parameter[0]?.ToString());
                    return true;
                case "GETNEWID":
                    // GetNewId() gives a new record id, e.g. in a table's ONADD default for ID.
                    result = Data.GetNewId();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The kind of document the handler works on; handlers bound to a document override it.
        /// </summary>
        protected virtual UnitTypeDefs.Doctype GetDocType()
        {
            return default;
        }
    }

    /// <summary>
    /// Base of the document handlers; the same as BaseFunctionHandler.
    /// </summary>
    public abstract class ScriptFunctionHandler(IScriptData data) : BaseFunctionHandler(data)
    {
    }
}
