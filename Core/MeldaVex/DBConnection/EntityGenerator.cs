/*
 * Reads the column and primary-key schema from an IDataConnection, builds one DsTable per user
 * table with one RecordProperty per column, and writes C# source for each table. The constructor
 * does all the loading in a fixed order: tables from the Columns schema, then primary keys, then
 * fields per table. LoadFields needs both the table list and the key list to exist before it runs.
 * GenerateEntities first applies a semicolon-separated config file that renames, retypes, sets
 * defaults on or removes properties. It then writes two read-only files per table, an entity file
 * and a TableFactory file. GetSqlGenerator exposes the loaded tables by name.
 */
using System.Data;
using System.Text;
using LorleVel;

namespace MeldaVex.DBConnection;

public class EntityGenerator : IEntityGenerator
{
   /// <summary>
   /// Filled once by the constructor, in the order each TABLE_NAME first appears in the Columns
   /// schema, with at most one entry per exact name; every later step edits these same objects.
   /// </summary>
   private readonly List<DsTable> tables = [];

   public EntityGenerator(IDataConnection conn)
   {
      // The Columns schema is kept and used twice: first to create the tables, then scanned again
      // for each table's fields.
      var columns = conn.GetSchema("Columns");
      LoadTables(columns);
      var primaryKeySchema = conn.GetSchema("PrimaryKeys");
      var primaryKeys = LoadPrimaryKeys(primaryKeySchema);
      // Each table scans every column row, so the cost grows with the number of tables times the
      // number of column rows.
      foreach (var table in tables)
      {
         LoadFields(columns, primaryKeys, table);
      }
   }

   public void GenerateEntities(string filePath, string configFile)
   {
      // Config edits go into the shared RecordProperty objects before any file is written, so both
      // scripts see the renamed, retyped or removed fields.
      ApplyConfigFile(configFile);

      foreach (var table in tables)
      {
         WriteEntityScript(table, filePath);
         WriteTableScript(table, filePath);
      }
   }

   public ISqlGenerator GetSqlGenerator(string tablename)
   {
      // Exact, case-sensitive match on the loaded name; returns null when no table has that name.
      return tables.FirstOrDefault(p => p.Name.Equals(tablename));
   }

   /// <summary>
   /// Collects (table name, column name) pairs as the raw row objects, with no deduplication;
   /// LoadFields later tests each column against these pairs.
   /// </summary>
   private List<TwoObjects> LoadPrimaryKeys(DataTable schema)
   {
      var primaryKeys = new List<TwoObjects>();
      foreach (DataRow row in schema.Rows)
      {
         primaryKeys.Add(new TwoObjects
         {
            First = row["TABLE_NAME"],
            Second = row["COLUMN_NAME"]
         });
      }

      return primaryKeys;
   }

   private void LoadFields(DataTable schema, List<TwoObjects> primaryKeys, DsTable table)
   {
      foreach (DataRow row in schema.Rows)
      {
         // Row values are objects, so this compares through object.Equals; only rows whose
         // TABLE_NAME equals the table's name exactly are taken.
         if (row["TABLE_NAME"].Equals(table.Name))
         {
            var sSize = row["COLUMN_SIZE"].ToString();
            // A DBNull or empty size gives empty text and so a size of 0; any other text must
            // parse as an integer, or int.Parse throws and construction fails.
            var size = string.IsNullOrEmpty(sSize) ? 0 : int.Parse(sSize);
            var fieldName = row["COLUMN_NAME"].ToString();

            // A column is primary if any key pair has both this table name and this column name,
            // so each column of a composite key is marked.
            var isPrimary = primaryKeys.FirstOrDefault(
               p => p.First.Equals(table.Name)
                    && p.Second.Equals(
                       fieldName)) != null;

            // Nullable only when IS_NULLABLE holds a boxed true, and read-only when
            // COMPUTED_SOURCE has text; COLUMN_DEFAULT is passed on as text.
            table.Properties.Add(new RecordProperty(fieldName, row["COLUMN_DATA_TYPE"].ToString(), size,
               row["DOMAIN_NAME"].ToString(), isPrimary, row["IS_NULLABLE"].Equals(true),
               !string.IsNullOrEmpty(row["COMPUTED_SOURCE"].ToString()),
               row["COLUMN_DEFAULT"].ToString()));
         }
      }
   }

