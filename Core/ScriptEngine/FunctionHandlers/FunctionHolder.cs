using System.Collections.Generic;
using System.Linq;

namespace ScriptEngine.FunctionHandlers
{
    /// <summary>
    /// The handlers a script calls into: those added with AddHandler and those the script data adds
    /// itself (IScriptData.AddFunctionHandler). A call goes to each in turn until one answers it.
    /// </summary>
    public class FunctionHolder : IScriptFunctionHolder
    {
        private readonly List<IScriptFunctionHandler> handlers = new();
        private readonly IScriptData data;

        public FunctionHolder(IScriptData data)
        {
            this.data = data;
        }

        public void AddHandler(IScriptFunctionHandler handler)
        {
            handlers.Add(handler);
        }

        public T GetFunctionHandler<T>()
        {
            return handlers.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// False when no handler answers the function (unknown, or refused for these parameters).
        /// </summary>
        public bool TryExecute(IScriptExecutionObject scriptExecuter, string function, object caller, object[] parameter, out object result)
        {
            data?.AddFunctionHandler(handlers);
            foreach (var handler in handlers.ToArray())
            {
                if (handler.Execute(scriptExecuter, function, caller, parameter, out result))
                {
                    return true;
                }
            }
            result = null;
            return false;
        }

        public object Execute(IScriptExecutionObject scriptExecuter, string function, object caller, object[] parameter)
        {
            if (TryExecute(scriptExecuter, function, caller, parameter, out var result))
            {
                return result;
            }
            throw new ScriptException($"Unbekannte Skriptfunktion {function} ({parameter.Length} Parameter)");
        }
    }
}
