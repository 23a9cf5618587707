using System.Text;
using System.Text.RegularExpressions;

namespace LorleVel;

/// <summary>
/// Erweiterungsmethoden für Zeichenketten (Strings) und Listen von Strings
/// </summary>
public static class StringHelper
{
	/// <summary>
	/// Wandlet einen Enumerable in eine Komma-getrennte Liste
	/// </summary>
	public static string ListToString<T>(this IEnumerable<T> list, string prefix = "")
	{
		// A null list yields an empty string, and a null item adds only the prefix. For example,
		// [1, null] with prefix "x" gives "x1, x".
		if (list == null)
			return string.Empty;
		
		var b = new StringBuilder();
		foreach (var val in list)
		{
			if (b.Length > 0)
				b.Append(", ");
			b.Append(prefix + (val?.ToString()));
		}
		return b.ToString();
	}
	
	
	/// <summary>
	/// Ermittelt aus einem String die in Anführungszeichen enthaltenen Zeichenketten
	/// Ist in der Zeichenkette eine leerer Teilstrings dier eingeschlossen wird (also ""), wird ein leerer String in der Liste zurück gadeben.
	/// </summary>
	/// <param name="input">Zeichenkette, aus der extrahiert werden soll</param>
	/// <returns>Liste der eingeschlossenen Zeichen</returns>
	public static List<string> ExtractQuotedStrings(string input)
	{
		// Quotes are paired left to right with no escaping, and an unpaired last quote is ignored.
		// For example, x""y"z" gives ["", "z"].
		var results = new List<string>();
    
		// Überprüfung auf leere oder null Eingabe
		if (string.IsNullOrEmpty(input))
			return results;
    
		// Regex-Muster: Sucht nach allem innerhalb von Anführungszeichen (einschließlich leerer Zeichenketten)
		string pattern = "\"([^\"]*)\"";
    
		// Finde alle Übereinstimmungen und extrahiere den Inhalt zwischen den Anführungszeichen
		foreach (Match match in Regex.Matches(input, pattern))
		{
			if (match.Groups.Count > 1)
			{
				results.Add(match.Groups[1].Value);
			}
		}
    
		return results;
	}
	
	/// <summary>
	/// Suche in einer Zeichenkette nach einem Text und ersetze diesen Case-Insensitive durch einen anderen Text
	/// </summary>
	public static string ReplaceCaseInsensitive(this string input, string search, string replacement)
	{
		// A null or empty search returns the input unchanged. The replacement is not escaped, so
		// "$" sequences in it act as substitution patterns.
		if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(search))
			return input;
    
		// Sonderzeichen im Suchstring escapen
		string escapedSearch = Regex.Escape(search);
    
		// Case-insensitive Suche mit dem escapten Muster
		return Regex.Replace(input, escapedSearch, replacement, RegexOptions.IgnoreCase);
	}
	
	/// <summary>
	/// Ermittelt die in einem SQL-Statememt enthaltenen Parameter
	/// </summary>
	public static string[] ExtractParameters(string input)
	{
		if (string.IsNullOrEmpty(input))
			return new string[0];
    
		// Regex zum Finden von @Param-Mustern
		string pattern = @"@(\w+)";
		// Every occurrence is returned in order, duplicates included. For example, "@Id = @Id"
		// gives ["@Id", "@Id"], and any "@" followed by word characters counts.
		var matches = Regex.Matches(input, pattern);
    
		// Alle gefundenen Parameter in einer Liste sammeln
		var parameters = new List<string>();
		foreach (Match match in matches)
		{
			if (match.Groups.Count > 1)
			{
				parameters.Add("@" + match.Groups[1].Value);
			}
		}
    
		return parameters.ToArray();
	}

}