   /// <summary>Config file = text table
   /// [tablename];[fieldname];[private field name];[datatype]</summary>
   private void ApplyConfigFile(string configFile)
   {
      // Each line has the form table;field;privateName;entityType with an optional fifth part for
      // the default, e.g. T1;F1;myField;int;5 sets PrivateName to myField, EntityTypeName to int
      // and DefaultValue to 5 on field F1 of table T1.
      foreach (string line in MhFunctions.ReadToList(new FileInfo(configFile)))
      {
         var attr = line.Split(';');
         // Lines with fewer than four parts, unknown tables or unknown fields are skipped without
         // error; table and field names must match exactly.
         if (attr.Length >= 4)
         {
            var table = tables.FirstOrDefault(p => p.Name.Equals(attr[0]));
            var field = table?.Properties.FirstOrDefault(p => p.SqlFieldName.Equals(attr[1]));

            if (field != null)
            {
               // The type name discard removes the field from its table, so it is left out of both
               // generated files.
               if (attr[3].Equals("discard"))
               {
                  table.Properties.Remove(field);
               }

               field.PrivateName = attr[2];
               field.EntityTypeName = attr[3];

               if (attr.Length > 4)
               {
                  // The default is kept as text and later written verbatim into the generated
                  // entity constructor.
                  field.DefaultValue = attr[4];
               }
            }
         }
      }
   }

   private void LoadTables(DataTable schema)
   {
      foreach (DataRow row in schema.Rows)
      {
         var name = row["TABLE_NAME"].ToString();
         // Names beginning with RDB$ are skipped, and a name already in the list is not added
         // again, because the Columns schema has one row per column rather than per table.
         if (!name.StartsWith("RDB$") && tables.FirstOrDefault(p => p.Name.Equals(name)) == null)
         {
            tables.Add(new DsTable(name));
         }
      }
   }

