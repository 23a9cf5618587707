/*
 * Runs a named function and returns its value directly as an object.
 */
namespace ScriptEngine
{
    public interface IScriptFunctionHolder
    {
        object Execute(IScriptExecutionObject scriptExecuter, string function, object caller, object[] parameter);
    }
}
