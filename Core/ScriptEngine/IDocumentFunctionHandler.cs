/*
 * Extends the function-handler contract with write-only Document and Docfield slots.
 */
namespace ScriptEngine
{
    public interface IDocumentFunctionHandler : IScriptFunctionHandler
    {
        object Document { set; }
        object Docfield { set; }
    }
}
