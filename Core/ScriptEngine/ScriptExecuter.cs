using LorleVel;
using ScriptEngine.FunctionHandlers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ScriptEngine
{
    /// <summary>
    /// Runs form scripts. A script is a list of statements separated by ';'. "Name = expression"
    /// stores the value under the upper-cased name (VALUE, INDEX, REFERENCE, ...); a bare expression
    /// is only evaluated. Expressions: 'text' or "text" (an '@' in it stands for the calling field's
    /// name), numbers (int, or float with a '.'), True, False, Null, [Table.Field] references,
    /// Function(arg, ...) calls, names (a value set earlier in the same script, else a function
    /// without arguments such as This.FinalValue, else a global or table of the script data) and a
    /// comparison of two of them with =, ==, &lt;&gt;, !=, &lt;, &gt;, &lt;= or &gt;=.
    /// References and calls go to the handler that answers them; a call no handler answers throws a
    /// ScriptException when it is reached, a syntax error before any statement has run.
    /// </summary>
    public class ScriptExecuter : IScriptExecuter, IScriptExecutionObject
    {
        private delegate object Expr(object caller, Dictionary<string, object> vars);

        private static readonly Regex Token = new(@"\G(?:(?<s>'[^']*'|""[^""]*"")|(?<r>\[[^\]]*\])|(?<n>-?\d+(?:\.\d+)?)|(?<i>[\p{L}_][\w.]*)|(?<o><>|<=|>=|==|!=|[=<>(),;]))\s*");
        private static readonly string[] CompareOps = { "=", "==", "<>", "!=", "<", ">", "<=", ">=" };
        private readonly IScriptData data;
        private readonly FunctionHolder functions;

        public ScriptExecuter(IScriptData data, FunctionHolder functionHolder)
        {
            this.data = data;
            functions = functionHolder ?? new FunctionHolder(data);
        }

        /// <summary>
        /// The values assigned by the runs of this executer; callers clear it for a fresh list.
        /// </summary>
        public Dictionary<string, object> ResultList { get; } = new();

        public bool Execute(string scriptcode, object caller, Dictionary<string, object> results = null)
        {
            if (string.IsNullOrWhiteSpace(scriptcode)) { return false; }
            Run(scriptcode, caller, results, ResultList);
            return true;
        }

        public Dictionary<string, object> Execute(string scriptcode, object caller)
        {
            var results = new Dictionary<string, object>();
            Execute(scriptcode, caller, results);
            return results;
        }

        /// <summary>
        /// Like Execute, but the values are only returned; ResultList is left as it is.
        /// </summary>
        public Dictionary<string, object> ExecuteTemp(string scriptcode, object caller)
        {
            var results = new Dictionary<string, object>();
            if (!string.IsNullOrWhiteSpace(scriptcode)) { Run(scriptcode, caller, results, null); }
            return results;
        }

        /// <summary>
        /// Each value is written as soon as its statement has run, so a failing statement keeps
        /// the values before it.
        /// </summary>
        private void Run(string script, object caller, Dictionary<string, object> results, Dictionary<string, object> kept)
        {
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var (name, expr) in Parse(script))
            {
                var value = expr(caller, vars);
                if (name == null) { continue; }
                vars[name] = value;
                if (results != null) { results[name] = value; }
                if (kept != null) { kept[name] = value; }
            }
        }

        private List<(string, Expr)> Parse(string script)
        {
            var tokens = new List<(char kind, string text)>();
            var src = script.Trim();
            for (int pos = 0; pos < src.Length;)
            {
                var m = Token.Match(src, pos);
                if (!m.Success) { throw new ScriptException($"Skriptfehler an Stelle {pos + 1}: {script}"); }
                var kind = "srnio".First(k => m.Groups[k.ToString()].Success);
                tokens.Add((kind, m.Groups[kind.ToString()].Value));
                pos += m.Length;
            }

            int i = 0;
            bool IsOp(string op, int ahead = 0) => i + ahead < tokens.Count && tokens[i + ahead].kind == 'o' && tokens[i + ahead].text == op;
            ScriptException Error() => new ScriptException(i < tokens.Count ? $"Skriptfehler bei '{tokens[i].text}': {script}" : $"Skript unvollständig: {script}");

            Expr Comparison()
            {
                var left = Operand();
                if (i >= tokens.Count || tokens[i].kind != 'o' || !CompareOps.Contains(tokens[i].text)) { return left; }
                var op = tokens[i++].text;
                var right = Operand();
                return (c, v) => Compare(op, left(c, v), right(c, v));
            }

            Expr Operand()
            {
                if (i >= tokens.Count) { throw Error(); }
                var (kind, text) = tokens[i++];
                switch (kind)
                {
                    case 's':
                        var s = text.Substring(1, text.Length - 2);
                        return (c, v) => c is INamedItem field ? s.Replace("@", field.Name) : s;
                    case 'n':
                        object number = text.Contains('.') ? float.Parse(text, CultureInfo.InvariantCulture) : (object)int.Parse(text, CultureInfo.InvariantCulture);
                        return (c, v) => number;
                    case 'r':
                        return (c, v) => functions.Execute(this, text, c, new object[0]);
                    case 'i' when IsOp("("):
                        i++;
                        var args = new List<Expr>();
                        while (!IsOp(")"))
                        {
                            if (args.Count > 0 && !IsOp(",")) { throw Error(); }
                            if (args.Count > 0) { i++; }
                            args.Add(Comparison());
                        }
                        i++;
                        return (c, v) => functions.Execute(this, text, c, args.Select(a => a(c, v)).ToArray());
                    case 'i':
                        switch (text.ToUpper())
                        {
                            case "TRUE": return (c, v) => true;
                            case "FALSE": return (c, v) => false;
                            case "NULL": return (c, v) => null;
                        }
                        return (c, v) => v.TryGetValue(text, out var val) || functions.TryExecute(this, text, c, new object[0], out val) ? val : data?.GetVarOrTable(text);
                }
                i--;
                throw Error();
            }

            var statements = new List<(string, Expr)>();
            while (i < tokens.Count)
            {
                if (IsOp(";")) { i++; continue; }
                string target = null;
                if (tokens[i].kind == 'i' && IsOp("=", 1))
                {
                    target = tokens[i].text.ToUpper();
                    i += 2;
                }
                statements.Add((target, Comparison()));
                if (i < tokens.Count && !IsOp(";")) { throw Error(); }
            }
            return statements;
        }

        /// <summary>
        /// Numbers (also numeric text) compare by value, dates as dates, anything else as text.
        /// </summary>
        private static bool Compare(string op, object a, object b)
        {
            int c = a is DateTime da && b is DateTime db ? da.CompareTo(db)
                : Number(a) is double x && Number(b) is double y ? x.CompareTo(y)
                : string.CompareOrdinal(a?.ToString(), b?.ToString());
            return op switch { "=" or "==" => c == 0, "<>" or "!=" => c != 0, "<" => c < 0, ">" => c > 0, "<=" => c <= 0, _ => c >= 0 };
        }

        private static double? Number(object o)
        {
            if (o == null || o is bool) { return null; }
            return double.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;
        }
    }

    /// <summary>
    /// A script that cannot be read, or a call that no function handler answers.
    /// </summary>
    public class ScriptException(string message) : Exception(message)
    {
    }
}
