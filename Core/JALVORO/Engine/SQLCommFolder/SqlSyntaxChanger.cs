/*
 * Produces SQL commands from text and from records whose properties carry DbProperty. ChangeSyntax
 * rewrites SQLite-style statements for the non-mobile databases and decides for each statement
 * whether errors are ignored. CreateInsert and CreateInsertOrUpdate turn a record into a statement
 * with one @NAME placeholder per non-null, non-read-only property. LoadParams binds a parameter
 * for every non-read-only property of the same record, including null ones.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using BraneRa;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine.SQLCommFolder;

public static class SqlSyntaxChanger
{
    /// <summary>
    /// Formats the Sql-String for a MySql or FireBird-Database before this is executed
    /// </summary>
    public static SqlCommand ChangeSyntax(this string inputSql, bool isMobile, bool ignoreError = false)
    {
        // Mobile SQL passes through untouched. Otherwise double quotes become single quotes first.
        // A statement starting with INSERT OR IGNORE, in any case, has 9 characters removed from
        // index 7, so "INSERT OR IGNORE INTO T" becomes "INSERT  INTO T" and runs ignoring errors.
        if (!isMobile)
        {
            // change to MySQL and Firebird parameter-Syntax  "..." => '...' 
            string s = inputSql.Replace("\"", "'");

            // execute successfully when at least one record succeeds   
            if (s.StartsWith("INSERT OR IGNORE", System.StringComparison.InvariantCultureIgnoreCase)) return new SqlCommand(s.Remove(7, 9), true); // FB
            // This case-sensitive check catches the phrase anywhere else in the text and replaces
            // every occurrence.
            if (s.Contains("INSERT OR IGNORE"))
            {
                return new SqlCommand(s.Replace("INSERT OR IGNORE", "INSERT"), true); // IbExpert
            }

            // Inserts into MOBILECHANGES always ignore errors, whatever ignoreError says.
            if (s.Contains("INSERT INTO MOBILECHANGES"))
                return new SqlCommand(s, true);

            // Any statement containing "DELETE FROM" is handed to SQLDeleteRules and ignores
            // errors.
            if (s.Contains("DELETE FROM"))
                return new SqlCommand(SQLDeleteRules.ConvertDeleteSql(s), true);

            return new SqlCommand(s, ignoreError);
        }
        return new SqlCommand(inputSql, ignoreError);
    }


    public static string CreateInsertOrUpdate(string tableName, string matchigProperies, object record)
    {
        if (record == null) return null;
        StringBuilder fields = new StringBuilder();
        StringBuilder values = new StringBuilder();
        fields.AppendLine("UPDATE OR INSERT into " + tableName + " (");
        values.AppendLine("VALUES(");
        foreach (PropertyInfo info in record.GetType().GetProperties())
        {
            if (Attribute.GetCustomAttribute(info, typeof(DbProperty)) is DbProperty attribute)
            {
                if (attribute.ReadOnly) continue;
                object o = info.GetValue(record);
                if (o != null)
                {
                    fields.Append(info.Name.ToUpper() + ", ");
                    values.Append("@" + info.Name.ToUpper() + ", ");
                }
            }
        }
        var fieldList = fields.ToString();
        fieldList = fieldList.Substring(0, fieldList.Length - 2);
        var valueList = values.ToString();
        valueList = valueList.Substring(0, valueList.Length - 2);
        return fieldList + ")\n" + valueList + ")\n MATCHING(" + matchigProperies + ")";
    }

    /// <summary>
    /// Extension form with the record first; it forwards to the overload above.
    /// </summary>
    public static string CreateInsertOrUpdate(this object record, string tableName, string matchigProperies) => CreateInsertOrUpdate(tableName, matchigProperies, record);

    /// <summary>
    /// Uses the same property rules as CreateInsertOrUpdate but builds a plain INSERT with no
    /// MATCHING clause.
    /// </summary>
    public static string CreateInsert(string tableName, object record)
    {
        if (record == null) return null;
        StringBuilder fields = new StringBuilder();
        StringBuilder values = new StringBuilder();
        fields.AppendLine("INSERT into " + tableName + " (");
        values.AppendLine("VALUES(");
        foreach (PropertyInfo info in record.GetType().GetProperties())
        {
            if (Attribute.GetCustomAttribute(info, typeof(DbProperty)) is DbProperty attribute)
            {
                if (attribute.ReadOnly) continue;
                object o = info.GetValue(record);
                if (o != null)
                {
                    fields.Append(info.Name.ToUpper() + ", ");
                    values.Append("@" + info.Name.ToUpper() + ", ");
                }
            }
        }
        var fieldList = fields.ToString();
        fieldList = fieldList.Substring(0, fieldList.Length - 2);
        var valueList = values.ToString();
        valueList = valueList.Substring(0, valueList.Length - 2);
        return fieldList + ")\n" + valueList + ")";
    }


    /// <summary>
    /// The parameter names match the placeholders built above, but null-valued properties are bound
    /// here as well.
    /// </summary>
    public static void LoadParams(this SqlCommand sql, object record)
    {
        if (record == null) return;
        foreach (PropertyInfo info in record.GetType().GetProperties())
        {
            if (Attribute.GetCustomAttribute(info, typeof(DbProperty)) is DbProperty attribute)
            {
                if (attribute.ReadOnly) continue;
                object o = info.GetValue(record);
                // For Sqlite-typed properties the value becomes "J" only for a boolean true. A
                // false boolean, null or any non-boolean value becomes "N".
                if (attribute.DbtType == DataBaseTypes.Sqlite) //SQLITE
                {
                    o = o != null && o is bool && (bool)o ? "J" : "N";
                }

                // Every parameter is typed String, whatever the property's type.
                sql.Parameters.Add(new SqlParameterData("@" + info.Name.ToUpper(), System.Data.DbType.String, o));
            }
        }
    }
}
