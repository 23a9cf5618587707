/*
 * Generates SQL text for one table from its list of RecordProperty entries. Columns appear as the
 * uppercased SqlFieldName and values as @ followed by PublicName, the same names CreateParameters
 * and CreateParameter give their parameter objects, so statements and parameters bind by name. The
 * public GetSql methods cover every writable field, while GetChangeSql picks insert, update,
 * delete or update-or-insert text from a record's UpdateState and lists only the record's changed
 * properties. Primary key properties supply the WHERE condition and the MATCHING list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System;
using LorleVel;

namespace MeldaVex.DBConnection;

/// <summary>
///   Dataset zum Abspeichern der Feldinformationen
/// </summary>
public class DsTable : ISqlGenerator
{
  private enum InsertType {
    ParameterName,
    Parameter,
    Update
  }
  
  public DsTable(string tabName)
  {
    Name = tabName;
  }

  public List<RecordProperty> Properties { get; } = [];

  public string Name { get; }

  /// <summary>
  /// Re-evaluated on every enumeration, so it follows later changes to Properties.
  /// </summary>
  public IEnumerable<RecordProperty> PrimaryKeys => Properties.Where(p => p.IsPrimaryKey);

  /// <summary>
  /// PublicName is compared exactly and case-sensitively, so only a property named Id counts.
  /// </summary>
  public bool HasId => Properties.FirstOrDefault(p => p.PublicName.Equals("Id")) != null;

  public short TableId { get; set; } = 0;

  /// <summary>
  ///   Liest die Tabellendaten
  /// </summary>
  public string GetSqlSelect()
  {
    StringBuilder sql = new StringBuilder();
    sql.Append("SELECT ");
    sql.AppendLine(" * ");
    // The seven tabs only indent the FROM line of the returned text.
    for (var i = 0; i < 7; i++) sql.Append("\t");
    sql.Append("FROM " + Name.ToUpper());
    return sql.ToString();
  }

  /// <summary>
  ///   SQL Texte für die Datenveränderung erstellen
  /// </summary>
  public IEnumerable<SqlExecute> GetChangeSql(IRecBase record)
  {
    // Update, Insert and UpdateOrInsert build one statement from the changed property names and
    // return an empty list when none of them maps to a writable property; Delete always returns
    // one statement keyed on the primary keys.
    if (record.UpdateState == UpdateStates.Update)
    {
      var changes = new List<SqlExecute>();
      if (record.ChangedRecords.Any())
      {
        var sql = GetUpdateSql(record.ChangedRecords.ToNameList());
        if (!string.IsNullOrEmpty(sql)) changes.Add(new SqlExecute(sql, record.UpdateState));
      }

      return changes;
    }

    if (record.UpdateState == UpdateStates.Insert)
    {
      var changes = new List<SqlExecute>();
      if (record.ChangedRecords.Any())
      {
        var sql = GetInsertSql(record.ChangedRecords.ToNameList());
        if (!string.IsNullOrEmpty(sql)) changes.Add(new SqlExecute(sql, record.UpdateState));
      }

      return changes;
    }

    if (record.UpdateState == UpdateStates.Delete)
      return new List<SqlExecute> { new SqlExecute(GetSqlDelete(), record.UpdateState) };

    if (record.UpdateState == UpdateStates.UpdateOrInsert)
    {
      var changes = new List<SqlExecute>();
      if (record.ChangedRecords.Any())
      {
        var sql = GetUpdateOrInsertSql(record.ChangedRecords.ToNameList());
        if (!string.IsNullOrEmpty(sql)) changes.Add(new SqlExecute(sql, record.UpdateState));
      }

      return changes;
    }

    // Any other state, such as Invalid, returns null rather than a list.
    return null;
  }

  /// <summary>
  ///   Erstellt die nötigen Parameter für eine Veränderung der Inhalte
  ///   der Datenbank
  /// </summary>
  public IList<SqlParameterData> CreateParameters()
  {
    List<SqlParameterData> list = [];
    // Creates one parameter per property, read-only and key fields included, each carrying the
    // property's size.
    foreach (RecordProperty item in Properties) list.Add(new SqlParameterData($"@{item.PublicName}", item.DbType, item.Size));

    return list;
  }

  /// <summary>
  ///   Erstellt den entsprechenden Parameter shcon vorab
  /// </summary>
  public SqlParameterData CreateParameter(string name)
  {
    // Accepts the name with or without the leading @; when no property matches, the result is
    // null.
    var fieldname = name?.Replace("@", "");
    var rp = Properties.FirstOrDefault(p => p.PublicName.Equals(fieldname));
    if (rp != null)
    {
      // Only string parameters get the property's size.
      if (rp.DbType == DbType.String)
        return new SqlParameterData($"@{rp.PublicName}", rp.DbType, rp.Size);

      return new SqlParameterData($"@{rp.PublicName}", rp.DbType);
    }

    return null;
  }

  /// <summary>
  ///   Liefert den Dataset-Name
  /// </summary>
  public string GetRecordName()
  {
    // A VW_ prefix is replaced by Vw before the rest is capitalized.
    if (Name.StartsWith("VW_")) return "Vw" + Name.Substring(3).Capitalize();

    return Name.Capitalize();
  }

  /// <summary>
  ///   Gibt Insert zurück
  /// </summary>
  public string GetSqlInsert()
  {
    StringBuilder sql = new StringBuilder();
    sql.AppendLine("INSERT INTO " + Name.ToUpper() + " (");
    for (var i = 0; i < 7; i++) sql.Append("\t");
    // Both lists skip read-only properties and follow the order of Properties, so each column
    // lines up with its parameter.
    sql.AppendLine(GetFieldList(InsertType.ParameterName, true) + ")");
    for (var i = 0; i < 7; i++) sql.Append("\t");
    sql.AppendLine("VALUES (");
    for (var i = 0; i < 7; i++) sql.Append("\t");
    sql.Append(GetFieldList(InsertType.Parameter, true) + ")");
    return sql.ToString();
  }

  /// <summary>
  ///   Gibt Update zurück
  /// </summary>
  public string GetSqlUpdate()
  {
    StringBuilder sql = new StringBuilder();
    sql.AppendLine("UPDATE " + Name.ToUpper() + " SET");
    for (var i = 0; i < 7; i++) sql.Append("\t");
    // SET lists every writable field, key fields too unless they are read-only.
    sql.AppendLine(GetFieldList(InsertType.Update, true));
    for (var i = 0; i < 7; i++) sql.Append("\t");
    sql.Append(GetSqlCondition());
    return sql.ToString();
  }

  /// <summary>
  ///   Gibt Delete zurück
  /// </summary>
  public string GetSqlDelete()
  {
    StringBuilder sql = new StringBuilder();
    sql.Append("DELETE FROM " + Name.ToUpper() + " ");
    sql.Append(GetSqlCondition());
    return sql.ToString();
  }

  /// <summary>
  ///   Removes a field
  /// </summary>
  public void RemoveField(string fieldName)
  {
    // Matches on SqlFieldName exactly; only the first match is removed and an unknown name is
    // ignored.
    RecordProperty rp = Properties.FirstOrDefault(p => p.SqlFieldName.Equals(fieldName));
    if (rp != null) Properties.Remove(rp);
  }

  #region Private Methods

  private string GetSqlCondition()
  {
    StringBuilder sql = new StringBuilder();
    sql.Append("WHERE ");
    var first = true;
    foreach (RecordProperty keyField in PrimaryKeys)
    {
      if (!first) sql.Append(" AND ");
      first = false;
      // Keys are joined with AND, e.g. keys whose SqlFieldName and PublicName are Id and Pos give
      // WHERE ID=@Id AND POS=@Pos.
      sql.Append(keyField.SqlFieldName.ToUpper() + "=@" + keyField.PublicName);
    }

    return sql.ToString();
  }

  private string GetFieldList(InsertType insertType, bool onlyeditable)
  {
    StringBuilder sql = new StringBuilder();
    var first = true;
    // With onlyeditable false every property is listed.
    foreach (RecordProperty field in Properties.Where(p => !onlyeditable || !p.IsReadonly))
    {
      if (!first) sql.Append(", ");
      first = false;
      switch (insertType)
      {
        case InsertType.ParameterName:
          sql.Append(field.SqlFieldName.ToUpper());
          break;
        case InsertType.Parameter:
          sql.Append($"@{field.PublicName}");
          break;
        default:
          sql.Append(field.SqlFieldName.ToUpper() + "=@" + field.PublicName);
          break;
      }
    }

    return sql.ToString();
  }

  private string GetChangedFieldList(IEnumerable<string> changedProperties, InsertType insertType)
  {
    StringBuilder sql = new StringBuilder();
    var first = true;
    foreach (var propName in changedProperties)
    {
      // Each changed name is looked up by PublicName among writable properties; unmatched or
      // read-only names are skipped, and the output follows the order of changedProperties.
      var field = Properties.FirstOrDefault(p => !p.IsReadonly && p.PublicName.Equals(propName));
      if (field != null)
      {
        if (!first) sql.Append(", ");
        first = false;
        switch (insertType)
        {
          case InsertType.ParameterName:
            sql.Append(field.SqlFieldName.ToUpper());
            break;
          case InsertType.Parameter:
            sql.Append($"@{field.PublicName}");
            break;
          default:
            sql.Append(field.SqlFieldName.ToUpper() + "=@" + field.PublicName);
            break;
        }
      }
    }

    return sql.ToString();
  }

  private string GetUpdateSql(IEnumerable<string> changedProperties)
  {
    StringBuilder sql = new StringBuilder();
    var fieldlist = GetChangedFieldList(changedProperties, InsertType.Update);
    // Null when no changed name is writable, which GetChangeSql turns into an empty list.
    if (string.IsNullOrEmpty(fieldlist)) return null;

    sql.AppendLine("UPDATE " + Name.ToUpper() + " SET");
    sql.AppendLine(fieldlist);
    sql.Append(GetSqlCondition());
    return sql.ToString();
  }

  private string GetInsertSql(IEnumerable<string> changedProperties)
  {
    StringBuilder sql = new StringBuilder();
    sql.AppendLine("INSERT INTO " + Name.ToUpper() + " (");
    // Materialized once because the names are walked twice, for columns and for parameters, and
    // both passes must yield the same sequence.
    var props = changedProperties.ToList();
    var fieldlist = GetChangedFieldList(props, InsertType.ParameterName);
    if (string.IsNullOrEmpty(fieldlist)) return null;

    sql.AppendLine(fieldlist + ")");
    sql.AppendLine("VALUES (");
    sql.Append(GetChangedFieldList(props, InsertType.Parameter) + ");");
    return sql.ToString();
  }

  private string GetUpdateOrInsertSql(IEnumerable<string> changedProperties)
  {
    StringBuilder sql = new StringBuilder();
    // The MATCHING list names the key columns the database uses to decide between updating an
    // existing row and inserting a new one.
    sql.AppendLine("UPDATE OR INSERT INTO " + Name.ToUpper() + " (");
    var props = changedProperties.ToList();
    var fieldlist = GetChangedFieldList(props, InsertType.ParameterName);
    if (string.IsNullOrEmpty(fieldlist)) return null;

    sql.AppendLine(fieldlist + ")");
    sql.AppendLine("VALUES (");
    sql.AppendLine(GetChangedFieldList(props, InsertType.Parameter) + ") ");
    sql.Append("MATCHING (");
    var count = 0;
    foreach (RecordProperty rp in Properties.Where(p => p.IsPrimaryKey))
    {
      // count++ > 0 puts a comma before every key after the first.
      if (count++ > 0) sql.Append(", ");
      sql.Append(rp.SqlFieldName.ToUpper());
    }

    sql.AppendLine(")");
    return sql.ToString();
  }

  #endregion Private Methods
}
