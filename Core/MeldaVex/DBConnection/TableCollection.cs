/*
 * Holds TableDescription objects in insertion order and looks them up by exact, case-sensitive
 * name, returning the first match or null. GetTableDescription hands back the result of GetCopy on
 * the match, while GetSelectSql reads SqlSelect straight from the stored item.
 */
using System.Collections;

namespace MeldaVex.DBConnection;

public class TableCollection : IEnumerable
{
   protected DbInfo DbInfo;

   public TableCollection()
   {
      Items = new ArrayList();
   }

   protected ArrayList Items { get; }

   public IEnumerator GetEnumerator()
   {
      foreach (object o in Items)
      {
         yield return o;
      }
   }

   public TableDescription AddNewItem(string tableName)
   {
      var table = new TableDescription(tableName);
      Items.Add(table);
      return table;
   }

   public TableDescription GetTableDescription(string name)
   {
      foreach (TableDescription table in Items)
      {
         if (table.Name.Equals(name))
         {
            return table.GetCopy();
         }
      }

      return null;
   }

   public string GetSelectSql(string name)
   {
      foreach (TableDescription table in Items)
      {
         if (table.Name.Equals(name))
         {
            return table.SqlSelect;
         }
      }

      return null;
   }
}