   private void WriteTableScript(DsTable table, string filePath)
   {
      // Builds a partial TableFactory class with five static methods for this table, all named
      // from GetRecordName. Two GetTable overloads are built on GetDsTable. Two Fix overloads
      // exist: one converts the plain GetTable result with a DbInfo, the other writes out the SQL
      // texts and parameters. GetDsTable rebuilds the DsTable in code.
      var sb = new StringBuilder();
      sb.AppendLine("using System.Data;");
      sb.AppendLine("using QuaneNo.Base.TablesEnhanced;");
      sb.AppendLine("using MeldaVex.DBConnection;");
      sb.AppendLine();
      sb.AppendLine("namespace QuaneNo.Base");
      sb.AppendLine("{");
      sb.AppendLine("    public partial class TableFactory");
      sb.AppendLine("    {");
      sb.AppendLine("        public static TableDescription GetTable" + table.GetRecordName() + "(DbInfo dbVersion)");
      sb.AppendLine("        {");
      sb.AppendLine("            return new TableDescription(\"" + table.GetRecordName() + "\")");
      sb.AppendLine("            {");
      sb.AppendLine("               SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTable" +
                    table.GetRecordName() + "()),");
      sb.AppendLine("               AutoGenerateChangeSql = true");
      sb.AppendLine("            };");
      sb.AppendLine("        }");
      sb.AppendLine();

      sb.AppendLine("        public static TableDescription GetTable" + table.GetRecordName() + "()");
      sb.AppendLine("        {");
      sb.AppendLine("            return new TableDescription(\"" + table.GetRecordName() + "\")");
      sb.AppendLine("            {");
      sb.AppendLine("               SqlGenerator = GetDsTable" + table.GetRecordName() + "(),");
      sb.AppendLine("               AutoGenerateChangeSql = true");
      sb.AppendLine("            };");
      sb.AppendLine("        }");
      sb.AppendLine();

      sb.AppendLine("        public static TableDescription GetTable" + table.GetRecordName() + "Fix(DbInfo dbVersion)");
      sb.AppendLine("        {");
      sb.AppendLine(
         "            return TableFactoryLegacy.ConvertTable(dbVersion, GetTable" + table.GetRecordName() + "());");
      sb.AppendLine("        }");
      sb.AppendLine();

      sb.AppendLine("        public static TableDescription GetTable" + table.GetRecordName() + "Fix()");
      sb.AppendLine("        {");
      sb.AppendLine("            TableDescription td = new TableDescription(\"" + table.GetRecordName() + "\")");
      sb.AppendLine("            {");
      // The SQL texts come from the DsTable and are embedded as verbatim string literals, so line
      // breaks inside them survive in the generated file.
      sb.AppendLine("                SqlSelect = @\"" + table.GetSqlSelect() + "\",");
      sb.AppendLine("                SqlInsert = @\"" + table.GetSqlInsert() + "\",");
      sb.AppendLine("                SqlUpdate = @\"" + table.GetSqlUpdate() + "\",");
      sb.AppendLine("                SqlDelete = @\"" + table.GetSqlDelete() + "\",");
      sb.AppendLine("                AutoGenerateChangeSql = true,");
      sb.AppendLine("            };");
      // One parameter per property, named @ plus PublicName, with the type text from DbTypeName,
      // e.g. a varchar of size 40 gives DbType.String, 40.
      foreach (RecordProperty prop in table.Properties)
      {
         sb.AppendLine("            td.Parameters.Add(new SqlParameterData(\"@" + prop.PublicName + "\", " +
                       prop.DbTypeName + "));");
      }

      sb.AppendLine("            td.ParameterCreated = true;");
      sb.AppendLine("            return td;");
      sb.AppendLine("        }");
      sb.AppendLine();

      sb.AppendLine("        public static DsTable GetDsTable" + table.GetRecordName() + "()");
      sb.AppendLine("        {");
      sb.AppendLine("            var table = new DsTable(\"" + table.Name.ToUpper() + "\");");
      // Each generated constructor call passes only the SQL name, SQL type, size, domain and the
      // three flags, so the generated RecordProperty derives its C# type and names again from
      // these; config changes to private name, entity type or default do not appear here.
      foreach (RecordProperty prop in table.Properties)
      {
         // ToLower turns True and False into the C# literals true and false.
         sb.AppendLine("            table.Properties.Add(new RecordProperty(\"" + prop.SqlFieldName + "\", \"" +
                       prop.SqlDataTypeName + "\", " + prop.Size + ", \"" + prop.DomainName + "\", " +
                       prop.IsPrimaryKey.ToString().ToLower() + ", " +
                       prop.IsNullable.ToString().ToLower() + ", " + prop.IsReadonly.ToString().ToLower() + "));");
      }

      sb.AppendLine("            return table;");
      sb.AppendLine("        }");

      sb.AppendLine("     }");
      sb.AppendLine("}");

      // The file name uses the table name passed through Capitalize, while the generated members
      // use GetRecordName.
      var path = Path.Combine(filePath, "TableFactory" + table.Name.Capitalize() + ".cs");
      // Outputs are left read-only, and File.Delete throws on a read-only file, so the attribute
      // is reset before the old file is removed.
      if (File.Exists(path))
      {
         File.SetAttributes(path, FileAttributes.Normal);
         File.Delete(path);
      }

      sb.ToString().SaveToFile(path);
      // The next run resets this attribute before it deletes the file.
      File.SetAttributes(path, FileAttributes.ReadOnly);
   }

