/*
 * Adjusts the inherited settings tables to the database version. From MIGRATE_22305 on, the
 * LOG_TABLES and LOG_TABLES_MOBILE selects are replaced by ones that also read TABOPTIONS, and
 * older versions keep the base selects.
 */
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public class TablesSettings : TablesSettingsLegacy
{
  public void ChangeVersion(DbInfo dbVersion)
  {
    if (dbVersion >= DbInfo.MIGRATE_22305)
    {
      ChangeTo22305();
    }
  }

  private void ChangeTo22305()
  {
    foreach (TableDescription item in this.Items)
    {
      if (item.Name.Equals("LOG_TABLES"))
      {
        item.SqlSelect = "SELECT TABID ID, TABNAME, SYNCWRITE, SYNCREAD, SQL_INSERT, TABOPTIONS FROM LOG_TABLES";
      }
      if (item.Name.Equals("LOG_TABLES_MOBILE"))
      {
        item.SqlSelect = "SELECT CAST(TABID AS INTEGER) ID, TABNAME, SYNCWRITE, SYNCREAD, TABOPTIONS FROM LOG_TABLES";
      }
    }
  }
}
