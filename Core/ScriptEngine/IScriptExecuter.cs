/*
 * Runs script code for a caller, either filling a supplied results dictionary or returning one.
 */
using System.Collections.Generic;

namespace ScriptEngine
{
    public interface IScriptExecuter
    {
        bool Execute(string scriptcode, object caller, Dictionary<string,object> results);
        Dictionary<string, object> Execute(string scriptcode, object caller);
    }
}
