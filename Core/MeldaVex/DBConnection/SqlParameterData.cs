/*
 * Carries a value for a SqlField's name, type and size and converts it between objects and two
 * text forms: SQL literal text from ToSqlString and a tagged text form from ToXmlValueString,
 * whose [NULL] and [BLOB] markers GetValueFromXmlString recognizes. Most constructors and
 * SetValueFromXmlString pass incoming values through GetValueFromXmlString so text is parsed into
 * DataTyp; the (name, value) constructor and the fromString false overload store the value as
 * given. Each conversion catches every exception and falls back to the raw value or its ToString.
 */
using LorleVel;
using System;

namespace MeldaVex.DBConnection;

public class SqlParameterData : SqlField
{
  /// <summary>
  /// Keeps value as given and types the field as String with size 0.
  /// </summary>
  public SqlParameterData(string name, object value) : base(name, System.Data.DbType.String, 0, false)
  {
    Value = value;
  }

  /// <summary>
  /// The base constructor has already set DataTyp, which GetValueFromXmlString uses to choose the
  /// conversion.
  /// </summary>
  public SqlParameterData(string name, System.Data.DbType type, object value) : base(name, type, 0, false)
  {
    Value = GetValueFromXmlString(value);
  }

  public SqlParameterData(string name, System.Data.DbType type) : base(name, type, 0, false)
  {
    Value = null;
  }

  public SqlParameterData(string name, System.Data.DbType type, int size) : base(name, type, size, false)
  {
    Value = null;
  }

  public SqlParameterData(string name, System.Data.DbType type, int size, object value) : base(name, type, size, false)
  {
    Value = GetValueFromXmlString(value);
  }

  public SqlParameterData(SqlField field, object value) : base(field.Name, field.DataTyp, field.Size, field.IsDbField)
  {
    Value =  GetValueFromXmlString(value);
  }
  
  public SqlParameterData(SqlField field, object value,bool fromString) : base(field.Name, field.DataTyp, field.Size, field.IsDbField)
  {
    Value =  fromString?GetValueFromXmlString(value):value;
  }

  public object Value { get; set; }

  public string ToSqlString()
  {
    try
    {
      // A null or DBNull value is written as the text "NULL"; Value itself is left as it is.
      if (Value == null || Value == DBNull.Value)
        return "NULL";

      // Booleans become J or N whatever DataTyp is, since this check comes first.
      switch (Value)
      {
        case bool b:
          return b ? "J" : "N";
      }

      if (DataTyp == System.Data.DbType.DateTime)
        return ((DateTime)Value).ToString("dd.MM.yyyy HH:mm:ss");
      if (DataTyp == System.Data.DbType.Int32)
        return Value.ToString();
      if (DataTyp == System.Data.DbType.Int16)
        return Value.ToString();
      // as double? yields null for a value of another boxed type, such as an int, so ToStringF
      // then receives null.
      if (DataTyp == System.Data.DbType.Double)
        return (Value as double?).ToStringF();
      if (DataTyp == System.Data.DbType.Single)
        return (Value as float?).ToStringF();

      if (Value is DateTime time)
        return time.ToString("dd.MM.yyyy HH:mm:ss");
      if (Value is float)
        return ((float?)Value).ToStringF();
      if (Value is double)
        return ((double?)Value).ToStringF();

      // Single quotes in strings are doubled, e.g. it's becomes it''s; no enclosing quotes are
      // added.
      return Value is string ? Value.ToString().Replace("'", "''") : Value.ToString();
    }
    catch
    {
      return Value?.ToString();
    }
  }

  public string ToXmlValueString()
  {
    try
    {
      // A null value is written as the "[NULL]" marker that GetValueFromXmlString reads back as
      // null; Value itself is left as it is.
      if (Value == null || Value == DBNull.Value)
        return "[NULL]";

      switch (Value)
      {
        case bool b:
          return b ? "J" : "N";
      }

      switch (DataTyp)
      {
        case System.Data.DbType.DateTime:
          return ((DateTime)Value).ToString("dd.MM.yyyy HH:mm:ss");
        case System.Data.DbType.Int32:
          return Value.ToString();
        case System.Data.DbType.Int16:
          return Value.ToString();
        case System.Data.DbType.Double:
          return (Value as double?).ToStringF();
        case System.Data.DbType.Single:
          return (Value as float?).ToStringF();
        case System.Data.DbType.Binary:
          // Binary values are written as a [BLOB] tag plus Base64, the form GetValueFromXmlString
          // decodes.
          return "[BLOB]" + Convert.ToBase64String((byte[])Value);
      }

      // Byte arrays get the same tag even when DataTyp is not Binary.
      if (Value.GetType() == typeof(byte[]))
        return "[BLOB]" + Convert.ToBase64String((byte[])Value);
      if (Value is DateTime time)
        return time.ToString("dd.MM.yyyy HH:mm:ss");
      switch (Value)
      {
        case float:
          return ((float?)Value).ToStringF();
        case double:
          return ((double?)Value).ToStringF();
        default:
          return Value.ToString();
      }
    }
    catch
    {
      return Value?.ToString();
    }
  }

  public void SetValueFromXmlString(string value)
  {
    Value = GetValueFromXmlString(value);
  }

  private object GetValueFromXmlString(object value)
  {
    try
    {
      if (value == null)
        return null;
      // Matches only a string equal to the marker; blank text is then also read as null.
      if (value.Equals("[NULL]"))
        return null;
      if (string.IsNullOrEmpty(value.ToString()))
        return null;

      switch (DataTyp)
      {
        case System.Data.DbType.DateTime:
          // DateTime.Parse uses the current culture's date rules.
          return DateTime.Parse(value.ToString());
        case System.Data.DbType.Int32:
          // Convert throws on non-numeric or out-of-range text, e.g. 70000 for Int16, and the
          // catch then keeps the input unchanged.
          return Convert.ToInt32(value);
        case System.Data.DbType.Int16:
          return Convert.ToInt16(value);
        case System.Data.DbType.Double:
          return value.ToString().ToDouble();
        case System.Data.DbType.Single:
          return value.ToString().ToFloat();
        case System.Data.DbType.Binary:
          if (value is string)
          {
            string _value = value as string;
            // Remove(0, 6) strips the six-character [BLOB] tag before Base64 decoding; untagged
            // text stays a string.
            if (_value.StartsWith("[BLOB]"))
              return Convert.FromBase64String(_value.Remove(0, 6));
            else
              return _value;
          }
          else
          {
            return value;
          }
        case System.Data.DbType.String:
          if (value is string)
          {
            string _value = value as string;
            if (_value.StartsWith("[BLOB]"))
              return MhFunctions.ByteArrayToString(Convert.FromBase64String(_value.Remove(0, 6)));
            else
              return _value;
          }
          else
          {
            return value;
          }
        case System.Data.DbType.Boolean:
          return value;
      }

      return DataTyp == System.Data.DbType.String && (Size > 0) ? value.ToString().Cut(Size) : value;
    }
    catch
    {
      // A failed parse keeps the original input instead of throwing.
      return value;
    }
  }
}
