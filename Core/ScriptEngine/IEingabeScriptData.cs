/*
 * Script data that can also add an entry by table, reference and parameter list.
 */
using System.Collections.Generic;

namespace ScriptEngine
{
    public interface IEingabeScriptData : IScriptData
    {
        bool AddEntry(string table, string reference, string entry, List<object> parameter);
    }
}
