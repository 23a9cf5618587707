/*
 * Rewrites SQL text for Firebird by making literal replacements, turning DATEOF calls into DATEADD
 * and replacing bitwise & and | in an UPDATE's SET list with BIN_AND and BIN_OR calls.
 * ConvertBooleanOperator isolates the SET list with a regex and splits it into assignments with
 * MhFunctions.SplitAssignmentsSafe. Each right-hand side is tokenized at top-level operators and
 * folded left into nested calls. All methods are static and share no state.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using LorleVel;

namespace MeldaVex.DBConnection
{
    //Nahrazuje specifické SQL operace mezi Firebirdem a SQLite
    public class FbSqlConverter
    {
        /// <summary>
        /// The special conversions run first, and the bitwise rewrite works on their output.
        /// </summary>
        public static string ChangeSqlSyntax(string sql)
        {
            return ConvertBooleanOperator(ConvertSpecial(sql));
        }

        static string ConvertSpecial(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;

            // The quoted literal 'now', quotes included, becomes the bare current_timestamp
            // keyword.
            string sqlOut = sql.Replace("'now'", "current_timestamp");

            if (sql.Contains("INSERT OR IGNORE"))
                sqlOut = sqlOut.Replace("INSERT OR IGNORE", "INSERT");

            // Every DATEOF found by ParseExpression is converted.
            if (sqlOut.Contains("DATEOF"))
            {
                sqlOut = ConvertDateOfFunction(sqlOut);
            }
            return sqlOut;
        }

        //Firebird nemá bitové operátory v SQL aka & |
        public static string ConvertBooleanOperator(string sql)
        {
            // Only operators with a space on each side trigger the rewrite, so "a&b" passes
            // through unchanged.
            if (string.IsNullOrEmpty(sql) || (!sql.Contains(" & ") && !sql.Contains(" | ")))
                return sql;

            // Lazy ".+?" stops at the first WHERE, so only the SET list is rewritten; an UPDATE
            // with no WHERE has its SET list rewritten up to the end of the statement.
            Match match = Regex.Match(
                sql,
                @"(SET\s+)(.+?)(\s+WHERE\s+.*|$)",
                RegexOptions.IgnoreCase | RegexOptions.Singleline
            );

            if (!match.Success)
                return sql;

            string setStart = match.Groups[1].Value;
            string setExpr = match.Groups[2].Value;
            string tail = match.Groups[3].Value;

            string converted = ConvertFullSetExpression(setExpr);

            // Text before SET, such as "UPDATE T ", is kept up to match.Index, and the tail keeps
            // any WHERE clause untouched.
            return sql.Substring(0, match.Index) + setStart + converted + tail;
        }

        static string ConvertFullSetExpression(string expr)
        {
            var parts = MhFunctions.SplitAssignmentsSafe(expr, ',');

            for (int i = 0; i < parts.Count; i++)
            {
                // The part is split at its first '=' only, so any later '=' stays in the value. A
                // part without '=' is kept as it is.
                int eq = parts[i].IndexOf('=');
                if (eq >= 0)
                {
                    string left = parts[i].Substring(0, eq).Trim();
                    string right = parts[i].Substring(eq + 1).Trim();
                    parts[i] = left + " = " + ConvertBitwise(right);
                }
            }

            // The parts are rejoined with ", " whatever their original spacing was.
            return string.Join(", ", parts);
        }

        static string ConvertBitwise(string expr)
        {
            var tokens = Tokenize(expr);
            return ParseBitwise(tokens);
        }

        static List<string> Tokenize(string expr)
        {
            List<string> tokens = new();
            StringBuilder cur = new();
            int depth = 0;

            for (int i = 0; i < expr.Length; i++)
            {
                char c = expr[i];

                // Depth tracking keeps operators inside parentheses in the current operand, so "(a
                // | b) & c" yields the tokens "(a | b)", "&" and "c".
                if (c == '(') { cur.Append(c); depth++; continue; }
                if (c == ')') { cur.Append(c); depth--; continue; }

                if ((c == '&' || c == '|') && depth == 0)
                {
                    if (cur.Length > 0)
                    {
                        tokens.Add(cur.ToString().Trim());
                        cur.Clear();
                    }
                    tokens.Add(c.ToString());
                    continue;
                }

                cur.Append(c);
            }

            if (cur.Length > 0)
                tokens.Add(cur.ToString().Trim());

            return tokens;
        }

        static string ParseBitwise(List<string> tokens)
        {
            // With fewer than three tokens, a plain value such as "x + 1" is returned unchanged.
            if (tokens.Count < 3)
                return string.Join(" ", tokens);

            string result = tokens[0];

            // The tokens are folded left, so a, &, b, |, c gives BIN_OR(BIN_AND(a, b), c). This
            // gives & and | equal precedence, and operators inside parenthesized operands stay
            // unconverted.
            for (int i = 1; i < tokens.Count - 1; i += 2)
            {
                string op = tokens[i];
                string right = tokens[i + 1];

                string fn = (op == "&") ? "BIN_AND" : "BIN_OR";
                result = $"{fn}({result}, {right})";
            }

            return result;
        }

        static string ConvertDateOfFunction(string sql)
        {
            string outSql = sql;
            (string before, string after, List<string> res) = SqlMethodParser.ParseExpression(sql, "DATEOF");
            if (res != null)
            {
                // int.Parse throws if the second argument is not an integer literal. With res[0] =
                // "d" and res[1] = "3", the call becomes DATEADD(DAY, 3, d).
                int days = int.Parse(res[1]);
                // Only the remainder after the first match is processed again, and "before" is not
                // reprocessed.
                if (after.Contains("DATEOF"))
                    after = ConvertDateOfFunction(after);
                if (days > 0)
                    outSql = before + "DATEADD(DAY, " + days.ToString() + ", " + res[0] + ")" + after;
                else
                    outSql = before + "DATEADD(DAY, " + days.ToString() + ", " + res[0] + ")" + after;
            }
            return outSql;
        }

    }
}
