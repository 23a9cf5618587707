/*
 * Splits SQL text around a function call, or around the first two parenthesised lists of an
 * insert, into surrounding text and argument lists; CreateStatement joins such parts back.
 * Argument lists split only on commas outside nested parentheses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class SqlMethodParser
{
    public static (string Before, string After, List<string> Parameters) ParseExpression(string input, string methodName)
    {
        // The name is upper-cased but matched case-insensitively, must start at a word boundary
        // and may be followed by spaces before the parenthesis.
        Match match = Regex.Match(input, @"\b" + methodName.ToUpperInvariant() + @"\s*\(", RegexOptions.IgnoreCase);
        if (!match.Success)
            return (input, "", null);

        int methodStart = match.Index;
        int openParen = match.Index + match.Length;

        string before = input.Substring(0, methodStart);
        int parenLevel = 1;
        int pos = openParen;

        // Ends just past the matching close: "SELECT COALESCE(a, f(b)) AS x" with "coalesce" gives
        // Before "SELECT ", parameters "a" and "f(b)", After " AS x".
        while (pos < input.Length && parenLevel > 0)
        {
            if (input[pos] == '(') parenLevel++;
            else if (input[pos] == ')') parenLevel--;
            pos++;
        }

        // Parentheses inside quoted strings are counted too.
        if (parenLevel != 0)
            throw new ArgumentException("Klammern in der Methode sind nicht balanciert.");

        string parametersContent = input.Substring(openParen, pos - openParen - 1);
        string remainder = input.Substring(pos);
        List<string> parameters = SplitTopLevelArguments(parametersContent);

        return (before, remainder, parameters);
    }

    public static (string Before, List<string> First, string Middle, List<string> Second, string After) ParseInsert(string input)
    {
        if (string.IsNullOrEmpty(input))
            return (input, null, "", null, "");

        int firstOpen = input.IndexOf("(", StringComparison.Ordinal);
        // The first list ends at the first close parenthesis, so it cannot nest; the second uses
        // FindMatchingClose and may: "INSERT INTO T (a, b) VALUES (1, f(2))" gives First a, b,
        // Middle " VALUES " and Second 1, f(2).
        int firstClose = input.IndexOf(")", StringComparison.Ordinal);
        int secondOpen = firstClose >= 0 ? input.IndexOf("(", firstClose, StringComparison.Ordinal) : -1;
        int secondClose = secondOpen >= 0 ? FindMatchingClose(input, secondOpen) : -1;
        // Any missing parenthesis returns the whole input as Before with empty lists.
        if (firstOpen < 0 || firstClose < 0 || secondOpen < 0 || secondClose < 0)
            return (input, new List<string>(), "", new List<string>(), "");
        string before = input.Substring(0, firstOpen);
        string first = input.Substring(firstOpen + 1, firstClose - firstOpen - 1).Trim();
        string middle = firstClose >= 0 ? input.Substring(firstClose + 1, secondOpen - firstClose - 1) : "";
        string second = input.Substring(secondOpen + 1, secondClose - secondOpen - 1).Trim();
        string after = secondClose >= 0 ? input.Substring(secondClose + 1) : "";

        List<string> firstList = SplitTopLevelArguments(first);
        List<string> secondList = SplitTopLevelArguments(second);

        return (before, firstList, middle, secondList, after);
    }

    public static string CreateStatement(string before, List<string> parameters, string middle, List<string> values, string after)
    {
        // An empty Before or a null list yields an empty string, which is where ParseInsert's
        // null-or-empty result leads.
        if (string.IsNullOrEmpty(before) || parameters == null || values == null)
            return "";

        string paramList = string.Join(", ", parameters);
        string valueList = string.Join(", ", values);

        return $"{before}({paramList}){middle}({valueList}){after}".Trim();
    }

    private static int FindMatchingClose(string input, int open)
    {
        // Depth starts at zero and is raised by the opening parenthesis itself, so the returned
        // index is its partner.
        int depth = 0;
        for (int i = open; i < input.Length; i++)
        {
            if (input[i] == '(') depth++;
            else if (input[i] == ')' && --depth == 0) return i;
        }
        return -1;
    }

    private static List<string> SplitTopLevelArguments(string input)
    {
        List<string> result = new List<string>();
        int depth = 0;
        int start = 0;

        for (int i = 0; i < input.Length; i++)
        {
            if (input[i] == '(') depth++;
            else if (input[i] == ')') depth--;
            else if (input[i] == ',' && depth == 0)
            {
                result.Add(input.Substring(start, i - start).Trim());
                start = i + 1;
            }
        }

        // A trailing comma adds no empty last item, but "a,,b" keeps an empty middle one; empty
        // input gives an empty list.
        if (start < input.Length)
            result.Add(input.Substring(start).Trim());

        return result;
    }
}
