/*
 * Resolves script function calls against the parser's record data. A name in square brackets, such
 * as "[Current.Name]" or "[This.X]", is read as a data path. It is looked up on the calling
 * record, the master record or the calling object, or else through Data.GetFieldValue. Any other
 * name is matched against a fixed set of record functions (find, filter, prepare, copy, set
 * values, create and delete records, actions), and anything not matched goes to base.Execute.
 * Parameters arrive as an untyped array, and each function reads them by position.
 */
using System;
using System.Linq;
using System.Reflection;

using ScriptEngine;
using MeldaVex.DBConnection;
using PDF.Parser.Interfaces;
using LorleVel;
using ElviTix;
using ScriptEngine.FunctionHandlers;

namespace PDF.Engine.FunctionHandler
{
    public class DataFunctionHandler : BaseFunctionHandler
    {
        public DataFunctionHandler(IScriptData data) :
            base(data)
        {
        }

        /// <summary>
        /// Returns true when the name was handled here, with the value in result. Result is set to
        /// null first, so a handled branch that assigns nothing (such as APPLYANLAGEN) yields null.
        /// </summary>
        public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
        {
            string func = function.ToUpper();
            result = null;

            if (isData(func))
            {
                // Strips the first and last character, so "[Current.Name]" becomes "Current.Name".
                string path = function.Substring(1, function.Length - 2);
                // Any path starting with "Current" is answered from the caller as an IRec.
                // "Current.Name" cuts off the 8 characters of "Current." and reads field "Name"
                // case-insensitively; any other path starting with "Current" returns the caller
                // record itself. A caller that is not an IRec gives null.
                if (path.StartsWith("Current", StringComparison.CurrentCultureIgnoreCase))
                {
                    IRec callerRec = caller as IRec;
                    result = path.StartsWith("Current.", StringComparison.CurrentCultureIgnoreCase) ? callerRec?.GetValueIC(path.Substring(8)) : callerRec;
                    return true;
                }
                if (path.StartsWith("MasterRecord.", StringComparison.CurrentCultureIgnoreCase))
                {
                    // "MasterRecord." is 13 characters, so "MasterRecord.Kunde" looks up a public
                    // instance property "Kunde" on the master record by reflection, ignoring case.
                    // An unknown name gives null but still counts as handled.
                    object data = ((IParserData)Data).MasterRec;
                    PropertyInfo prop = data.GetType().GetProperty(path.Substring(13), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    result = prop?.GetValue(data, null);
                    return true;
                }
                if (path.Equals("This", StringComparison.CurrentCultureIgnoreCase))
                {
                    result = caller;
                    return true;
                }
                // For a TemplateField caller, "This.X" is read from CalculatedValues under the
                // upper-cased key "X". A missing key leaves result at null and still reports
                // success.
                if (path.StartsWith("This", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (caller is TemplateField templateField)
                    {
                        templateField.CalculatedValues.TryGetValue(path.Substring(5).ToUpper(), out result);
                        return true;
                    }
                }
                // Callers that are not a TemplateField land here, and "This.X" reads public
                // property X by reflection. An unknown property returns false, so the call counts
                // as not handled and base.Execute is not reached.
                if (path.StartsWith("This", StringComparison.CurrentCultureIgnoreCase))
                {
                    PropertyInfo property = caller.GetType().GetProperty(path.Substring(5), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null) { return false; }
                    result = property.GetValue(caller);
                }
                else
                {
                    // Any other bracketed path is resolved by Data.GetFieldValue.
                    result = Data.GetFieldValue(path);
                }

                return true;
            }

            // Rest der Methoden
            switch (func)
            {
                case "FIND":
                    result = Find(parameter);
                    return true;
                case "FILTER":
                    result = Filter(parameter);
                    return true;
                case "CLONE":
                case "PREPARE":
                case "PREPARERECORD":
                    result = PrepareRecord(parameter);
                    return true;
                case "COPY":
                    // COPY copies from the first parameter into the second. If either parameter is
                    // not an IRecBase, Copy returns false.
                    result = Copy(parameter[0] as IRecBase, parameter[1] as IRecBase);
                    return true;
                case "GETRECNO":
                    result = GetRecNo(parameter[0].ToString(), parameter[1]);
                    return true;
                case "CURRENTRECORD":
                    result = CurrentRecord(parameter[0].ToString());
                    return true;
                case "ADDPROPERTY":
                    // ADDPROPERTY returns the stored value, so the call can be used as an
                    // expression.
                    Data.AddProperty(parameter[0].ToString(), parameter[1]);
                    result = parameter[1];
                    return true;
                case "CREATERECORD":
                    result = CreateRecord(parameter[0].ToString(), parameter[1]?.ToString());
                    return true;
                case "DELETENEW":
                    result = DeleteNewRecords(parameter[0].ToString());
                    return true;
                case "SETRECORD":
                    result = SetRecord(parameter[0].ToString(), parameter[1]);
                    return true;
                case "SETVALUE":
                    result = SetRecValue(parameter[0] as IRecBase, parameter[1]?.ToString(), parameter[2]);
                    return true;
                case "HANDLEACTION":
                    // The first parameter is parsed as an integer action code. With a single
                    // parameter, Data.ExchangeObject is passed as the argument.
                    result = Data.HandleAction(int.Parse(parameter[0].ToString()), parameter.Length > 1 ? parameter[1] : Data.ExchangeObject);
                    return true;
                case "APPLYANLAGEN":
                    // FRM_APPLY_ANLAGE is run with no argument; result stays null.
                    Data.HandleAction(UnitTypeDefs.FRM_APPLY_ANLAGE, null);
                    return true;
            }
            return base.Execute(executionObject, function, caller, parameter, out result);
        }

        /// <summary>
        /// Writes the value by case-insensitive name, then appends the name and value to
        /// rec.ChangedRecords whether or not SetValueIC succeeded. Returns SetValueIC's result, or
        /// false for a null record.
        /// </summary>
        private bool SetRecValue(IRecBase rec, string prop, object val)
        {
            if (rec == null) { return false; }

            bool ret = rec.SetValueIC(val, prop);
            rec.ChangedRecords.Add(new SqlParameterData(prop, val));
            return ret;
        }

        /// <summary>
        /// Registers the value as a global under the upper-cased name, so "kunde" and "KUNDE"
        /// address the same entry, and hands the value back.
        /// </summary>
        private object SetRecord(string recordName, object val)
        {
            Data.AddGlobal(recordName.ToUpper(), val);
            return val;
        }

        /// <summary>
        /// Reads a field case-insensitively from Data.CurrentRecord; null when there is no current
        /// record.
        /// </summary>
        private object CurrentRecord(string propName)
        {
            return Data.CurrentRecord?.GetValueIC(propName);
        }

        private object CreateRecord(string tableName, string parameter)
        {
            return Data.GetNewRecord(tableName, parameter);
        }

        private bool DeleteNewRecords(string tableName)
        {
            return Data.DeleteNewRecords(tableName);
        }

        /// <summary>
        /// Chooses the lookup by parameter count. One parameter is returned unchanged. With two,
        /// the first is split by MhFunctions.SplitFieldName: its first piece names the table taken
        /// from Data, and the rest form the field path located with the second parameter. With
        /// three, an IRecordList is searched with a dot-separated path such as "Objekt.Id" (split
        /// into ["Objekt","Id"]) and a value. With four, the list is filtered by two strings and a
        /// value, and the first hit is returned. Any other count, or no hit, gives null.
        /// </summary>
        private object Find(object[] parameter)
        {
            if (parameter.Length == 1)
            {
                return parameter[0];
            }
            if (parameter.Length == 2)
            {
                string[] sa = MhFunctions.SplitFieldName(parameter[0].ToString());
                return (Data.GetTable(sa[0]) as IRecordList)?.Locate(sa.CopyFrom(1).ToList(), parameter[1]);
            }
            if (parameter.Length == 3)
            {
                IRecordList table = parameter[0] as IRecordList;
                string[] fields = parameter[1]?.ToString().Split('.');
                return table?.Locate(fields.ToList(), parameter[2]);
            }
            if (parameter.Length == 4)
            {
                IRecordList table = parameter[0] as IRecordList;
                IRecordList list = table?.Filter(parameter[1]?.ToString(), parameter[2]?.ToString(), parameter[3]);
                if (list != null && list.Count > 0) { return list[0]; }
            }
            return null;
        }

        /// <summary>
        /// Shared by CLONE, PREPARE and PREPARERECORD: finds the record as Find does and marks it
        /// as changed in Data. A result that is not a RecordBase is passed on as null.
        /// </summary>
        private object PrepareRecord(object[] parameter)
        {
            RecordBase rec = Find(parameter) as RecordBase;
            Data.MarkRecordAsChanged(rec);
            return rec;
        }


        private bool Copy(IRecBase source, IRecBase dest)
        {
            if (source == null || dest == null) { return false; }
            dest.CopyValues(source);
            return true;
        }

        /// <summary>
        /// Four parameters filter a given list by two strings and a value. Any other count splits
        /// the first parameter, uses its first piece as the table name and filters that table by
        /// the remaining pieces and parameter[1].
        /// </summary>
        private object Filter(object[] parameter)
        {
            if (parameter.Length == 4)
            {

                return (parameter[0] as IRecordList)?.Filter(parameter[1].ToString(), parameter[2].ToString(), parameter[3]);
            }
            {
                string[] sa = MhFunctions.SplitFieldName(parameter[0].ToString());
                return (Data.GetTable(sa[0]) as IRecordList)?.Filter(sa.CopyFrom(1).ToList(), parameter[1]);
            }
        }

        /// <summary>
        /// Only the first piece of the split field name is used, as the table name. recNo may be
        /// any object whose text parses as an int; for example "2" on a table of 3 records returns
        /// the third record and marks it changed. A missing table or recNo, unparsable text or a
        /// too-large position gives null.
        /// </summary>
        private object GetRecNo(string fieldName, object recNo)
        {
            if (recNo == null) { return null; }
            string[] table = MhFunctions.SplitFieldName(fieldName);
            if (table == null) { return null; }

            int pos;
            if (!(Data.GetTable(table[0]) is IRecordList list)) { return null; }

            if (int.TryParse(recNo.ToString(), out pos) && list != null && list.Count > pos)
            {
                object obj = list[pos];
                Data.MarkRecordAsChanged(obj as IRecBase);
                return obj;
            }
            return null;
        }

        /// <summary>
        /// A name is a data path when its trimmed form begins with "[" and ends with "]", e.g.
        /// "[This.Wert]".
        /// </summary>
        bool isData(string function)
        {
            return function.ToUpper().Trim().StartsWith("[") && function.ToUpper().Trim().EndsWith("]");
        }
    }
}
