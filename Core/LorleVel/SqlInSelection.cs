/*
 * Renders the list as an SQL IN list, quoting strings and doubling embedded quotes, e.g. ["a",
 * "O'B"] gives ('a', 'O''B'); an empty list gives ().
 */
using System.Text;

namespace LorleVel;

public class SqlInSelection<T> : List<T>
{
	public string ToSqlString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("(");
		bool first = true;
		foreach (T t in this)
		{
			if (! first)
				sb.Append(", ");
			first=false;
			if (t is string)
				sb.Append("'");
			if (t is string s)
				sb.Append(s.Replace("'", "''"));
			else
				sb.Append(t);
			if (t is string)
				sb.Append("'");
		}

		sb.Append(")");
		
		return sb.ToString();
	}
}
