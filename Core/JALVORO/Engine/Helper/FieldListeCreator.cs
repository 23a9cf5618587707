/*
 * Builds the column list for one table by reading that table's field definitions and turning each
 * row's type text into a DbType and a length. GetFieldList chooses between two readers. The PC
 * reader fills the "FIELD_DEFINITIONS" description and binds the table's Firebird name to its
 * @Tablename parameter. The mobile reader pastes the table name straight into the
 * "FIELD_DEFINITIONS_MOBILE" select text. Both readers drop LASTCHANGEID and share
 * FieldTypeToDbField for the type mapping.
 */
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.Helper;

internal static class FieldListeCreator
{
    // synchronize table fields from server table_fields
    public static NamedItemCollection<SqlField> GetFieldList(IDataTransaction trans, RecordLogtable table, bool isPc)
    {
        return isPc ? InternalGetFieldListPc(trans, table) : InternalGetFieldListSqLite(trans, table);
    }

    private static NamedItemCollection<SqlField> InternalGetFieldListSqLite(IDataTransaction trans, RecordLogtable table)
    {
        TablesSettings ts = new TablesSettings();
        RecordList<RecordFields> fieldList = new RecordList<RecordFields>();
        TableDescription tbo = ts.GetTableDescription("FIELD_DEFINITIONS_MOBILE");
        // The mobile select gets the table name as text, not as a bound parameter, and the match
        // on "@Tablename" ignores case.
        tbo.SqlSelect = tbo.SqlSelect.Replace("@Tablename", table.Tabname, System.StringComparison.CurrentCultureIgnoreCase);
        trans.Fill(tbo, fieldList);

        NamedItemCollection<SqlField> items = new NamedItemCollection<SqlField>();
        foreach (RecordFields rec in fieldList)
        {
            // Column 1 of each definition row holds the field name. Trimming removes the
            // surrounding blanks so the LASTCHANGEID comparison can match.
            string fieldName = rec.Fields[1].Value.ToString().Trim();
            // do not overwrite .DB - insert by transfer! => LASTCHANGEID is read only!
            if (fieldName == "LASTCHANGEID") continue;
            // Column 2 holds the type text, which may carry a length. "VARCHAR(40)" matches no
            // exact case in FieldTypeToDbField, so it falls to String, and the text between the
            // parentheses then gives length 40. "INTEGER" maps to Int32 and keeps length 0.
            string fieldType = rec.Fields[2].Value.ToString().Trim();
            System.Data.DbType dbt = FieldTypeToDbField(fieldType);
            int length = 0;
            // A String type without a number in parentheses makes the conversion throw. The
            // exception is swallowed and the length stays 0.
            try
            {
                if (dbt == System.Data.DbType.String) // chars with limited length
                    length = System.Convert.ToInt32(fieldType.Between("(", ")"));
            }
            catch
            {
            }
            items.Add(new SqlField(fieldName, dbt, length, true));
        }
        return items;
    }

    private static NamedItemCollection<SqlField> InternalGetFieldListPc(IDataTransaction trans, RecordLogtable table)
    {
        TablesSettings ts = new TablesSettings();
        RecordList<RecordFields> fieldList = new RecordList<RecordFields>();
        TableDescription tbo = ts.GetTableDescription("FIELD_DEFINITIONS");
        tbo.GetParameterByName("@Tablename").Value = table.FirebirdTableName;
        trans.Fill(tbo, fieldList);

        // create fields list at target database by conversion out of Firebird
        NamedItemCollection<SqlField> items = new NamedItemCollection<SqlField>();
        foreach (RecordFields rec in fieldList)
        {
            string fieldName = rec.Fields[1].Value.ToString().Trim();
            // do not overwrite .DB - insert or update by transfer! => attribute LASTCHANGEID should not be syncronized!
            if (fieldName == "LASTCHANGEID") continue;
            // Column 5 holds the type name and column 3 the length. BLOB fields map to Binary and
            // get length 0 instead of the stored value.
            System.Data.DbType dbt = FieldTypeToDbField(rec.Fields[5].Value.ToString().Trim());
            int length = dbt == System.Data.DbType.Binary ? 0 : System.Convert.ToInt32(rec.Fields[3].Value);
            items.Add(new SqlField(fieldName, dbt, length, true));
        }
        return items;
    }

    /// <summary>
    /// Converts a Firebird or SQLite field type to its DbType
    /// </summary>
    private static System.Data.DbType FieldTypeToDbField(string tableFieldsField)
    {
        // The match is exact and case-sensitive. Several Firebird numeric types collapse to
        // Double, DATE and DATETIME both become Date, TIMESTAMP becomes DateTime, and QUAD becomes
        // Int32.
        switch (tableFieldsField)
        {
            case "INTEGER":
                return System.Data.DbType.Int32;
            case "SMALLINT":
                return System.Data.DbType.Int16;
            case "CHAR":
                return System.Data.DbType.String;
            case "VARCHAR":
                return System.Data.DbType.String;
            case "DATE":
                return System.Data.DbType.Date;
            case "DATETIME":
                return System.Data.DbType.Date;
            case "TIME":
                return System.Data.DbType.Time;
            case "TIMESTAMP":
                return System.Data.DbType.DateTime;
            case "DOUBLE":
                return System.Data.DbType.Double;
            case "FLOAT":
                return System.Data.DbType.Double;
            case "NUMERIC":
                return System.Data.DbType.Double;
            case "DECIMAL":
                return System.Data.DbType.Double;
            case "BLOB":
                return System.Data.DbType.Binary;
            case "CSTRING":
                return System.Data.DbType.String;
            case "D_FLOAT":
                return System.Data.DbType.Double;
            case "QUAD":
                return System.Data.DbType.Int32;
        }
        // Any text not listed above becomes String, including types that carry a length suffix.
        return System.Data.DbType.String;
    }
}
