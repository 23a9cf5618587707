namespace MeldaVex.CustomAttributes;

/// <summary>Names the table an entity class stands for, e.g. [Entity("tbl_VwParteiobjektjahr", 1, false)].</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class EntityAttribute(string tableName, int version, bool readOnly) : Attribute
{
   public string TableName { get; } = tableName;
   public int Version { get; } = version;
   public bool ReadOnly { get; } = readOnly;
}
