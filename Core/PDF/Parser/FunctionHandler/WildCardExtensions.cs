using System.Text.RegularExpressions;

namespace PDF.Parser.FunctionHandler
{
    public static class WildCardExtensions
    {
        /// <summary>
        /// Turns a field name mask into a regular expression for the whole name: "*" matches any
        /// text and "?" one character, e.g. "Feld*" matches "Feld1" and "Feld" but not "XFeld".
        /// </summary>
        public static string WildCardToRegular(this string mask)
        {
            return "^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }
    }
}
