using System.Collections;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace LorleVel;

/// <summary>
/// Shared helper functions: comparing values, text files, version numbers and SQL text.
/// </summary>
public static class MhFunctions
{
	private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

	/// <summary>
	/// Null equals null; byte arrays compare by content, everything else by Equals.
	/// </summary>
	public static bool IsEqual(this object value1, object value2)
	{
		if (value1 == null || value2 == null) return value1 == null && value2 == null;
		if (value1 is byte[] b1 && value2 is byte[] b2) return b1.SequenceEqual(b2);
		return value1.Equals(value2);
	}

	/// <summary>
	/// Compares two texts case-insensitively and without surrounding blanks; null counts as "".
	/// </summary>
	public static bool IsEqualString(string value1, string value2)
	{
		return string.Equals((value1 ?? "").Trim(), (value2 ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Compares a value with an operator ("=", "==", "&lt;&gt;", "!=", "&lt;", "&lt;=", "&gt;", "&gt;=", "LIKE").
	/// </summary>
	public static bool Compare(object value, string compOp, object compValue)
	{
		var op = (compOp ?? "=").Trim().ToUpperInvariant();
		if (op == "LIKE") return (value?.ToString() ?? "").Like(compValue?.ToString() ?? "");
		int cmp;
		if (value == null || compValue == null)
			cmp = value == null && compValue == null ? 0 : value == null ? -1 : 1;
		else if (value is IComparable comparable)
			cmp = comparable.CompareTo(Convert.ChangeType(compValue, value.GetType(), CultureInfo.InvariantCulture));
		else
			cmp = IsEqual(value, compValue) ? 0 : 1;
		return op switch
		{
			"=" or "==" => cmp == 0,
			"<>" or "!=" => cmp != 0,
			"<" => cmp < 0,
			"<=" => cmp <= 0,
			">" => cmp > 0,
			">=" => cmp >= 0,
			_ => false
		};
	}

	/// <summary>
	/// "J" (the database's yes), "1" and "true" are true, in any case; everything else is false.
	/// </summary>
	public static bool IsTrue(this string value)
	{
		var text = value?.Trim() ?? "";
		return text.Equals("J", StringComparison.OrdinalIgnoreCase) || text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
	}

	public static string EnsureDelimiter(string s, string delimiter) => CommonExtensions.EnsureDelimiter(s, delimiter);

	public static string PathCombine(params string[] paths) => Path.Combine(paths);

	/// <summary>
	/// The path of a file or folder relative to a folder ("C:\A", "C:\A\B\c.txt" gives "B\c.txt");
	/// a path outside the folder comes back whole.
	/// </summary>
	public static string GetRelativePath(string relativeTo, string path)
	{
		var folder = Path.GetFullPath(relativeTo).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
		var full = Path.GetFullPath(path);
		return full.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? full.Substring(folder.Length) : full;
	}

	/// <summary>
	/// The folder part of a file path, with its closing delimiter.
	/// </summary>
	public static string ExtractFilePath(string fileName)
	{
		var pos = fileName.LastIndexOfAny(new[] { '\\', '/' });
		return pos < 0 ? "" : fileName.Substring(0, pos + 1);
	}

	/// <summary>
	/// Writes the text to the file, replacing it (Latin-1 unless an encoding is given).
	/// </summary>
	public static void SaveToFile(this string text, string fileName, Encoding encoding = null)
	{
		File.WriteAllText(fileName, text, encoding ?? Latin1);
	}

	public static void SaveToFile(this IEnumerable<string> lines, string fileName, Encoding encoding = null)
	{
		File.WriteAllLines(fileName, lines, encoding ?? Latin1);
	}

	/// <summary>
	/// The lines of a text file (Latin-1 unless an encoding is given); a missing file gives an empty list.
	/// </summary>
	public static List<string> ReadToList(this FileInfo file, Encoding encoding = null)
	{
		return file != null && file.Exists ? File.ReadAllLines(file.FullName, encoding ?? Latin1).ToList() : new List<string>();
	}

	/// <summary>
	/// "3.7.0" gives 30700 and "2.21.1" 22101: major * 10000 + minor * 100 + patch. An empty or
	/// unreadable text gives 0.
	/// </summary>
	public static int GetVersionNumber(this string version)
	{
		if (string.IsNullOrWhiteSpace(version)) return 0;
		var parts = version.Trim().Split('.');
		var result = 0;
		for (var i = 0; i < 3; i++)
			result = result * 100 + (i < parts.Length && int.TryParse(parts[i], out var n) ? n : 0);
		return result;
	}

	public static string ObjectToBase64(object value)
	{
		using var stream = new MemoryStream();
		new BinaryFormatter().Serialize(stream, value);
		return Convert.ToBase64String(stream.ToArray());
	}

	public static string ByteArrayToString(byte[] bytes) => bytes == null ? null : Latin1.GetString(bytes);

	public static byte[] StringToByteArray(this string text) => text == null ? null : Latin1.GetBytes(text);

	/// <summary>
	/// "TABLE.FIELD" gives [TABLE, FIELD]; a name without a dot gives one part.
	/// </summary>
	public static string[] SplitFieldName(string fieldName) => fieldName.Split(new[] { '.' }, 2);

	/// <summary>
	/// The names of the parameters in a SQL text with their prefix ("@ID" gives "@ID", as the
	/// table descriptions name them), each once, in order; text in quotes is skipped.
	/// </summary>
	public static List<string> GetSqlParams(string sql, char prefix)
	{
		var result = new List<string>();
		var quoted = false;
		for (var i = 0; i < sql.Length; i++)
		{
			if (sql[i] == '\'') quoted = !quoted;
			if (quoted || sql[i] != prefix) continue;
			var start = i++;
			while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
			var name = sql.Substring(start, i - start);
			if (name.Length > 1 && !result.Contains(name, StringComparer.OrdinalIgnoreCase)) result.Add(name);
		}

		return result;
	}

	/// <summary>
	/// Splits at the separator outside parentheses and quotes: "A=1, B=F(2,3)" gives [A=1, B=F(2,3)].
	/// </summary>
	public static List<string> SplitAssignmentsSafe(string expr, char separator)
	{
		var result = new List<string>();
		int depth = 0, start = 0;
		var quoted = false;
		for (var i = 0; i < expr.Length; i++)
		{
			var c = expr[i];
			if (c == '\'') quoted = !quoted;
			else if (quoted) continue;
			else if (c == '(') depth++;
			else if (c == ')') depth--;
			else if (c == separator && depth == 0)
			{
				result.Add(expr.Substring(start, i - start).Trim());
				start = i + 1;
			}
		}

		if (start < expr.Length) result.Add(expr.Substring(start).Trim());
		return result;
	}

	/// <summary>
	/// Runs the action on the object and hands the object back.
	/// </summary>
	public static T Also<T>(this T obj, Action<T> action)
	{
		action(obj);
		return obj;
	}
}
