/*
 * Holds one table row as named parameter values and converts it to and from an XML fragment made
 * of property elements with Name and Value inside a table-named element. A row comes either from
 * parsing such text, with optional substitutions, or from a record through ToXmlFromRecord, and
 * ToXmlString renders Valuelist back. XmlOk reports whether parsing succeeded.
 */
using System.Text;
using System.Xml;

using LorleVel;
using MeldaVex.DBConnection;
using BraneRa;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class XmlDataRecord
{
  public XmlDataRecord(short? jahr)
  {
    Valuelist = new NamedItemCollection<SqlParameterData>();
    Jahr = jahr;
  }

  /// <summary>
  /// TableName is not preset here, so the parsed root element name becomes the table name.
  /// </summary>
  public XmlDataRecord(DbTableInfo tableInfo, short? jahr, string? xmldata)
  {
    Valuelist = new NamedItemCollection<SqlParameterData>();
    Jahr = jahr;
    ParseData(tableInfo, xmldata, null);
  }

  /// <summary>
  /// When tableInfo is given, its name wins over the parsed root element. Without it, TableId is 0
  /// and the root name is used.
  /// </summary>
  public XmlDataRecord(DbTableInfo? tableInfo, short? jahr, string? xmldata, IList<SqlParameterData>? substitutions)
  {
    Valuelist = new NamedItemCollection<SqlParameterData>();
    Jahr = jahr;
    TableName = tableInfo?.TableName;
    TableId = tableInfo?.TableId ?? 0;
    ParseData(tableInfo, xmldata, substitutions);
  }

  public short? Jahr { get; private set; }

  public string? TableName { get; set; }

  public int TableId { get; set; }

  public int State { get; set; }

  public NamedItemCollection<SqlParameterData> Valuelist { get; }

  public bool XmlOk => xmlOk;

  public bool Contains(string fieldName)
  {
    return Valuelist.Contains(fieldName);
  }

  public object? GetValue(string fieldName)
  {
    return Valuelist.GetItemByName(fieldName)?.Value;
  }

  public void SetValue(string fieldName, object? value)
  {
    Valuelist.Add(new SqlParameterData(fieldName, value));
  }

  public void SetValue(SqlParameterData data)
  {
    Valuelist.Add(data);
  }

  /// <summary>
  /// Returns the @-prefixed parameter name for SQL text, or the literal NULL when the field is
  /// absent.
  /// </summary>
  public string GetCommandParamName(string fieldName)
  {
    var value = Valuelist.GetItemByName(fieldName);
    if (value == null) return "NULL";
    return "@" + value.Name;
  }

  /// <summary>
  /// A missing field or a null value gives an unquoted NULL; any other value gives its text in
  /// single quotes.
  /// </summary>
  public string GetValueString(string fieldName)
  {
    var value = GetValue(fieldName);
    if (value == null)
    {
      return "NULL";
    }

    return "'" + value.ToString() + "'";
  }

  public string ToXmlString()
  {
    var str = new StringBuilder();
    foreach (var data in Valuelist)
    {
      str.AppendLine(
        $"<property Name=\"{data.Name}\" Value=\"{data.ToXmlValueString()?.EscapeXmlString()}\" />");
    }

    return "<" + TableName + ">\n" + str + "</" + TableName + ">";
  }

  public string ToXmlFromRecord(IRecBase record, TableDescription? table)
  {
    var tableDescription = table ?? record.Table;
    if (tableDescription != null)
    {
      TableId = tableDescription.TableId;
      TableName = tableDescription.Tablename;
    }

    // Partially updated records export only their changed fields with current values, even without
    // a table description.
    if (record.UpdateState == UpdateStates.Partially)
    {
      foreach (var data in record.ChangedRecords)
      {
        Valuelist.Add(new SqlParameterData(data.Name, data.DataTyp, record.GetValue(data.Name)));
      }

      return ToXmlString();
    }

    if (tableDescription == null)
    {
      return "";
    }

    if (record.UpdateState == UpdateStates.New || record.UpdateState == UpdateStates.NewPartially)
    {
      var dataList = new NamedItemCollection<SqlParameterData>();
      foreach (var data in tableDescription.Parameters!)
      {
        // Parameter names lose their first character here, while changed records are added as they
        // are, before values are read from the record by name.
        dataList.Add(new SqlParameterData(data.Name.Remove(0, 1), data.DataTyp, data.Size, data.Value));
      }

      dataList.AddRange(record.ChangedRecords);
      foreach (var data in dataList)
      {
        var item = record.GetValue(data.Name);
        // For New records null values are left out; NewPartially keeps them, so their nulls are
        // exported too.
        if (record.UpdateState == UpdateStates.New && item == null)
        {
          continue;
        }

        Valuelist.Add(new SqlParameterData(data.Name, data.DataTyp, item));
      }

      return ToXmlString();
    }

    if (record.UpdateState == UpdateStates.Deleted)
    {
      // A deleted row is exported only by its key, as ID.
      object? recId = record.GetKeyId();

      var xml = "<property Name=\"ID\" Value=\"" + recId + "\" />";
      return "<" + tableDescription.Tablename + ">\n" + xml + "</" + tableDescription.Tablename + ">";
    }

    return "";
  }

  private bool xmlOk = false;

  private void ParseData(DbTableInfo? tableInfo, string? xmldata, IList<SqlParameterData>? substitutions)
  {
    void InternalParseXmlData(string data)
    {
      using var strReader = new StringReader(data);
      // WhitespaceHandling.None skips whitespace nodes, and a null XmlResolver stops external DTDs
      // or entities from being fetched.
      var reader = new XmlTextReader(strReader) { WhitespaceHandling = WhitespaceHandling.None, XmlResolver = null };
      using (reader)
      {
        while (reader.Read())
        {
          if (reader.NodeType == XmlNodeType.Element)
          {
            // The first element read, normally the root, names the table unless a name was already
            // set.
            if (string.IsNullOrEmpty(TableName))
            {
              TableName = reader.Name;
            }

            if (reader.Name.Equals("property") && reader.AttributeCount >= 2)
            {
              // Attributes are read by position, so their order matters: the first is the field
              // name, upper-cased, and the second is the value.
              var name = reader.GetAttribute(0)!.ToUpper();
              var substitution = substitutions?.FirstOrDefault(sub => sub.Name == name);
              if (substitution != null)
              {
                // A substitution with the value [REMOVE] drops the field; any other substitution
                // replaces the parsed value.
                if (substitution.Value?.ToString() != "[REMOVE]")
                {
                  Valuelist.Add(substitution);
                }
              }
              else
              {
                var newValue = tableInfo == null
                  ? new SqlParameterData(name, null)
                  : tableInfo.GetSqlField(name, null, false);
                newValue.SetValueFromXmlString(reader.GetAttribute(1));
                Valuelist.Add(newValue);
                // Jahr is taken from JAHR only when no year was passed in.
                if (Jahr == null && newValue.Name.Equals("JAHR") && newValue.Value != null)
                {
                  Jahr = Convert.ToInt16(newValue.Value);
                }
              }
            }
          }
        }
      }
    }

    // Empty input counts as valid and leaves Valuelist empty.
    xmlOk = true;
    if (string.IsNullOrEmpty(xmldata))
    {
      return;
    }

    try
    {
      InternalParseXmlData(xmldata);
    }
    catch (Exception)
    {
      try
      {
        // After a parse error the text is retried once with its values adjusted by XmlValueFixer.
        // A second failure clears all values, sets XmlOk to false and logs the error.
        InternalParseXmlData(XmlValueFixer.FixXmlValues(xmldata));
      }
      catch (Exception e)
      {
        Valuelist.Clear();
        xmlOk = false;
        SingletonProvider<ErrorList>.Instance.Add(e);
      }
    }
  }
}
