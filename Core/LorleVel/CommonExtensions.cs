/*
 * Static extension helpers for typed reads from an IDataReader column, lenient conversion of
 * objects and strings to numbers and booleans, ISO week arithmetic, string slicing and splitting,
 * and small list and array operations. The reader methods share one pattern: a DB null gives null
 * or the caller's default, the typed getter is tried first, and if it throws, the column is read
 * as a string and parsed. GetSeparatorPos, SplitParts and both SplitString overloads track quote
 * and bracket characters on a stack so that separators inside them are ignored. They report
 * unbalanced literals with a null or (-1, -1) result. The methods hold no shared state, apart from
 * the ConvertObjectTo methods, which switch the calling thread's culture and restore it in
 * finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;

namespace LorleVel
{
    /// <summary>
    /// Declared static so that its methods can extend IDataReader, string, object, Uri, Stream,
    /// arrays and lists directly.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// Returns null both for a DB null and for any exception from IsDBNull or GetDateTime, so a
        /// non-date column or an index out of range also yields null rather than throwing.
        /// </summary>
        public static DateTime? TryGetDateTime(this IDataReader reader, int index)
        {
            try
            {
                return reader.IsDBNull(index)
                    ? null
                    : reader.GetDateTime(index);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tries GetFloat first. If that throws, the column is read with GetString and parsed with
        /// float.TryParse under the current culture, and empty or unparsable text gives null. An
        /// exception from GetString inside the catch is not caught and reaches the caller.
        /// </summary>
        public static float? ReadFloatValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return null;
            }

            try
            {
                return reader.GetFloat(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return null;
                }

                if (float.TryParse(strVal, out var result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Same steps as the nullable overload, but every null outcome (DB null, empty text,
        /// unparsable text) becomes defaultValue. Text such as "2.5" is parsed with the current
        /// culture's decimal separator.
        /// </summary>
        public static float ReadFloatValue(this IDataReader reader, int index, float defaultValue)
        {
            if (reader.IsDBNull(index))
            {
                return defaultValue;
            }

            try
            {
                return reader.GetFloat(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return defaultValue;
                }

                if (float.TryParse(strVal, out var result))
                {
                    return result;
                }

                return defaultValue;
            }
        }

        /// <summary>
        /// Double counterpart of ReadFloatValue: GetDouble first, then GetString plus
        /// double.TryParse in the current culture. DB null, empty text and unparsable text all give
        /// null.
        /// </summary>
        public static double? ReadDoubleValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return null;
            }

            try
            {
                return reader.GetDouble(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return null;
                }

                if (double.TryParse(strVal, out var result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns defaultValue wherever the nullable double overload would return null. Exceptions
        /// from the GetString fallback still propagate.
        /// </summary>
        public static double ReadDoubleValue(this IDataReader reader, int index, double defaultValue)
        {
            if (reader.IsDBNull(index))
            {
                return defaultValue;
            }

            try
            {
                return reader.GetDouble(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return defaultValue;
                }

                if (double.TryParse(strVal, out var result))
                {
                    return result;
                }

                return defaultValue;
            }
        }

        /// <summary>
        /// Int16 read with the same fallback. Text outside the short range, such as "40000", fails
        /// TryParse and gives null.
        /// </summary>
        public static short? ReadShortValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return null;
            }

            try
            {
                return reader.GetInt16(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return null;
                }

                if (short.TryParse(strVal, out var result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default-value form of ReadShortValue: DB null, empty, unparsable or out-of-range text
        /// all give defaultValue.
        /// </summary>
        public static short ReadShortValue(this IDataReader reader, int index, short defaultValue)
        {
            if (reader.IsDBNull(index))
            {
                return defaultValue;
            }

            try
            {
                return reader.GetInt16(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return defaultValue;
                }

                if (short.TryParse(strVal, out var result))
                {
                    return result;
                }

                return defaultValue;
            }
        }

        /// <summary>
        /// True only when the column reads as the exact string "J". Any other text, including
        /// lower-case "j", gives false, as do a DB null and a column that GetString cannot read.
        /// Unlike ToXBoolean, no other tokens are accepted.
        /// </summary>
        public static bool ReadBoolValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return false;
            }

            try
            {
                var strVal = reader.GetString(index);

                return strVal == "J";
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps GetBlob so that a DB null or any exception while reading yields null instead of
        /// throwing.
        /// </summary>
        public static byte[] ReadBlobValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return null;
            }

            try
            {
                return GetBlob(reader, index);
            }
            catch
            {
                // ignored
            }

            return null;
        }

        /// <summary>
        /// Copies the column in 2048-byte chunks, passing the running byte offset to GetBytes each
        /// time, until GetBytes returns 0. A 5000-byte value is read as 2048, 2048 and 904 bytes,
        /// after which the fourth call returns 0 and the loop ends.
        /// </summary>
        public static byte[] GetBlob(this IDataReader reader, int index)
        {
            var buf = new byte[2048];
            long readBytes;
            long startIndexData = 0;

            using var ms = new MemoryStream();
            while ((readBytes = reader.GetBytes(index, startIndexData, buf, 0, buf.Length)) > 0)
            {
                ms.Write(buf, 0, (int)readBytes);
                // Advancing the data offset by the bytes just read makes the next call continue
                // where this one stopped, instead of rereading from the start.
                startIndexData += readBytes;
            }

            return ms.ToArray();
        }

        /// <summary>
        /// Returns nullValue for a DB null and for any exception from GetString, so a non-string
        /// column gives the same result as a null one.
        /// </summary>
        public static string ReadStringValue(this IDataReader reader, int index, string nullValue = null)
        {
            if (reader.IsDBNull(index))
            {
                return nullValue;
            }

            try
            {
                return reader.GetString(index);
            }
            catch
            {
                return nullValue;
            }
        }

        /// <summary>
        /// Int32 read with the GetString plus int.TryParse fallback. Text such as "12.5", or a
        /// value beyond the int range, gives null.
        /// </summary>
        public static int? ReadIntValue(this IDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return null;
            }

            try
            {
                return reader.GetInt32(index);
            }
            catch
            {
                var strVal = reader.GetString(index);

                if (string.IsNullOrEmpty(strVal))
                {
                    return null;
                }

                if (int.TryParse(strVal, out var result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default-value form of ReadIntValue: each path that would yield null returns defaultValue
        /// instead.
        /// </summary>
        public static int ReadIntValue(this IDataReader reader, int index, int defaultValue)
        {
            if (reader.IsDBNull(index))
            {
                return defaultValue;
            }

            try
            {
                return reader.GetInt32(index);
            }
            catch
            {
                var strVal = reader.GetString(index);


                if (string.IsNullOrEmpty(strVal))
                {
                    return defaultValue;
                }

                if (int.TryParse(strVal, out var result))
                {
                    return result;
                }

                return defaultValue;
            }
        }


        /// <summary>
        /// Looks up a public instance property by name, ignoring case. If that throws, for instance
        /// with an AmbiguousMatchException when two properties differ only in case, the lookup is
        /// repeated with exact case. A null type yields null on both paths.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(this Type type, string paramName)
        {
            try
            {
                return type?.GetProperty(paramName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            }
            catch (Exception)
            {
                return type?.GetProperty(paramName, BindingFlags.Public | BindingFlags.Instance);
            }
        }

        /// <summary>
        /// Rounds to two decimals with Math.Round's default midpoint rule, which rounds to even, so
        /// 0.125 becomes 0.12, not 0.13.
        /// </summary>
        public static double ToCurrency(this double betrag)
        {
            return Math.Round(betrag, 2);
        }

        /// <summary>
        /// Returns the Monday that starts ISO week weekOfYear of year. It anchors on a Thursday
        /// near January 1, adds whole weeks, then steps back three days. The anchor's week number
        /// comes from the current culture's calendar, using the first-four-day-week rule with a
        /// Monday start.
        /// </summary>
        public static DateTime FirstDateOfIsoWeek(int year, int weekOfYear)
        {
            var jan1 = new DateTime(year, 1, 1);
            // DayOfWeek counts Sunday as 0 and Thursday as 4, so the offset runs from +4 (January
            // 1 on a Sunday) down to -2 (January 1 on a Saturday). A negative offset places the
            // anchor Thursday in the last days of the previous December.
            var daysOffset = DayOfWeek.Thursday - jan1.DayOfWeek;

            // Use first Thursday in January to get first week of the year as
            // it will never be in Week 52/53
            var firstThursday = jan1.AddDays(daysOffset);
            var cal = CultureInfo.CurrentCulture.Calendar;
            var firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);             

            var weekNum = weekOfYear;
            // As we're adding days to a date in Week 1,
            // we need to subtract 1 in order to get the right date for week #1
            if (firstWeek <= 1)
            {
                // When the anchor lies in week 1, week n is n-1 weeks after it. If the anchor has
                // a higher week number, weekNum is left as it is and the added weeks count from
                // that earlier week.
                weekNum -= 1;
            }

            // Using the first Thursday as starting week ensures that we are starting in the right year
            // then we add number of weeks multiplied with days
            var result = firstThursday.AddDays(weekNum * 7);

            // Subtract 3 days from Thursday to get Monday, which is the first weekday in ISO8601
            return result.AddDays(-3);
        }

        /// <summary>
        /// The calendar is the invariant culture's, so the week number does not depend on the
        /// thread culture. Only Monday to Wednesday are shifted; Thursday to Sunday are passed
        /// through unchanged.
        /// </summary>
        public static int GetIsoWeekOfYear(this DateTime time)
        {
            // Seriously cheat.  If its Monday, Tuesday or Wednesday, then it'll 
            // be the same week# as whatever Thursday, Friday or Saturday are,
            // and we always get those right
            var day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            if (day is >= DayOfWeek.Monday and <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            // Return the week of our adjusted day
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// Replaces each U+0080 character with the euro sign. Null or empty input is returned
        /// unchanged.
        /// </summary>
        public static string ReplaceUnicodeEur(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            return str.Replace("\u0080", "€");
        }

        /// <summary>
        /// Reduces a phone number to its digits. A leading '+' turns every '+' in the trimmed text
        /// into "00" before all non-digits are dropped, so "+12 (345) 6-7" becomes "001234567".
        /// Null or empty input gives null, while input with no digits gives an empty string.
        /// </summary>
        public static string ToPhoneNumber(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var result = "";
            var s = str.Trim();
            if (s.StartsWith("+"))
            {
                s = s.Replace("+", "00");
            }

            foreach (var c in s)
            {
                if (char.IsDigit(c))
                {
                    result += c;
                }
            }

            return result;
        }

        /// <summary>
        /// True when the normalized number starts with one of the twelve four-digit prefixes
        /// checked below. Null, empty or digit-free input gives false.
        /// </summary>
        public static bool IsMobile(this string str)
        {
            var num = str.ToPhoneNumber();
            if (string.IsNullOrEmpty(num))
            {
                return false;
            }

            if (num.StartsWith("00"))
            {
                // A number in "00" form loses its first four digits and gets a single '0'
                // prepended, so "00123456789" becomes "03456789".
                num = "0" + num[4..];
            }

            // Any single matching prefix returns true at once, so the order of these checks does
            // not change the result.
            if (num.StartsWith("0664"))
            {
                return true;
            }

            if (num.StartsWith("0676"))
            {
                return true;
            }

            if (num.StartsWith("0660"))
            {
                return true;
            }

            if (num.StartsWith("0699"))
            {
                return true;
            }

            if (num.StartsWith("0681"))
            {
                return true;
            }

            if (num.StartsWith("0683"))
            {
                return true;
            }

            if (num.StartsWith("0650"))
            {
                return true;
            }

            if (num.StartsWith("0670"))
            {
                return true;
            }

            if (num.StartsWith("0677"))
            {
                return true;
            }

            if (num.StartsWith("0680"))
            {
                return true;
            }

            if (num.StartsWith("0688"))
            {
                return true;
            }

            if (num.StartsWith("0690"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Delegates the check to a new EmailAddressAttribute, so the accepted format is exactly
        /// that attribute's.
        /// </summary>
        public static bool IsValidEmail(this string str)
        {
            return new EmailAddressAttribute().IsValid(str);
        }

        /// <summary>
        /// Returns at most the first length characters: "abcdef" cut to 3 gives "abc". Strings that
        /// are already short enough are returned as they are.
        /// </summary>
        public static string Cut(this string str, int length)
        {
            if (str.Length <= length)
            {
                return str;
            }

            return str[..length];
        }

        /// <summary>
        /// Inserts a space after every groupLength characters: "123456789" with 4 gives "1234 5678
        /// 9". Null or empty input is returned as it is.
        /// </summary>
        public static string GroupString(this string str, int groupLength)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            var sb = new StringBuilder(str);
            // The bound uses the current length, so no trailing space is added after the last
            // full group.
            for (var i = groupLength; i < sb.Length; i += groupLength + 1)
            {
                sb.Insert(i, " ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Splits on the separator and returns piece nr, counting from zero. It returns null when
        /// there are not that many pieces: "a;b;c" with ';' and 2 gives "c", and with 3 gives null.
        /// </summary>
        public static string GetPart(this string str, char trennzeichen, int nr)
        {
            var splitted = str.Split(trennzeichen);
            if (splitted.Length > nr)
            {
                return splitted[nr];
            }

            return null;
        }

        /// <summary>
        /// Returns the text after the nr-th occurrence of the separator and keeps any later
        /// separators. For "a;b;c" with ';' and 1, the first ';' at index 1 brings the count to 1,
        /// so "b;c" is returned.
        /// </summary>
        public static string GetRemainingPart(this string str, char trennzeichen, int nr)
        {
            var j = 0;
            var i = str.Length;

            // The count is updated before it is compared, so the loop stops at the first position
            // where the count already equals nr.
            for (var z = 0; z < str.Length; z++)
            {
                if (str[z].Equals(trennzeichen))
                {
                    j++;
                }

                if (j != nr)
                {
                    continue;
                }

                i = z;
                break;
            }

            return str.Substring(i + 1, str.Length - i - 1);
        }

        /// <summary>
        /// Splits on any of the given characters and returns the second piece: "a[b]c" with '[' and
        /// ']' splits into "a", "b" and "c" and gives "b". Null when no separator occurs.
        /// </summary>
        public static string Between(this string str, params char[] separator)
        {
            var parts = str.Split(separator);
            if (parts.Length > 1)
            {
                return parts[1];
            }

            return null;
        }

        /// <summary>
        /// Returns the text after the last occurrence of separator. Only a position above 0 is
        /// accepted, so the result is null when the separator is absent or its last occurrence is
        /// at position 0.
        /// </summary>
        public static string After(this string str, char separator)
        {
            var i = str.LastIndexOf(separator);
            if (i > 0)
            {
                return str.Substring(i + 1);
            }

            return null;
        }

        /// <summary>
        /// String-separator form with a caller-chosen comparison. The result starts after the full
        /// separator, so "a::b::c" with "::" gives "c".
        /// </summary>
        public static string After(this string str, string separator, StringComparison comparison)
        {
            var i = str.LastIndexOf(separator, comparison);
            if (i > 0)
            {
                return str.Substring(i + separator.Length);
            }

            return null;
        }

        /// <summary>
        /// Ordinal variant of After that also accepts null input and returns null for it.
        /// </summary>
        public static string LastSubStr(this string str, string separator)
        {
            if (str == null)
            {
                return null;
            }

            var i = str.LastIndexOf(separator, StringComparison.Ordinal);
            if (i > 0)
            {
                return str.Substring(i + separator.Length);
            }

            return null;
        }

        /// <summary>
        /// Converts to float while the thread culture is invariant, so '.' is the decimal
        /// separator. A string with at most one ',' or '.' has its comma turned into a dot, so
        /// "1,5" and "1.5" both give 1.5. With two or more such characters the text is left as it
        /// is. Null gives null.
        /// </summary>
        public static float? ConvertObjectToFloat(this object value)
        {
            var sCulture = CultureInfo.CurrentCulture;
            try
            {
                // Convert.ChangeType parses and converts with the current culture, which is why
                // the thread culture is switched here. sCulture holds the caller's culture so it
                // can be restored.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                if (value is string)
                {
                    var s = value.ToString();
                    if (s.Count(f => f is ',' or '.') < 2)
                    {
                        s = s.Replace(',', '.');
                    }

                    return (float?)Convert.ChangeType(s, typeof(float));
                }

                return (float?)(value == null ? null : Convert.ChangeType(value, typeof(float)));
            }
            catch
            {
                // On failure the caller's culture is restored and the original value is converted
                // once more under it. If this second attempt also throws, the exception reaches
                // the caller after finally has run.
                Thread.CurrentThread.CurrentCulture = sCulture;
                return (float?)(value == null ? null : Convert.ChangeType(value, typeof(float)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = sCulture;
            }
        }

        /// <summary>
        /// Double version of ConvertObjectToFloat, with the same comma handling, the same invariant
        /// first attempt and the same retry under the caller's culture.
        /// </summary>
        public static double? ConvertObjectToDouble(this object value)
        {
            var sCulture = CultureInfo.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                if (value is string)
                {
                    var s = value.ToString();
                    if (s.Count(f => f is ',' or '.') < 2)
                    {
                        s = s.Replace(',', '.');
                    }

                    return (double?)Convert.ChangeType(s, typeof(double));
                }

                return (double?)(value == null ? null : Convert.ChangeType(value, typeof(double)));
            }
            catch
            {
                Thread.CurrentThread.CurrentCulture = sCulture;
                return (double?)(value == null ? null : Convert.ChangeType(value, typeof(double)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = sCulture;
            }
        }

        /// <summary>
        /// Converts to int under the invariant culture. Null, an empty string or any conversion
        /// failure, such as "1.5" or text out of range, gives null instead of throwing. A
        /// non-string number is converted by Convert, which rounds to even, so 2.5 becomes 2.
        /// </summary>
        public static int? ConvertObjectToInt(this object value)
        {
            var sCulture = CultureInfo.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                if (value is string)
                {
                    var s = value.ToString();
                    if (string.IsNullOrEmpty(s))
                    {
                        return null;
                    }
                    return (int?)Convert.ChangeType(s, typeof(int));
                }

                return (int?)(value == null ? null : Convert.ChangeType(value, typeof(int)));
            }
            catch
            {
                return null;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = sCulture;
            }
        }

        /// <summary>
        /// Short version of ConvertObjectToInt: null, empty text and any failure, including values
        /// outside the short range, give null.
        /// </summary>
        public static short? ConvertObjectToShort(this object value)
        {
            var sCulture = CultureInfo.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                if (value is string)
                {
                    var s = value.ToString();
                    if (string.IsNullOrEmpty(s))
                    {
                        return null;
                    }
                    return (short?)Convert.ChangeType(s, typeof(short));
                }

                return (short?)(value == null ? null : Convert.ChangeType(value, typeof(short)));
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = sCulture;
            }
        }

        /// <summary>
        /// Wraps ToXBoolean and maps its null result to defaultVal, so unknown text or a null value
        /// returns defaultVal.
        /// </summary>
        public static bool ConvertObjectToBoolean(this object value, bool defaultVal = false)
        {
            var res = value.ToXBoolean(defaultVal);
            if (res == null)
            {
                return defaultVal;
            }
            else
            {
                return (bool)res;
            }
        }

        /// <summary>
        /// Parses a loose boolean. Null gives defaultVal and a bool is returned as it is; any other
        /// value is turned into text, trimmed and lower-cased before matching. "j", "t", "1",
        /// "true", "ja", "yes" and "wahr" give true, and "n", "f", "0", "false", "nein", "no" and
        /// "falsch" give false. Anything else, or an exception while converting, gives defaultVal.
        /// A numeric 1 matches through its text "1".
        /// </summary>
        public static bool? ToXBoolean(this object value, bool? defaultVal = null)
        {
            try
            {
                if (value == null)
                {
                    return defaultVal;
                }
                else if (value is bool b)
                {
                    return b;
                }
                else
                {
                    // ToLower without a culture argument uses the current culture's case mapping.
                    var s = value.ToString().Trim().ToLower();

                    if (s == "j")
                    {
                        return true;
                    }
                    if (s == "n")
                    {
                        return false;
                    }
                    if (s == "t")
                    {
                        return true;
                    }
                    if (s == "f")
                    {
                        return false;
                    }
                    if (s == "1")
                    {
                        return true;
                    }
                    if (s == "0")
                    {
                        return false;
                    }

                    if ("true".Equals(s))
                    {
                        return true;
                    }
                    if ("false".Equals(s))
                    {
                        return false;
                    }
                    if ("ja".Equals(s))
                    {
                        return true;
                    }
                    if ("nein".Equals(s))
                    {
                        return false;
                    }
                    if ("yes".Equals(s))
                    {
                        return true;
                    }
                    if ("no".Equals(s))
                    {
                        return false;
                    }
                    if ("wahr".Equals(s))
                    {
                        return true;
                    }
                    if ("falsch".Equals(s))
                    {
                        return false;
                    }

                    return defaultVal;
                }
            }
            catch
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// Generalises Between to any piece index. Returns null when the split yields index pieces
        /// or fewer.
        /// </summary>
        public static string Between(this string str, char[] separator, int index)
        {
            var parts = str.Split(separator);
            if (parts.Length > index)
            {
                return parts[index];
            }

            return null;
        }

        /// <summary>
        /// Returns the text between the first separator1 and the next separator2 after it, with
        /// both excluded: "x&lt;a&gt;y&lt;b&gt;" with "&lt;" and "&gt;" gives "a". Because the
        /// search for separator2 starts after separator1, identical separators work: "|a|" with "|"
        /// twice gives "a". Null if either separator is missing.
        /// </summary>
        public static string Between(this string str, string separator1, string separator2)
        {
            var start = str.IndexOf(separator1, StringComparison.Ordinal);
            if (start < 0)
            {
                return null;
            }

            var end = str.IndexOf(separator2, start + separator1.Length, StringComparison.Ordinal);
            if (end < 0)
            {
                return null;
            }

            return str[(start + separator1.Length)..end];
        }

        /// <summary>
        /// Trims trailing whitespace, then removes subStr from the end if present: "abc;  " with
        /// ";" gives "abc". If subStr is not at the end, the original, untrimmed string is
        /// returned.
        /// </summary>
        public static string RemoveEndingString(this string str, string subStr)
        {
            var ret = str.TrimEnd();
            if (ret.EndsWith(subStr))
            {
                return ret[..(ret.Length - subStr.Length)];
            }

            return str;
        }

        /// <summary>
        /// Appends delimiter unless s already ends with it. Null or empty s is returned unchanged,
        /// so a lone delimiter is never produced.
        /// </summary>
        public static string EnsureDelimiter(this string s, string delimiter)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            if (s.EndsWith(delimiter))
            {
                return s;
            }

            return s + delimiter;
        }

        /// <summary>
        /// Finds the first top-level separator1 and the separator2 that closes it, skipping
        /// characters inside literals, and returns their indexes as key and value. Empty input, no
        /// separator1 or no closing match gives (0, 0), and literals still open at the end give
        /// (-1, -1). For f(a, "x)") with '(', ')' and the literal '"', the quoted ')' is skipped
        /// and the result is (1, 9).
        /// </summary>
        public static KeyValuePair<int, int> GetSeparatorPos(this string str, char separator1, char separator2, string stringLiterals)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            if (!str.Contains(separator1))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            var posStart = -1;
            var inLiteral = false;
            // Each literal character either closes the literal on top of the stack or opens a new
            // one. Opening brackets are mapped to their closing partner before the comparison,
            // while other characters, such as quotes, close themselves.
            var literalStack = new Stack();
            var cnt = 0;

            for (var i = 0; i < str.Length; i++)
            {
                var ch = str[i];

                if (!string.IsNullOrEmpty(stringLiterals) && stringLiterals.Contains(ch))
                {
                    // literals start/end
                    var lit = literalStack.Count > 0
                        ? literalStack.Peek()
                        : null;
                    if ('('.Equals(lit))
                    {
                        lit = ')';
                    }
                    else if ('['.Equals(lit))
                    {
                        lit = ']';
                    }
                    else if ('{'.Equals(lit))
                    {
                        lit = '}';
                    }

                    if (ch.Equals(lit))
                    {
                        literalStack.Pop();
                    }
                    else
                    {
                        literalStack.Push(ch);
                    }

                    // inLiteral changes only on literal characters and keeps its value across
                    // ordinary ones. The character that closes the outermost literal then falls
                    // through and is checked as a possible separator too.
                    inLiteral = literalStack.Count > 0;
                }

                if (inLiteral)
                {
                    continue;
                }

                if (ch == separator1)
                {
                    // cnt tracks nesting depth. posStart is set only for the first opening at
                    // depth zero, so nested openings, such as the second '(' in "((a))", only
                    // raise the depth.
                    if (cnt++ is 0 && posStart == -1)
                    {
                        posStart = i;
                    }

                    continue;
                }

                if (ch != separator2)
                {
                    continue;
                }

                cnt--;

                // A closing separator ends the match only when it brings the depth back to zero
                // after a start has been recorded.
                if (cnt != 0 || posStart < 0)
                {
                    continue;
                }

                return new KeyValuePair<int, int>(posStart, i);
            }

            // Reaching here means no pair was closed: open literals are reported as (-1, -1), and
            // otherwise (0, 0) is returned.
            if (literalStack.Count <= 0)
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            {
                return new KeyValuePair<int, int>(-1, -1);
            }
        }

        /// <summary>
        /// Splits around the first top-level separator pair into three trimmed parts: the text
        /// before, between and after. "f(a)b" with '(' and ')' gives ["f", "a", "b"]; when
        /// separator1 is at index 0, the first part stays null. No pair gives a one-element array
        /// holding str, and unbalanced literals give null.
        /// </summary>
        public static string[] SplitParts(this string str, char separator1, char separator2, string stringLiterals)
        {
            var pos = str.GetSeparatorPos(separator1, separator2, stringLiterals);
            // A (0, 0) result from GetSeparatorPos fails the Value > 0 test, which is how "no pair
            // found" is told apart from a real match.
            if (pos.Key >= 0 && pos.Value > 0)
            {
                var res = new string[3];

                if (pos.Key > 0)
                {
                    res[0] = str.Substring(0, pos.Key).Trim();
                }

                res[1] = str.Substring(pos.Key + 1, pos.Value - pos.Key - 1).Trim();

                res[2] = str.Substring(pos.Value + 1, str.Length - pos.Value - 1).Trim();

                return res;
            }

            if (pos.Key == -1 && pos.Value == -1)
            {
                return null;
            }

            return [str];
        }

        /// <summary>
        /// Splits at each occurrence of separator outside literals, using the same literal stack as
        /// GetSeparatorPos. Empty pieces are dropped, so "a,,b" with "," gives ["a", "b"], and
        /// unbalanced literals give null. When separator never appears, [str] is returned without
        /// checking literals.
        /// </summary>
        public static string[] SplitString(this string str, string separator, string stringLiterals)
        {
            if (!str.Contains(separator))
            {
                return [str];
            }

            var startIndex = 0;
            var separatorLength = separator.Length;
            var inLiteral = false;
            var literalStack = new Stack();
            var ret = new List<string>();

            for (var i = 0; i < str.Length; i++)
            {
                var cChar = str[i];

                if (!string.IsNullOrEmpty(stringLiterals) && stringLiterals.Contains(cChar))
                {
                    // literals start/end
                    var lit = null as object;
                    if (literalStack.Count > 0)
                    {
                        lit = literalStack.Peek();
                    }

                    if ('('.Equals(lit))
                    {
                        lit = ')';
                    }
                    else if ('['.Equals(lit))
                    {
                        lit = ']';
                    }
                    else if ('{'.Equals(lit))
                    {
                        lit = '}';
                    }

                    if (cChar.Equals(lit))
                    {
                        literalStack.Pop();
                    }
                    else
                    {
                        literalStack.Push(cChar);
                    }

                    inLiteral = literalStack.Count > 0;
                }

                if (inLiteral)
                {
                    continue;
                }

                // The bound check keeps Substring inside the string near its end, where fewer than
                // separatorLength characters remain.
                if (i > str.Length - separatorLength || !string.Equals(separator, str.Substring(i, separatorLength)))
                {
                    continue;
                }

                var res1 = str.Substring(startIndex, i - startIndex);

                if (!string.IsNullOrEmpty(res1))
                {
                    ret.Add(res1);
                }

                // Jumps past the rest of the separator so its own characters are not searched
                // again. startIndex then points to the first character after it.
                i += separatorLength - 1;
                startIndex = i + 1;
            }

            // Checked before the last piece is added, so unbalanced literals discard every piece
            // found so far.
            if (literalStack.Count > 0)
            {
                return null;
            }

            var res2 = str.Substring(startIndex, str.Length - startIndex);

            if (!string.IsNullOrEmpty(res2))
            {
                ret.Add(res2);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Single-character form of SplitString, with the same literal handling, the same dropping
        /// of empty pieces and the same null result on unbalanced literals. When stringLiterals is
        /// omitted, every separator splits.
        /// </summary>
        public static string[] SplitString(this string str, char separator, string stringLiterals = null)
        {
            if (!str.Contains(separator))
            {
                return [str];
            }

            var startIndex = 0;
            var inLiteral = false;
            var literalStack = new Stack();
            var ret = new List<string>();

            for (var i = 0; i < str.Length; i++)
            {
                var cChar = str[i];

                if (!string.IsNullOrEmpty(stringLiterals) && stringLiterals.Contains(cChar))
                {
                    // literals start/end
                    var lit = null as object;
                    if (literalStack.Count > 0)
                    {
                        lit = literalStack.Peek();
                    }

                    if ('('.Equals(lit))
                    {
                        lit = ')';
                    }
                    else if ('['.Equals(lit))
                    {
                        lit = ']';
                    }
                    else if ('{'.Equals(lit))
                    {
                        lit = '}';
                    }

                    if (cChar.Equals(lit))
                    {
                        literalStack.Pop();
                    }
                    else
                    {
                        literalStack.Push(cChar);
                    }

                    inLiteral = literalStack.Count > 0;
                }

                if (inLiteral)
                {
                    continue;
                }

                if (cChar != separator)
                {
                    continue;
                }

                var res1 = str.Substring(startIndex, i - startIndex);

                if (!string.IsNullOrEmpty(res1))
                {
                    ret.Add(res1);
                }

                startIndex = i + 1;
            }

            if (literalStack.Count > 0)
            {
                return null;
            }

            var res2 = str.Substring(startIndex, str.Length - startIndex);

            if (!string.IsNullOrEmpty(res2))
            {
                ret.Add(res2);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// True when str begins with the trimmed name followed directly by '='. Spaces before the
        /// '=' or at the start of str prevent a match, and StartsWith compares with
        /// culture-sensitive rules.
        /// </summary>
        public static bool HasIniName(this string str, string name)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            return str.StartsWith(name.Trim() + "=");
        }

        /// <summary>
        /// Returns the trimmed text before the first '=': " key = v" gives "key". Null when str is
        /// empty or has no '='.
        /// </summary>
        public static string GetIniName(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            return str.Contains("=")
                ? str.Split('=')[0].Trim()
                : null;
        }

        /// <summary>
        /// Returns the trimmed text between the first and second '=': "a = b" gives "b", and
        /// "a=b=c" also gives "b" because later pieces are ignored.
        /// </summary>
        public static string GetIniValue(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            if (!str.Contains("="))
            {
                return null;
            }

            var arr = str.Split('=');

            return arr.Length > 1
                ? arr[1].Trim()
                : null;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest with the current culture:
        /// "hELLO" gives "Hello".
        /// </summary>
        public static string Capitalize(this string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str[0].ToString().ToUpper() + str[1..].ToLower();
            }

            return str;
        }

        /// <summary>
        /// Adds path below the URI. When the absolute form already ends in '/', the path is
        /// resolved relative to it with the Uri(Uri, string) constructor; otherwise '/' and the
        /// path are appended to the absolute text. In the relative case, a path starting with '/'
        /// replaces the whole base path, as standard URI resolution does.
        /// </summary>
        public static Uri AddPath(this Uri uri, string path)
        {
            if (uri.AbsoluteUri.EndsWith("/"))
            {
                return new Uri(uri, path);
            }

            return new Uri(uri.AbsoluteUri + "/" + path);
        }

        /// <summary>
        /// Allocates a buffer of input.Length bytes and issues a single Read call into it from the
        /// current position. The stream must therefore be able to report its Length.
        /// </summary>
        public static byte[] ReadToArray(this Stream input)
        {
            var buffer = new byte[input.Length];
            input.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Parses with short.Parse under the current culture. Empty, malformed or out-of-range text
        /// gives null.
        /// </summary>
        public static short? ToShortNull(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            try
            {
                return short.Parse(s);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Null gives an empty string. Otherwise the date is formatted with the given format under
        /// the current culture.
        /// </summary>
        public static string ToFormatString(this DateTime? dateTime, string format)
        {
            return (dateTime == null ? "" : ((DateTime)dateTime).ToString(format));
        }

        /// <summary>
        /// True if the text holds '.', '/' or '-', the characters this check treats as date
        /// separators.
        /// </summary>
        public static bool ContainsDateSigns(this string str)
        {
            return str.Contains('.') || str.Contains('/') || str.Contains('-');
        }

        /// <summary>
        /// Accepts text that has at least eight characters, contains a date separator, parses under
        /// the current culture and has a year from 1900 to 2099. The length is measured before
        /// trimming, so padding counts toward the eight.
        /// </summary>
        public static bool IsValidDateTimeString(this string str)
        {
            if (str.Length < 8)
            {
                return false;
            }

            if (!str.ContainsDateSigns())
            {
                return false;
            }

            if (!DateTime.TryParse(str.Trim(), out var date))
            {
                return false;
            }

            return date.Year is >= 1900 and < 2100;
        }

        /// <summary>
        /// True when every character of str appears in allowedChars. An empty str gives true
        /// because All holds on an empty sequence.
        /// </summary>
        public static bool IsSubsetOf(this string str, string allowedChars)
        {
            return str.All(c => allowedChars.IndexOf(c) >= 0);
        }

        /// <summary>
        /// Matches str against a SQL LIKE-style pattern, where '%' stands for any run of characters
        /// and '_' for exactly one. For "abcd" against "a%d": 'a' matches, '%' moves j to the 'd'
        /// at index 3, 'd' matches, and j ends at 4, the full length, so the result is true. An
        /// empty pattern gives false.
        /// </summary>
        public static bool Like(this string str, string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return false;
            }

            var j = 0;
            for (var i = 0; i < pattern.Length; i++)
            {
                var p = pattern[i];
                switch (p)
                {
                    case '%':
                        if (i == pattern.Length - 1)
                        {
                            // A trailing '%' accepts whatever text remains.
                            return true;
                        }

                        // Only the first occurrence of the next pattern char is tried, with no
                        // backtracking. If it is absent, the text does not match.
                        j = str.IndexOf(pattern[i + 1], j);
                        if (j < 0)
                        {
                            return false;
                        }
                        break;
                    case '_':
                        // '_' advances without a length check. A pattern that runs past the end
                        // leaves j above the length, and the final comparison then gives false.
                        j++;
                        break;
                    default:
                        if (str.Length <= j)
                        {
                            return false;
                        }

                        if (str[j++] != p)
                        {
                            return false;
                        }

                        break;
                }
            }

            // All of str must be consumed: "abcd" against "ab" stops with j at 2 and gives false.
            return j == str.Length;
        }

        /// <summary>
        /// Joins the items' ToString values with ", " inside parentheses: [1, 2, 3] gives "(1, 2,
        /// 3)". An empty list gives "()", because ids stays null and the null-conditional result
        /// concatenates as nothing. Values are inserted as they are, without quotes.
        /// </summary>
        public static string ToSqlString(this IList currentList)
        {
            StringBuilder ids = null;

            foreach (var id in currentList)
            {
                if (ids == null)
                {
                    ids = new StringBuilder(id.ToString());
                }
                else
                {
                    ids.Append(", " + id);
                }
            }

            return "(" + ids?.ToString() + ")";
        }

        /// <summary>
        /// Null or empty input gives an empty string. Other text goes through
        /// SecurityElement.Escape, which replaces XML special characters such as '&lt;' and '&amp;'
        /// with entities.
        /// </summary>
        public static string EscapeXmlString(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }

            return SecurityElement.Escape(input);
        }

        /// <summary>
        /// True when the strings are equal ignoring case, or else when their parts before the first
        /// digit are equal: "ABC12" and "abc7" compare "ABC" with "abc" and give true.
        /// </summary>
        public static bool EqualsAlpha(this string str, string compareStr)
        {
            if (str.Equals(compareStr, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (string.IsNullOrEmpty(compareStr))
            {
                return false;
            }

            return string.Equals(str.GetAlphaPart(), compareStr.GetAlphaPart(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the text before the first ASCII digit, or the whole string if it has none:
        /// "AB12C" gives "AB".
        /// </summary>
        public static string GetAlphaPart(this string str)
        {
            var i = str.IndexOfAny("0123456789".ToCharArray());
            if (i < 0)
            {
                return str;
            }

            return str.Substring(0, i);
        }

        /// <summary>
        /// Returns the text from the first ASCII digit to the end: "AB12C" gives "12C". Null, empty
        /// or digit-free input gives an empty string.
        /// </summary>
        public static string GetNumPart(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }

            var i = str.IndexOfAny("0123456789".ToCharArray());
            if (i < 0)
            {
                return "";
            }

            return str[i..];
        }

        /// <summary>
        /// Parses the run of numeric characters at the start: "12ab" gives 12. Text that starts
        /// with a non-number leaves an empty prefix, which fails TryParse and gives null.
        /// </summary>
        public static int? GetLeadingInt(this string str)
        {
            var i = str.GetFirstNotNumber();
            if (i < 0)
            {
                return null;
            }

            if (!int.TryParse(str.Substring(0, i), out var res))
            {
                return null;
            }

            return res;
        }

        /// <summary>
        /// Returns what follows the leading numeric run: "12ab" gives "ab", and "ab" gives "ab".
        /// </summary>
        public static string GetTrailingStr(this string str)
        {
            var i = str.GetFirstNotNumber();
            if (i < 0)
            {
                return str;
            }

            return str[i..];
        }

        /// <summary>
        /// Each umlaut becomes two letters and ß becomes "ss", so the result can be longer than the
        /// input. Characters not listed pass through unchanged.
        /// </summary>
        public static string ToAnsiCompatibleStr(this string str)
        {
            // Umlaute usw.
            return str.Replace("ö", "oe")
                .Replace("ä", "ae")
                .Replace("ü", "ue")
                .Replace("ß", "ss")
                .Replace("Ä", "AE")
                .Replace("Ö", "OE")
                .Replace("Ü", "UE");
        }

        /// <summary>
        /// Index of the first character that char.IsNumber accepts, or the string length when there
        /// is none. IsNumber also accepts non-ASCII numeric characters, unlike the "0123456789"
        /// search in GetAlphaPart.
        /// </summary>
        public static int GetFirstNumber(this string str)
        {
            for (var i = 0; i < str.Length; i++)
            {
                if (char.IsNumber(str, i))
                {
                    return i;
                }
            }

            return str.Length;
        }

        /// <summary>
        /// Index of the first character that is not a number, or the length when every character is
        /// one. GetLeadingInt and GetTrailingStr split the string at this index.
        /// </summary>
        public static int GetFirstNotNumber(this string str)
        {
            for (var i = 0; i < str.Length; i++)
            {
                if (!char.IsNumber(str, i))
                {
                    return i;
                }
            }

            return str.Length;
        }

        /// <summary>
        /// Collects leading numeric characters and '-' until anything else appears, then parses
        /// what it collected: "-12x" gives -12. "1-2" collects "1-2", fails to parse and gives
        /// null.
        /// </summary>
        public static int? ParseLeadingInt(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var num = "";

            for (var i = 0; i < str.Length; i++)
            {
                if (char.IsNumber(str, i))
                {
                    num += str[i];
                }
                else if (str[i] == '-')
                {
                    num += str[i];
                }
                else
                {
                    break;
                }
            }

            if (int.TryParse(num, out var res))
            {
                return res;
            }

            return null;
        }

        /// <summary>
        /// Index of the first character from pos onward that is neither a letter nor a digit, or -1
        /// when there is none.
        /// </summary>
        public static int FirstNotLetterOrDigit(this string str, int pos)
        {
            var l = str.Length;
            for (var i = pos; i < l; i++)
            {
                if (!char.IsLetterOrDigit(str[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Replaces the character at pos: "abc" with 'X' at 1 gives "aXc". A negative pos returns
        /// str unchanged.
        /// </summary>
        public static string ChangeChar(this string str, char newChar, int pos)
        {
            if (pos < 0)
            {
                return str;
            }

            return str[..pos] + newChar + str.Substring(pos + 1, str.Length - pos - 1);
        }

        public static int CountChar(this string str, char ch)
        {
            return str.Count(c => c == ch);
        }

        /// <summary>
        /// Maps each character from a fixed set of codes to the formatString character at the
        /// matching position and leaves other characters as they are. When formatString is null, a
        /// built-in twelve-character default is used. A 'T' whose index equals monatGemacht takes
        /// position 11 instead of position 1, so formatString needs twelve characters whenever that
        /// can happen.
        /// </summary>
        public static string KonvertToUserStr(this string str, string formatString, short monatGemacht)
        {
            var fstring = formatString?.ToCharArray() ?? ['-', 'X', 'J', 'O', 'V', 'G', '2', 'H', 'A', 'B', 'C', '!'];

            var chrs = str.ToCharArray();
            for (var i = 0; i < chrs.Length; i++)
            {
                switch (chrs[i])
                {
                    case 'F':
                        chrs[i] = fstring[0];
                        break;

                    case 'T':
                        chrs[i] = i == monatGemacht ? fstring[11] : fstring[1];
                        break;

                    case 'S':
                        chrs[i] = fstring[2];
                        break;

                    case 'O':
                        chrs[i] = fstring[3];
                        break;

                    case 'V':
                        chrs[i] = fstring[4];
                        break;

                    case 'G':
                        chrs[i] = fstring[5];
                        break;

                    case '2':
                        chrs[i] = fstring[6];
                        break;

                    case 'H':
                        chrs[i] = fstring[7];
                        break;

                    case 'A':
                        chrs[i] = fstring[8];
                        break;

                    case 'B':
                        chrs[i] = fstring[9];
                        break;

                    case 'C':
                        chrs[i] = fstring[10];
                        break;
                }
            }

            return new string(chrs);
        }

        /// <summary>
        /// Single-character form of the mapping in KonvertToUserStr, without the position-11 case.
        /// A null formatString or an unmapped character returns ch.
        /// </summary>
        public static char KonvertToUserChar(this char ch, string formatString)
        {
            if (formatString != null)
            {
                var fstring = formatString.ToCharArray();
                switch (ch)
                {
                    case 'F':
                        return fstring[0];
                    case 'T':
                        return fstring[1];
                    case 'S':
                        return fstring[2];
                    case 'O':
                        return fstring[3];
                    case 'V':
                        return fstring[4];
                    case 'G':
                        return fstring[5];
                    case '2':
                        return fstring[6];
                    case 'H':
                        return fstring[7];
                    case 'A':
                        return fstring[8];
                    case 'B':
                        return fstring[9];
                    case 'C':
                        return fstring[10];
                }
            }

            return ch;
        }

        /// <summary>
        /// Reverses KonvertToUserChar by finding ch among the first eleven format characters.
        /// Positions are tested in order, so if the format repeats a character, the lowest position
        /// wins.
        /// </summary>
        public static char KonvertFromUserChar(this char ch, string formatString)
        {
            if (formatString != null)
            {
                var fstring = formatString.ToCharArray();
                if (ch == fstring[0])
                {
                    return 'F';
                }
                else if (ch == fstring[1])
                {
                    return 'T';
                }
                else if (ch == fstring[2])
                {
                    return 'S';
                }
                else if (ch == fstring[3])
                {
                    return 'O';
                }
                else if (ch == fstring[4])
                {
                    return 'V';
                }
                else if (ch == fstring[5])
                {
                    return 'G';
                }
                else if (ch == fstring[6])
                {
                    return '2';
                }
                else if (ch == fstring[7])
                {
                    return 'H';
                }
                else if (ch == fstring[8])
                {
                    return 'A';
                }
                else if (ch == fstring[9])
                {
                    return 'B';
                }
                else if (ch == fstring[10])
                {
                    return 'C';
                }
            }

            return ch;
        }

        /// <summary>
        /// Formats with "G" under the invariant culture, so 1.5 gives "1.5" whatever the thread
        /// culture. Null gives null.
        /// </summary>
        public static string ToStringF(this double? d)
        {
            return d?.ToString("G", CultureInfo.InvariantCulture);
        }

        public static string ToStringF(this float? f)
        {
            return f?.ToString("G", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns commas into dots and parses with '.' as the decimal separator: "1,5" gives 1.5.
        /// Null or empty input gives null. Text that still does not parse, such as "1,234.5", which
        /// becomes "1.234.5", makes float.Parse throw.
        /// </summary>
        public static float? ToFloat(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var culture = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            return float.Parse(str.Replace(',', '.'), culture);
        }

        /// <summary>
        /// Double form of ToFloat, with the same comma handling. Invalid text throws.
        /// </summary>
        public static double? ToDouble(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var culture = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            return double.Parse(str.Replace(',', '.'), culture);
        }

        /// <summary>
        /// Parses under the current culture. Null, malformed or out-of-range text gives null.
        /// </summary>
        public static int? TryToInt(this string str)
        {
            if (int.TryParse(str, out var i))
            {
                return i;
            }

            return null;
        }

        /// <summary>
        /// Short counterpart of TryToInt: "40000" exceeds the range and gives null.
        /// </summary>
        public static short? TryToShort(this string str)
        {
            if (short.TryParse(str, out var i))
            {
                return i;
            }

            return null;
        }

        /// <summary>
        /// Copies the elements from fromPosition to the end into a new array: ["a", "b", "c"] from
        /// 1 gives ["b", "c"]. A fromPosition equal to the length gives an empty array.
        /// </summary>
        public static string[] CopyFrom(this string[] str, int fromPosition)
        {
            var ret = new string[str.Length - fromPosition];
            var j = 0;
            for (var i = fromPosition; i < str.Length; i++)
            {
                ret[j++] = str[i];
            }

            return ret;
        }

        /// <summary>
        /// Copies length elements starting at index into a new array. Array.Copy throws if that
        /// range extends past the end of data.
        /// </summary>
        public static T[] SubArray<T>(this T[] data, int index, int length)
        {
            var result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        /// <summary>
        /// Replaces the first item with the same Name in place, keeping its position, or appends
        /// item when no name matches. Names are compared with ==.
        /// </summary>
        public static void UpdateOrInsert<T>(this List<T> items, T item) where T : INamedItem
        {
            var o = items.FirstOrDefault(p => p.Name == item.Name);
            if (o != null)
            {
                var index = items.IndexOf(o);
                items.RemoveAt(index);
                items.Insert(index, item);
                return;
            }

            items.Add(item);
        }

        /// <summary>
        /// Appends each new item that the list does not already contain, checked with Contains and
        /// thus Equals. Items are added one at a time, so duplicates within newItems are added only
        /// once. The same list instance is returned for chaining.
        /// </summary>
        public static List<T> ExpandRange<T>(this List<T> items, IEnumerable<T> newItems)
        {
            foreach (var newItem in newItems)
            {
                if (items.Contains(newItem))
                {
                    continue;
                }

                items.Add(newItem);
            }

            return items;
        }
    }
}
