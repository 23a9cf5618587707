using System;
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection;

/// <summary>
/// Column description; the name is stored in upper case so it can be matched without regard to
/// case.
/// </summary>
public class TableField : SqlField {

  public TableField(string tableName, string name, string typename, DbType dbType, int? size, object defaultValue,
    bool readOnly = false) : base(name.ToUpperInvariant(), dbType, size.GetValueOrDefault(), true) {
    TableName = tableName;
    Typename = typename;
    DefaultValue = defaultValue;
    ReadOnly = readOnly;
  }

  /// <summary>
  /// Gets the database table name
  /// </summary>
  public string TableName { get; }

  /// <summary>
  /// Gets the database field type
  /// </summary>
  public string Typename { get; }

  /// <summary>
  /// Gets the default value
  /// </summary>
  public object DefaultValue { get; }

  /// <summary>
  /// Gets the database value
  /// </summary>
  public IDataParameter Parameter { get; set; }

  public bool ReadOnly { get; }
}
