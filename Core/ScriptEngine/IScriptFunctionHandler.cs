/*
 * Handles calls to named script functions, returning a bool and handing the value back through
 * result.
 */
namespace ScriptEngine
{
    public interface IScriptFunctionHandler
    {
        bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result);
    }
}
