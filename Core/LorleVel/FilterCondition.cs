/*
 * Parses one comparison such as "age>18" into Name, Sign and Value and tests a table value against
 * it with IsTrue.
 */
using System;

namespace LorleVel
{
    public class FilterCondition
    {

        /// <summary>
        /// Every sign is tried and the last one found wins, so "a!=b" ends as "!=" with Name "a".
        /// The order of signs matters. Without any sign, Name, Sign and Value stay null.
        /// </summary>
        public FilterCondition(string filter)
        {
            // "&=" is checked after "=", so "a&=4" first yields Name "a&" with "=" and is then
            // overwritten by Name "a", Sign "&=", Value "4"; "a>=5" ends as Name "a>", Sign "=",
            // Value "5".
            string[] signs = { ">", "<", "=", "~", "&=", "!=" };

            foreach (string sign in signs)
            {
                int pos = filter.IndexOf(sign, StringComparison.Ordinal);
                if (pos >= 0)
                {
                    Name = filter.Substring(0, pos).Trim();
                    // A bracketed, quoted name such as ["Col"] is reduced to Col.
                    if (Name.Trim().StartsWith("["))
                    {
                        Name = Name.Replace("[", "").Replace("]", "").Replace("\"", "");
                    }
                    Sign = sign;
                    Value = filter.Substring(pos + Sign.Length).Trim();
                }
            }
        }

        public string Name { get; }

        public string Sign { get; }

        public string Value { get; }

        /// <summary>
        /// Any exception, such as an unparsable number, is swallowed and the result is false; an
        /// unknown or null Sign also gives false.
        /// </summary>
        public bool IsTrue(object tableVal)
        {
            try
            {
                switch (Sign)
                {
                    case "=":
                        // The literal NULL tests for a null table value; otherwise the string
                        // forms must match exactly.
                        if ("NULL".Equals(Value))
                            return tableVal == null;
                        else
                            return tableVal != null && tableVal.ToString().Equals(Value);
                    case ">":
                        // Strings are parsed as float with the current culture; an int value needs
                        // an integer Value, so "5.5" against an int ends in the catch.
                        return (tableVal != null && (
                            (tableVal is string && float.Parse((string)tableVal) > float.Parse(Value)) ||
                            (tableVal is float && (float)tableVal > float.Parse(Value)) ||
                            (tableVal is int && (int)tableVal > int.Parse(Value))
                            ));
                    case "<":
                        return (tableVal != null && (
                            (tableVal is string && float.Parse((string)tableVal) < float.Parse(Value)) ||
                               (tableVal is float && (float)tableVal < float.Parse(Value)) ||
                               (tableVal is int && (int)tableVal < int.Parse(Value))
                            ));
                    case "!=":
                        if ("NULL".Equals(Value))
                            return tableVal != null;
                        else
                            return tableVal != null && !tableVal.Equals(Value);
                    case "~":
                        return (tableVal == null ? false : tableVal.ToString().Contains(Value));
                    case "&=":
                        // Only int values are tested: every bit of the mask must be set, so 6 with
                        // mask 4 is true and 2 with mask 4 is false.
                        if (tableVal is int)
                        {
                            int filtValue = Convert.ToInt32(tableVal);
                            int mask = Convert.ToInt32(Value);
                            return (filtValue & mask) == mask;
                        }
                        break;
                }
            }
            catch
            { }

            return false;
        }
    }
}
