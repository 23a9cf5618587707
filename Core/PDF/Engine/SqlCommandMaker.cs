/*
 * Turns SQL text with @-named parameters into an SqlCommand whose parameter values come from
 * template fields with the same TemplateName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using PDF.Parser.Interfaces;

using MeldaVex.DBConnection;

namespace PDF.Engine
{
    public static class SqlCommandMaker
    {
        /// <summary>
        /// Builds a command whose parameters are taken from the matching template fields
        /// </summary>
        /// <returns>The command, or null if a required value is missing</returns>
        public static SqlCommand GetSqlCommand(string sql, List<TemplateField> entries)
        {
            var command = new SqlCommand(sql);
            var position = -1;
            do
            {
                // Each pass finds the next '@'. The loop ends when none is left, and a missing
                // required value aborts the whole command.
                position = sql.IndexOf('@', position + 1);
                if (position > 0 && !MakeParameter(command, position, entries))
                    return null;
            }
            while (position > 0);

            return command;
        }

        private static bool MakeParameter(SqlCommand sqlCommand, int position, List<TemplateField> entries)
        {
            // The name runs from after the '@' to the next space or the end of the text, e.g.
            // "WHERE ID=@ID AND" gives "ID".
            var end = sqlCommand.Sql.IndexOf(' ', position);
            var paramName = end < 0
                ? sqlCommand.Sql.Substring(position + 1)
                : sqlCommand.Sql.Substring(position + 1, end - position - 1);

            var entry = entries.FirstOrDefault(p => p.TemplateName.Equals(paramName));
            // Names without a matching field, and fields without a VALUE entry, add no parameter
            // and do not fail.
            if (entry == null)
                return true;

            if (entry.CalculatedValues.TryGetValue("VALUE", out var value))
            {
                if (value == null && entry.CalculatedValues.TryGetValue("REQUIRED", out var required) && Convert.ToBoolean(required))
                    return false;

                // Int values become Int32 parameters; all other values, including null, are passed
                // as String.
                if (value is int)
                    sqlCommand.Parameters.Add(new SqlParameterData("@" + paramName, DbType.Int32, value));
                else if (value is string)
                    sqlCommand.Parameters.Add(new SqlParameterData("@" + paramName, DbType.String, value));
                else
                    sqlCommand.Parameters.Add(new SqlParameterData("@" + paramName, DbType.String, value));
            }

            return true;
        }
    }
}
