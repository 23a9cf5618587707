using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection;

public class SqlField : INamedItem
{
    /// <summary>
    /// Name, type and IsDbField are fixed at construction; only Size can change later.
    /// </summary>
    public SqlField(string name, DbType type, int size, bool isDbField = false)
    {
        Name = name;
        DataTyp = type;
        Size = size;
        IsDbField = isDbField;
    }

    public string Name { get; }
    public DbType DataTyp { get; }
    public int Size { get; set; }
    /// <summary>
    /// if true it is a field on the database side, otherwise a lokal field in binary format
    /// </summary>
    public bool IsDbField { get; }
}
