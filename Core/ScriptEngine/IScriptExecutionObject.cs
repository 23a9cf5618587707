/*
 * Runs script code for a caller and exposes ResultList; ExecuteTemp returns its dictionary
 * directly.
 */
using System.Collections.Generic;

namespace ScriptEngine
{
    public interface IScriptExecutionObject
    {
        Dictionary<string,object> ResultList { get; }
        /// <summary>
        /// The results dictionary is optional and defaults to null.
        /// </summary>
        bool Execute(string scriptcode, object caller, Dictionary<string, object> results=null);
        Dictionary<string,object> ExecuteTemp(string scriptcode, object caller);
    }
}
