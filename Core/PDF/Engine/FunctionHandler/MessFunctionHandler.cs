/*
 * Adds measurement functions to the script engine on top of BaseFunctionHandler. COBEZUG, UNITCALC
 * and GETCO work on the first record of the "MESSUNGEN" table. PREPAREMESSRECORD and GETDEFAULTREC
 * go through the DataModulMessungen kept in dmm, which the constructor also hands to the base.
 * Unmatched names fall back to base.Execute.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using ScriptEngine.FunctionHandlers;
using ScriptEngine;

using MeldaVex.DBConnection;

using PDF.Engine.DataModuls;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace PDF.Engine.FunctionHandler
{
    /// <summary>
    /// MessFunctionHandler
    /// </summary>
    public class MessFunctionHandler(DataModulMessungen data) : BaseFunctionHandler(data)
  {
    /// <summary>
    /// Typed reference to the module, used for Messung and GetDefaultRec.
    /// </summary>
    readonly DataModulMessungen dmm = data;

        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            string func = function.ToUpper();
            result = null;

            switch (func)
            {
                case "COBEZUG":
                    // The pattern test needs a boxed int exactly; a long or double makes the call
                    // unhandled (false). With no measurement record, result is null but the call
                    // counts as handled.
                    if (parameter[0] is not int)
                    { return false; }
                    result = ((IEnumerable<RecordMessung>)Data.GetTable("MESSUNGEN")).FirstOrDefault()?.CalcValue?.CoBezug((int)parameter[0]);
                    return true;
                case "UNITCALC":
                    // Only a boxed float passes here and in GETCO; a double value is rejected with
                    // false.
                    if (parameter[0] is not float)
                    { return false; }
                    result = ((IEnumerable<RecordMessung>)Data.GetTable("MESSUNGEN")).FirstOrDefault()?.EinheitenUmrechner((float)parameter[0]);
                    return true;
                case "GETCO":
                    if (parameter[0] is not float)
                    { return false; }
                    result = ((IEnumerable<RecordMessung>)Data.GetTable("MESSUNGEN")).FirstOrDefault()?.GetCo((float)parameter[0]);
                    return true;
                case "PREPAREMESSRECORD":
                    // A parameter that is not a RecordMessung sets Messung to null.
                    dmm.Messung = parameter[0] as RecordMessung;
                    return true;
                case "GETDEFAULTREC":
                    result = dmm.GetDefaultRec(parameter[0].ToString(), parameter[1]);
                    return true;
                case "LOADDEFAULTS":
                    // With fewer than two parameters nothing is copied and result stays null,
                    // though the call still returns true.
                    if (parameter.Length > 1)
                    {
                        result = LoadDefaults(parameter[0], parameter[1]);
                    }
                    return true;
            }

            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        /// <summary>
        /// Copies values from src into dest, passing CopyValues a fixed list of field names as its
        /// second argument. Returns false when either side is not an IRecBase.
        /// </summary>
        private bool LoadDefaults(object dest, object src)
        {
            if (dest is IRecBase rDest && src is IRecBase rSrc)
            {
                rDest.CopyValues(rSrc, ["Objekt", "Id", "Datum", "Feuerstaette", "Kessel", "Bezeichnung", "Pruefer", "Hdbdatum", "SolritoStatus", "Hdberrmess"]);
                return true;
            }
            return false;
        }
    }
}
