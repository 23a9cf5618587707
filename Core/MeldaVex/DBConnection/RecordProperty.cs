/*
 * Describes one database column by its SQL name, SQL type text, size, domain and flags. From these
 * it derives the text that EntityGenerator writes into generated code: the C# type name, a
 * default-value literal, the DbType and its parameter text, and the reader expression used in
 * LoadProperty. Every mapping keys off SqlDataTypeName, and char columns with a W$BOOL_F or
 * W$BOOL_T domain are treated as bool. EntityTypeName is computed once in the constructor but can
 * be overwritten later, and the reader expression follows the overwritten name.
 */
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection;

public class RecordProperty
{
   #region Construction

   /// <summary>
   /// Set only through the DefaultValue setter; while it is null, the getter falls back to a
   /// default derived from the SQL type.
   /// </summary>
   private object fDefaultValue;

   public RecordProperty(string sqlFieldName, string sqlDataType, int size, string domainName = "",
                         bool isPrimary = false, bool isNullable = false, bool isReadonly = false, string defaultValue = null)
   {
      SqlFieldName = sqlFieldName;
      // PublicName is derived from this on every read, so changing PrivateName also changes
      // PublicName.
      PrivateName = sqlFieldName.ToLower();
      SqlDataTypeName = sqlDataType;
      Size = size;
      DomainName = domainName;
      IsNullable = isNullable;
      IsReadonly = isReadonly;
      IsPrimaryKey = isPrimary;
      // e.g. integer gives int?, varchar gives string, and char with domain W$BOOL_T gives bool.
      EntityTypeName = FbToDataType() + (CanBeNull() ? "?" : "");
   }

   #endregion

   #region Properties

   public string SqlDataTypeName { get; }
   public string SqlFieldName { get; set; }
   public int Size { get; set; }
   public string DomainName { get; set; }
   public bool IsPrimaryKey { get; set; }
   public bool IsNullable { get; set; }
   public bool IsReadonly { get; set; }
   public string EntityTypeName { get; set; }
   public string PublicName => PrivateName.Capitalize();
   public string PrivateName { get; set; }

   public object DefaultValue
   {
      get
      {
         // The results are pasted into generated code as text: numbers, or words such as null and
         // false; e.g. a numeric column with no explicit default gives 0d, written out as 0.
         if (fDefaultValue != null)
            return fDefaultValue;
         switch (SqlDataTypeName)
         {
            case "integer":
               return 0;
            case "byte":
               return 0;
            case "varchar":
               return "null";
            case "smallint":
               return 0;
            case "blob sub_type 1":
               return "";
            case "numeric":
               return 0d;
            case "decimal":
               return 0d;
            case "double precision":
               return 0d;
            case "timestamp":
               return "null";
            case "blob":
               return "";
            case "char":
               return DomainName switch
               {
                  "W$BOOL_F" or "W$BOOL_T" => "false",
                  _ => "null"
               };
            default:
               return "null";
         }
      }
      set => fDefaultValue = value;
   }

   public string AccessMethod { get { return FbToAccessMethod(); } }
   /// <summary>
   /// e.g. a varchar of size 40 gives DbType.String, 40, and integer gives DbType.Int32.
   /// </summary>
   public string DbTypeName => FbToDbTypeName(FbToDbType(), Size);
   public DbType DbType => FbToDbType();

   #endregion

   /// <summary>
   /// Die Datenbanktypen, die nullable sind, geben als EntityTypeName XXX? zurück, 
   /// ansonsten wird XXX zurückgegeben. 
   /// </summary>
   private bool CanBeNull()
   {
      // Strings, blobs and char, including chars mapped to bool, get no ? suffix; every other
      // type, unknown ones included, does.
      switch (SqlDataTypeName)
      {
         case "varchar": return false;
         case "blob sub_type 1": return false;
         case "blob": return false;
         case "char": return false;
         default:
            return true;
      }
   }

   private DbType FbToDbType()
   {
      switch (SqlDataTypeName)
      {
         case "integer":
            return DbType.Int32;
         case "varchar":
            return DbType.String;
         case "smallint":
            return DbType.Int16;
         case "blob sub_type 1":
            return DbType.String;
         case "numeric":
            return DbType.Single;
         case "decimal":
            return DbType.Double;
         case "double precision":
            return DbType.Double;
         case "timestamp":
            return DbType.DateTime;
         case "blob":
            return DbType.Binary;
         case "char":
            return DbType.String;
         default:
            return DbType.Object;
      }
   }

   private static string FbToDbTypeName(DbType type, int size)
   {
      // Only strings shorter than 5000 carry their size; longer strings and all other types give
      // just the enum name, e.g. DbType.String or DbType.Binary.
      if (type == DbType.String && size < 5000) 
         return "DbType.String, " + size;
      return "DbType."+type;
   }

   private string FbToAccessMethod()
   {
      // The nullable or non-nullable set is picked by the SQL type, while the case within it is
      // picked by EntityTypeName without ?, so a type name set by config chooses the reader call;
      // unknown names fall back to GetValue(index);.
      if (CanBeNull())
      {
         switch (EntityTypeName.Replace("?", ""))
         {
            case "int":
               return "reader.ReadIntValue(index);";
            case "byte":
               return "reader.IsDBNull(index) ? (byte?) null : reader.GetByte(index);";
            case "string":
               return "reader.ReadStringValue(index);";
            case "short":
               return "reader.ReadShortValue(index);";
            case "float":
               return "reader.ReadFloatValue(index);";
            case "double":
               return "reader.ReadDoubleValue(index);";
            case "DateTime":
               return "reader.TryGetDateTime(index);";
            case "byte[]":
               return "reader.ReadBlobValue(index);";
            case "bool":
               return "reader.ReadBoolValue(index);";
            default:
               return "GetValue(index);";
         }
      }

      switch (EntityTypeName.Replace("?", ""))
      {
         case "int":
            return "reader.GetInt32(index);";
         case "byte":
            return "reader.GetByte(index);";
         case "string":
            return "reader.ReadStringValue(index);";
         case "short":
            return "reader.GetInt16(index);";
         case "float":
            return "reader.GetFloat(index);";
         case "double":
            return "reader.GetDouble(index);";
         case "DateTime":
            return "reader.GetDateTime(index);";
         case "byte[]":
            return "reader.ReadBlobValue(index);";
         case "bool":
            return "reader.ReadBoolValue(index);";
         default:
            return "GetValue(index);";
      }
   }

   public string FbToDataType()
   {
      switch (SqlDataTypeName)
      {
         case "integer":
            return "int";
         case "varchar":
            return "string";
         case "smallint":
            return "short";
         case "blob sub_type 1":
            return "string";
         case "numeric":
            return "float";
         case "double precision":
            return "double";
         case "decimal":
            return "double";
         case "timestamp":
            return "DateTime";
         case "blob":
            return "byte[]";
         case "char":
         {
            switch (DomainName)
            {
               case "W$BOOL_F":
               case "W$BOOL_T":
                  return "bool";
               default:
                  return "string";
            }
         }
         // Unknown SQL type names pass through unchanged as the C# type name.
         default:
            return SqlDataTypeName;
      }
   }
}