   private void WriteEntityScript(DsTable table, string filePath)
   {
      // HasId picks the base classes, DiId and RecordId versus DiBase and RecordBase; when it is
      // set, the property named Id is skipped in every loop below and is reached through the
      // generated IdGetter and IdSetter via Ditem.Id.
      var hasId = table.HasId;
      var sb = new StringBuilder();
      sb.AppendLine("using System;");
      sb.AppendLine("using System.Data;");
      sb.AppendLine("using LorleVel;");
      sb.AppendLine("using MeldaVex.DBConnection;");
      sb.AppendLine();
      sb.AppendLine("namespace QuaneNo.Base");
      sb.AppendLine("{");
      // The Di class holds the raw values as auto-properties; the E class below wraps one lazily
      // created instance of it.
      sb.AppendLine("    public partial class Di" + table.GetRecordName() + (hasId ? " : DiId" : " : DiBase"));
      sb.AppendLine("    {");
      sb.AppendLine("// ReSharper disable InconsistentNaming");
      foreach (RecordProperty prop in table.Properties)
      {
         if (hasId && prop.PublicName.Equals("Id"))
            continue;

         // Read-only wins over bool: a computed bool column gets only ReadOnly = true, not the
         // boolean type marker.
         if (prop.IsReadonly)
            sb.AppendLine("        [DbProperty(ReadOnly = true)] public " + prop.EntityTypeName + " " + prop.PublicName +
                          "{ get; set; }");
         else if (prop.EntityTypeName.Equals("bool"))
            sb.AppendLine("        [DbProperty(DataBaseTypes.dbtBoolean)] public " + prop.EntityTypeName + " " +
                          prop.PublicName + "{ get; set; }");
         else
            sb.AppendLine("        [DbProperty] public " + prop.EntityTypeName + " " + prop.PublicName +
                          "{ get; set; }");
      }

      sb.AppendLine("    }");
      sb.AppendLine();
      sb.AppendLine();

      sb.AppendLine("    public partial class E" + table.GetRecordName() + (hasId ? " : RecordId" : " : RecordBase"));
      sb.AppendLine("    {");
      // Ditem is created on first access through CreateDataItem, so the generated constructor
      // below can assign to it directly.
      sb.AppendLine("        public Di" + table.GetRecordName() + " Ditem => ditem ?? (ditem = CreateDataItem() as Di" +
                    table.GetRecordName() + ");");
      sb.AppendLine("        private Di" + table.GetRecordName() + " ditem;");
      sb.AppendLine("        protected override DiBase CreateDataItem() { return new Di" + table.GetRecordName() +
                    "(); }");
      sb.AppendLine("        public override T GetData<T>() { return Ditem as T; }");
      if (hasId)
      {
         sb.AppendLine("        protected override int? IdGetter() { return Ditem.Id; }");
         sb.AppendLine("        protected override void IdSetter(int? value) { Ditem.Id = value; }");
      }

      sb.AppendLine();
      sb.AppendLine("// ReSharper disable InconsistentNaming");
      sb.AppendLine("        public E" + table.GetRecordName() + "()");
      sb.AppendLine("        {");
      {
         // Only non-nullable properties get a starting value, taken from the text of DefaultValue:
         // an integer column gives Ditem.X = 0;, a varchar gives = null;, and a char column with
         // domain W$BOOL_F gives = false;.
         var fields = table.Properties.Where(p => !p.IsNullable);
         foreach (var prop in fields)
         {
            if (hasId && prop.PublicName.Equals("Id"))
               continue;

            sb.AppendLine("            Ditem." + prop.PublicName + " = " + prop.DefaultValue + ";");
         }
      }
      sb.AppendLine("        }");
      sb.AppendLine();
      sb.AppendLine();

      foreach (RecordProperty prop in table.Properties)
      {
         if (hasId && prop.PublicName.Equals("Id"))
            continue;

         sb.AppendLine("        public " + prop.EntityTypeName + " " + prop.PublicName);
         sb.AppendLine("        {");
         sb.AppendLine("            get => Ditem." + prop.PublicName + ";");
         
         // Computed columns get only a getter; other setters go through SetPropValue with the
         // property name, the old value and the new value.
         if (!prop.IsReadonly)
         {
            sb.AppendLine("            set => Ditem." + prop.PublicName + " = SetPropValue(\"" + prop.PublicName +
                          "\", Ditem." + prop.PublicName + ", value, true);");
         }

         sb.AppendLine("        }");
         sb.AppendLine();
      }

      sb.AppendLine();

      sb.AppendLine("        public override bool LoadProperty(IDataReader reader, string propName, int index)");
      sb.AppendLine("        {");
      // Case labels are the upper-cased SQL column names, compared with what CheckPrefix returns
      // for the reader's column name; unmatched names go to the base class.
      sb.AppendLine("            switch (CheckPrefix(propName))");
      sb.AppendLine("            {");
      foreach (RecordProperty prop in table.Properties)
      {
         if (hasId && prop.PublicName.Equals("Id"))
            continue;

         sb.AppendLine("                case \"" + prop.SqlFieldName.ToUpper() + "\":");
         // AccessMethod already ends with a semicolon, e.g. reader.ReadIntValue(index); for an
         // integer column.
         sb.AppendLine("                    Ditem." + prop.PublicName + " = " + prop.AccessMethod);
         sb.AppendLine("                    return true;");
      }

      sb.AppendLine("                default:");
      sb.AppendLine("                    return base.LoadProperty(reader, propName, index);");
      sb.AppendLine("            }");
      sb.AppendLine("        }");

      // The method header is written by the first property whose domain yields checks, so a table
      // with no checked domain gets no InternalCheckValue override at all.
      var checkExists = false;
      foreach (var prop in table.Properties)
      {
         var res = GetValidValues(prop);
         if (res.Any())
         {
            if (!checkExists)
            {
               sb.AppendLine("        protected override bool InternalCheckValue(object value, string paramName)");
               sb.AppendLine("        {");
               sb.AppendLine("            try");
               sb.AppendLine("            {");
               sb.AppendLine("                if (value == null) return true;");
               sb.AppendLine("                switch (paramName.ToUpper())");
               sb.AppendLine("                {");
               checkExists = true;
            }

            // Each case body is the list from GetValidValues, whose last line is return false;, so
            // no case falls through to the next.
            sb.AppendLine("                    case \"" + prop.SqlFieldName.ToUpper() + "\":  {");
            foreach (var s in res)
            {
               sb.AppendLine("                        " + s);
            }

            sb.AppendLine("                    }");
         }
      }

      // The closing part is written only if the header was. A null value passes, and any
      // conversion exception inside a check makes the value count as invalid.
      if (checkExists)
      {
         sb.AppendLine("                }");
         sb.AppendLine("                return base.InternalCheckValue(value, paramName);");
         sb.AppendLine("            }");
         sb.AppendLine("            catch (Exception)");
         sb.AppendLine("            {   return false;");
         sb.AppendLine("            }");
         sb.AppendLine("        }");
      }

      sb.AppendLine("    }");
      sb.AppendLine("}");

      // The entity file is named E plus the record name; its text is trimmed and written as UTF-16
      // through Encoding.Unicode.
      var path = Path.Combine(filePath, "E" + table.GetRecordName() + ".cs");
      if (File.Exists(path))
      {
         File.SetAttributes(path, FileAttributes.Normal);
         File.Delete(path);
      }

      sb.ToString().TrimEnd().SaveToFile(path, Encoding.Unicode);
      File.SetAttributes(path, FileAttributes.ReadOnly);
   }

