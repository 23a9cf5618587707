using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PDF.ViewModel
{
    /// <summary>
    /// Table ids of the change log (MOBILECHANGES.TABID) for changes that are not rows of one table.
    /// </summary>
    public enum Tables : short
    {
        /// <summary>
        /// A change made in the installations explorer (party, flue or fireplace).
        /// </summary>
        Feuerungsanlage = 600
    }

    public static class NameListExtensions
    {
        /// <summary>
        /// The designation after the highest number in the list, keeping its text before the
        /// number: "1", "2" give "3"; "F1", "F4" give "F5"; no numbered entry gives Count + 1.
        /// </summary>
        public static string GetNextName(this List<string> names)
        {
            var numbered = names.Select(n => Regex.Match(n ?? "", @"^(.*?)(\d+)\s*$")).Where(m => m.Success)
                .OrderBy(m => long.Parse(m.Groups[2].Value)).LastOrDefault();
            return numbered == null
                ? (names.Count + 1).ToString()
                : numbered.Groups[1].Value + (long.Parse(numbered.Groups[2].Value) + 1);
        }
    }
}
