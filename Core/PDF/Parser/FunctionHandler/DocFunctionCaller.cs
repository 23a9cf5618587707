/*
 * Pulls the scripts embedded in a field's doc script into the control's DocFunctions dictionary,
 * keyed by INJECTIONTYPE, and later runs them. CutAndInjectDocFunction parses the text and stores
 * each found script, ActivateDocFunctions hands each stored entry to DoOn, and
 * DeleteUnusedListButtons calls DoOn with an empty script for list types that have no entry. A
 * failure on one entry is logged to the shared ErrorList, and the loop goes on with the next
 * entry.
 */
using System;
using System.Collections.Generic;
using BraneRa;
using PDF.Parser.Interfaces;
using ScriptEngine;

namespace PDF.Parser.FunctionHandler
{
    /// <summary>
    /// this static class calls all docfunctions from a field or action
    /// </summary>
    public static class DocFunctionCaller
    {
        /// <summary>
        /// Only these types are checked by DeleteUnusedListButtons; other enum values are left
        /// alone.
        /// </summary>
        static readonly List<INJECTIONTYPE>ListInjectionTypes=new() { 
            INJECTIONTYPE.ONADD, 
            INJECTIONTYPE.ONDELETE, 
            INJECTIONTYPE.ONEDIT, 
            INJECTIONTYPE.ONACTION, 
            INJECTIONTYPE.ONINIT, 
            INJECTIONTYPE.ONRESULT
        };

        /// <summary>
        /// ruft alle docfunctions auf
        /// </summary>
        /// <param name="se"></param>
        /// <param name="data"></param>
        /// <param name="ipc"></param>
        public static void ActivateDocFunctions(ScriptEngine.ScriptExecuter se, IScriptData data, IParserControl ipc)
        {
            // Controls that are not yet initialized get no calls at all.
            if (!ipc.Initialized) { return; }
            foreach (var docfunction in ipc.DocFunctions)
            {
                try
                {
                    ipc.DoOn(docfunction.Key, se, data, docfunction.Value);
                }
                catch (Exception e)
                {
                    SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                }
            }
        }

        /// <summary>
        /// deletes all event handlers on a listcontrol
        /// </summary>
        /// <param name="ipc"></param>
        public static void DeleteUnusedListButtons(IParserListBoxControl ipc)
        {
            if (ipc == null || !ipc.Initialized) { return; }
            // A null dictionary is replaced, so ContainsKey below works and every listed type
            // counts as unused.
            if (ipc.DocFunctions == null) { ipc.DocFunctions = new (); }
            foreach (var listInjectionType in ListInjectionTypes)
            {
                try
                {
                    if (!ipc.DocFunctions.ContainsKey(listInjectionType))
                    {
                        // Null engine and data with an empty script; only types without a stored
                        // entry reach this call.
                        ipc.DoOn(listInjectionType, null, null, "");
                    }
                }
                catch (Exception e)
                {
                    SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                }
            }
        }

        /// <summary>
        /// Schneidet alle DocFunctions aus und gibt die restlichen Zeilen des DOcScript zurück
        /// Schreibt die KEY#SCRIPT$ in das Dictionary via an ipc
        /// </summary>
        /// <param name="field">nimmt die abstrakte Schicht des Feldes</param>
        /// <param name="docScript">script</param>
        /// <returns>Trimmter Rest-Script</returns>
        public static string CutAndInjectDocFunction(IParserControl field, String docScript)
        {
            //Find Doc-Functions
            foreach (var it in Enum.GetValues(typeof(INJECTIONTYPE)))
            {
                try
                {
                    // The match ignores case and uses the enum value's name. For "ONADD$x=1$
                    // rest", start is 0, the opening '$' is at 5 and the closing one at 9, so the
                    // body is "x=1".
                    var start = docScript.IndexOf(it + "$", StringComparison.CurrentCultureIgnoreCase);
                    if (start < 0) { start = docScript.IndexOf(it + "+",StringComparison.CurrentCultureIgnoreCase); }
                    if (start >= 0)
                    {
                        // If no '$' follows, IndexOf gives -1 and scriptStart becomes 0.
                        var scriptStart = docScript.IndexOf('$', start) + 1;
                        var scriptEnd = docScript.IndexOf('$', scriptStart);
                        // This skips a missing closing '$' (-1) and an empty body such as
                        // "ONADD$$".
                        if (scriptEnd > scriptStart)
                        {
                            var scriptpart = docScript.Substring(scriptStart, (scriptEnd - scriptStart));
                            // The first stored script for a type wins; later ones are not
                            // replaced.
                            if (!field.DocFunctions.ContainsKey((INJECTIONTYPE)it))
                            {
                                field.DocFunctions.Add((INJECTIONTYPE)it, scriptpart);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error, null);
                }
            }
            var lastDollar = docScript.LastIndexOf('$');
            if (lastDollar >= 0)
            {
                // The rest is everything after the last '$' anywhere, so "rest" in the example;
                // text between functions is dropped.
                return docScript.Substring(lastDollar + 1).Trim();
            }
            return docScript.Trim();
        }
    }
}
