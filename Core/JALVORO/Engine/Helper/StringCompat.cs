/*
 * Adds a Replace extension with a chosen comparison, which copies the text between matches and the
 * replacements into a StringBuilder.
 */
namespace JALVORO.Engine.Helper;

/// <summary>
/// string.Replace with a comparison, which net48 lacks.
/// </summary>
internal static class StringCompat
{
    public static string Replace(this string text, string oldValue, string newValue, StringComparison comparison)
    {
        var sb = new System.Text.StringBuilder();
        int pos = 0, hit;
        while ((hit = text.IndexOf(oldValue, pos, comparison)) >= 0)
        {
            sb.Append(text, pos, hit - pos).Append(newValue);
            // The search resumes after the match, so "aaaa" with "aa" replaced by "a" gives "aa".
            pos = hit + oldValue.Length;
        }
        return sb.Append(text, pos, text.Length - pos).ToString();
    }
}
