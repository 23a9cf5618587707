/*
 * Writes pumped rows to a PostgreSQL destination. When the table has a COMPANYID column, one extra
 * parameter for it is added with no value of its own. The converter fills it on every row;
 * DataConverterCloud uses the company id. Rows are upserted with ON CONFLICT on the PostgreHelper
 * keys, and every non-key column is overwritten from EXCLUDED.
 */
using System.Data;
using System.Text;
using WNDataPump.Helper;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace WNDataPump;

public class PumpTablePostgreSql : PumpTableBase
{
    public PumpTablePostgreSql(IDataReader dataReader) : base(dataReader)
    {
    }

    public PumpTablePostgreSql(RecordActivity change) : base(change)
    {
    }

    protected override IDataParameter GetNewParameter(TableField tableField)
    {
        return DbConnectionModulPostgreSql.GetParameter("@" + tableField.Name, PgConnection.TypeToDbType(tableField.Typename), tableField.Size);
    }

    protected override void AddAdditionalParameters(IDbCommand cmdInsert, SchemeTable schemeTable, List<string> fieldNames, DataConverter.IDataConverter dataConverter)
    {
        // The added parameter gets no value and no SourceColumn. Its value comes only from the
        // converter, also when the same command is reused for later rows.
        var field = schemeTable.Fields.FirstOrDefault(f => f.Name.Equals("COMPANYID", StringComparison.CurrentCultureIgnoreCase));
        void AddFieldParam(TableField tableField)
        {
            fieldNames.Add("COMPANYID");
            var param = GetNewParameter(tableField);
            cmdInsert.Parameters.Add(param);
            dataConverter?.ConvertParameter(param);
        }

        if (field != null)
        {
            AddFieldParam(field);
        }

    }

    protected override string GetInsertSql(List<string> fieldNames)
    {
        // Example: KUNDE with fields NUMMER, NAME and COMPANYID conflicts on COMPANYID and NUMMER,
        // then appends "DO UPDATE SET NAME = EXCLUDED.NAME". Membership in pKeys is checked
        // case-sensitively.
        var result = new StringBuilder(base.GetInsertSql(fieldNames) + "\n ON CONFLICT \n(" + GetPrimaryKey(Table.ToUpper()) + ")\n");
        bool firstName = true;
        var pKeys = PostgreHelper.GetPrimaryKeys(Table.ToUpperInvariant());
        foreach (var fieldName  in fieldNames)
        {
            if (!pKeys.Contains(fieldName))
            {
                if (firstName)
                    result.AppendLine(" DO UPDATE SET ");
                else
                    result.AppendLine(", ");
                result.Append(fieldName + " = EXCLUDED." + fieldName);
                firstName = false;
            }
        }

        // When every written column is a key column there is nothing to update, so conflicts are
        // ignored.
        if (firstName)
            result.Append(" DO NOTHING ");
        return result.ToString();
    }

    private string GetPrimaryKey(string tableName)
    {
        return PostgreHelper.GetPrimaryKeys(tableName).ListToString();
    }
}