   /// <summary>Versucht, Prüfungen aus der Domain abzuleiten</summary>
   private List<string> GetValidValues(RecordProperty property)
   {
      // Returns C# statement lines for the body of one InternalCheckValue case, chosen by the
      // property's domain name; an empty list means the column gets no check. Every test is an
      // exact match except W$DATUM, which matches any domain that starts with it, and no two tests
      // can match the same name, so at most one block is added.
      var list = new List<string>();

      if (string.Equals(property.DomainName, "W$ZAHLUNGSART"))
      {
         list.Add("if (string.Equals(value, \"0\")) return true;");
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("if (string.Equals(value, \"4\")) return true;");
         list.Add("if (string.Equals(value, \"5\")) return true;");
         list.Add("return false;");
      }

      // Numeric domains convert the value and test a closed range. For W$WOCHENST the text 85
      // converts to 85 and fails, while text that cannot convert throws and the generated catch
      // returns false.
      if (string.Equals(property.DomainName, "W$WOCHENST"))
      {
         list.Add("var x = Convert.ToInt16(value);");
         list.Add("if (x>=0 && x<=80) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$UPDSTATUS"))
      {
         list.Add("if (string.Equals(value, \"U\")) return true;");
         list.Add("if (string.Equals(value, \"I\")) return true;");
         list.Add("if (string.Equals(value, \"D\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$WOCHE"))
      {
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("if (string.Equals(value, \"4\")) return true;");
         list.Add("if (string.Equals(value, \"5\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$TAG"))
      {
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("if (string.Equals(value, \"4\")) return true;");
         list.Add("if (string.Equals(value, \"5\")) return true;");
         list.Add("if (string.Equals(value, \"6\")) return true;");
         list.Add("if (string.Equals(value, \"7\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$SYNCTYP"))
      {
         list.Add("if (string.Equals(value, \"T\")) return true;");
         list.Add("if (string.Equals(value, \"K\")) return true;");
         list.Add("if (string.Equals(value, \"D\")) return true;");
         list.Add("if (string.Equals(value, \"C\")) return true;");
         list.Add("if (string.Equals(value, \"R\")) return true;");
         list.Add("if (string.Equals(value, \"A\")) return true;");
         list.Add("if (string.Equals(value, \"M\")) return true;");
         list.Add("if (string.Equals(value, \"B\")) return true;");
         list.Add("if (string.Equals(value, \"E\")) return true;");
         list.Add("if (string.Equals(value, \"O\")) return true;");
         list.Add("if (string.Equals(value, \"F\")) return true;");
         list.Add("if (string.Equals(value, \"S\")) return true;");
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("if (string.Equals(value, \"4\")) return true;");
         list.Add("if (string.Equals(value, \"5\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$SYNCSTATUS"))
      {
         list.Add("var x = Convert.ToInt16(value);");
         list.Add("if (x>=0 && x<=9) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$SUCCESS"))
      {
         list.Add("var x = Convert.ToInt16(value);");
         list.Add("if (x>=0 && x<=9) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$SOLLHABEN"))
      {
         list.Add("if (string.Equals(value, \"S\")) return true;");
         list.Add("if (string.Equals(value, \"H\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$RUSSZAHL"))
      {
         list.Add("var x = Convert.ToInt16(value);");
         list.Add("if (x>=0 && x<=10) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$ROUTENINDEX"))
      {
         list.Add("var x = Convert.ToInt16(value);");
         list.Add("if (x>=1 && x<=3) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$PROZ100"))
      {
         list.Add("var x = Convert.ToDouble(value);");
         list.Add("if (x>=0 && x<=100) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$MONAT"))
      {
         list.Add("int x = Convert.ToInt16(value);");
         list.Add("if ((x>=0) && (x<=12)) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$MODUS"))
      {
         list.Add("int x = Convert.ToInt16(value);");
         list.Add("if ((x>=0) && (x<=12)) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$MODEFLAG"))
      {
         list.Add("int x = Convert.ToInt16(value);");
         list.Add("if ((x>=0) && (x<=15)) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$MAHNTYP"))
      {
         list.Add("if (string.Equals(value, \"0\")) return true;");
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$MAHNSTUFE"))
      {
         list.Add("if (string.Equals(value, \"0\")) return true;");
         list.Add("if (string.Equals(value, \"1\")) return true;");
         list.Add("if (string.Equals(value, \"2\")) return true;");
         list.Add("if (string.Equals(value, \"3\")) return true;");
         list.Add("if (string.Equals(value, \"I\")) return true;");
         list.Add("return false;");
      }

      // Prefix match: every domain starting with W$DATUM gets the date check, which accepts any
      // date in year 1940 or later.
      if (property.DomainName.StartsWith("W$DATUM"))
      {
         list.Add("var x = Convert.ToDateTime(value);");
         list.Add("if (x.Year>=1940) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$BRENNERTYP"))
      {
         list.Add("if (string.Equals(value, \"G\")) return true;");
         list.Add("if (string.Equals(value, \"B\")) return true;");
         list.Add("if (string.Equals(value, \"A\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$BRENNSTOFFART"))
      {
         list.Add("if (string.Equals(value, \"F\")) return true;");
         list.Add("if (string.Equals(value, \"Ö\")) return true;");
         list.Add("if (string.Equals(value, \"G\")) return true;");
         list.Add("if (string.Equals(value, \"?\")) return true;");
         list.Add("if (string.Equals(value, \"-\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$BOOLCHECK"))
      {
         // Bool domains accept an actual bool value before testing the listed strings.
         list.Add("if (value is bool) return true;");
         list.Add("if (string.Equals(value, \"J\")) return true;");
         list.Add("if (string.Equals(value, \"N\")) return true;");
         list.Add("if (string.Equals(value, \"-\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$BOOLX"))
      {
         list.Add("if (value is bool) return true;");
         list.Add("if (string.Equals(value, \"J\")) return true;");
         list.Add("if (string.Equals(value, \"N\")) return true;");
         list.Add("if (string.Equals(value, \"X\")) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$JAHR"))
      {
         list.Add("int x = Convert.ToInt16(value);");
         list.Add("if ((x>=1800) && (x<=2200)) return true;");
         list.Add("return false;");
      }

      if (string.Equals(property.DomainName, "W$JAHRESMODUS"))
      {
         list.Add("int x = Convert.ToInt16(value);");
         list.Add("if ((x>=0) && (x<=30)) return true;");
         list.Add("return false;");
      }

      return list;
   }
}
