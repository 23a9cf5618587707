/*
 * Rewrites SQL text for SQLite by replacing each DATEOF call with SQLite's DATE(x, 'n days') form.
 * ChangeSqlSyntax hands the text to a loop that converts one call at a time through
 * SqlMethodParser, which splits it into the text before the call, the text after it and the call's
 * arguments.
 */
namespace ZenraLio
{
    public static class SqLiteSqlConverter
    {
        public static string ChangeSqlSyntax(string sql)
        {
            return ConvertSpecial(sql);
        }

        private static string ConvertSpecial(string sql)
        {
            // Null and empty text are returned as they are.
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }

            string result = sql;

            // Each DATEOF call is rewritten in turn until none is left or one cannot be parsed.
            while (result.Contains("DATEOF"))
            {
                string converted = ConvertDateOfFunction(result);
                // Unchanged text means the call could not be parsed, so the loop stops there
                // instead of running forever.
                if (converted == result)
                {
                    break;
                }
                result = converted;
            }

            return result;
        }

        private static string ConvertDateOfFunction(string sql)
        {
            string result = sql;

            var parsed = SqlMethodParser.ParseExpression(sql, "DATEOF");

            if (parsed.Item3 != null)
            {
                // If the arguments are X and 3, the call becomes DATE(X, '3 days'). int.Parse
                // throws if the second argument is not an integer.
                int number = int.Parse(parsed.Item3[1]);

                result =
                    parsed.Item1 +
                    $"DATE({parsed.Item3[0]}, '{number} days')" +
                    parsed.Item2;
            }

            return result;
        }
    }
}
