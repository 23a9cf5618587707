/*
 * Writes pumped rows to a SQLite destination. Parameters carry only the @-prefixed field name with
 * no type, and rows are written with the base class's plain INSERT.
 */
using System.Data;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace WNDataPump;

public class PumpTableSqLite : PumpTableBase
{
    public PumpTableSqLite(IDataReader dataReader) : base(dataReader)
    {
    }

    public PumpTableSqLite(RecordActivity change) : base(change)
    {
    }

    protected override IDataParameter GetNewParameter(TableField tableField)
    {
        return new SQLiteParameter(){ParameterName = "@" + tableField.Name};
    }
}
