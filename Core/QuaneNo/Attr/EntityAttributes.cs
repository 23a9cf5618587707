namespace QuaneNo.Attr;

/// <summary>Maximum length of a string column, e.g. [StringSize(40)].</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class StringSizeAttribute(int size) : Attribute
{
   public int Size { get; } = size;
}

/// <summary>Maximum length of a key column, e.g. [KeySize(15)] on EObjekt.Nummer.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class KeySizeAttribute(int size) : Attribute
{
   public int Size { get; } = size;
}

/// <summary>Marks a column whose value is checked against the Modus range.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class ModusCheckAttribute : Attribute
{
}

/// <summary>The column's type on SQL Server, e.g. [SqlServer("smalldatetime")].</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class SqlServerAttribute(string dataType) : Attribute
{
   public string DataType { get; } = dataType;
}
