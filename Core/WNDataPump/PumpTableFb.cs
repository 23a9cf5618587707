/*
 * Writes pumped rows to a Firebird destination. Parameters are FbParameters typed from the scheme
 * field's type name. Rows are written with UPDATE OR INSERT ... MATCHING on the FbHelper keys, so
 * pumping a row again overwrites the stored one instead of failing.
 */
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using WNDataPump.Helper;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using LorleVel;

namespace WNDataPump;

public class PumpTableFb : PumpTableBase
{
    public PumpTableFb(IDataReader dataReader) : base(dataReader)
    {
    }

    public PumpTableFb(RecordActivity change) : base(change)
    {
    }

    protected override IDataParameter GetNewParameter(TableField tableField)
    {
        return new FbParameter("@" + tableField.Name, EFbConnection.TypeToFbDbType(tableField.Typename));
    }

    protected override string GetInsertSql(List<string> fieldNames)
    {
        var result = new StringBuilder("UPDATE OR INSERT INTO " + Table.ToUpper() + " (" +
                                       fieldNames.ListToString() + ") VALUES (" + fieldNames.ListToString("@") + ")");
        // Example: for TARIF the key list is TARIFNR, giving "MATCHING (TARIFNR)". A comma goes
        // before every key except the first.
        result.AppendLine("\n MATCHING \n(");
        var pKeys = FbHelper.GetPrimaryKeys(Table.ToUpperInvariant());
        bool first = true;
        foreach (string key in pKeys)
        {
            if (!first)
                result.AppendLine(", ");
            result.Append(key);
            first = false;
        }
        result.AppendLine(")\n");
        return result.ToString();
    }
}
