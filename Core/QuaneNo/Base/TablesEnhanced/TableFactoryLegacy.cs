/*
 * Adjusts table definitions for a given database: it sets fixed TableId numbers by table name and
 * removes columns depending on DbInfo.Mobile and DbVersion thresholds. Both ConvertTable overloads
 * change the object passed in and return that same object. The TableDescription overload sets ids
 * and trims ANWENDER below version 22101. The DsTable overload sets ids and sends selected tables
 * to ConvertDsTable, which applies the mobile removals and then the removals for versions below
 * 30700.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base.TablesEnhanced;

#nullable enable

/// <summary>Diese Tabellen klasse sollte die alten tables gegeneinander tauschen</summary>
public class TableFactoryLegacy
{
    public static TableDescription ConvertTable(DbInfo dbVersion, TableDescription table)
    {
        // Matching is done on the upper-cased name; unlisted tables come back unchanged.
        switch (table.Tablename.ToUpper())
        {
        case "MOBILECHANGES":
             table.TableId = 80; //ID
            return table;
        case "ERSCHWERNIS":
             table.TableId = 22; //ID
            return table;
        case "AUFTRAG":
             table.TableId = 86; //ID
            return table;
        case "ARBEIT":
             table.TableId = 87; //ID
            return table;
        case "ANWENDER":
            return GetTableAnwender(dbVersion, table);
        default:
            return table;
        }
    }

    /// <summary>
    /// LASTCHANGEID is removed for mobile before the switch, so every table name loses it,
    /// including those returned without ConvertDsTable.
    /// </summary>
    public static ISqlGenerator ConvertTable(DbInfo dbVersion, DsTable table)
    {
        if (dbVersion.Mobile)
        {
            table.RemoveField("LASTCHANGEID");
        }
        switch (table.Name.ToUpper())
        {
        case "ORT":
            table.TableId = 54; //ID
            // ORT, ADRESSE and ADRESSBUCH get column removal only on mobile copies; PARTEI and the
            // listed ones below always go through ConvertDsTable.
            return dbVersion.Mobile ? ConvertDsTable(dbVersion, table) : table;
        case "ADRESSE":
            table.TableId = 2; //ID
            return dbVersion.Mobile ? ConvertDsTable(dbVersion, table) : table;
        case "PARTEI":
            table.TableId = 56; //ID
            return ConvertDsTable(dbVersion, table);
        case "ADRESSBUCH":
             table.TableId = 1;//ID
            return dbVersion.Mobile ? ConvertDsTable(dbVersion, table) : table;
        case "MOBILECHANGES":
             table.TableId = 80; //ID
            return ConvertDsTable(dbVersion, table);
        case "ERSCHWERNIS":
             table.TableId = 22; //ID
            return ConvertDsTable(dbVersion, table);
        case "AUFTRAG":
             table.TableId = 86; //ID
            return ConvertDsTable(dbVersion, table);
        case "ARBEIT":
             table.TableId = 87; //ID
            return ConvertDsTable(dbVersion, table);
        case "ANWENDER":
            return ConvertDsTable(dbVersion, table);
         // PERSON gets an id but no column removal.
         case "PERSON":
             table.TableId = 57; //ID
            return table;
      default:
            return table;
        }
}

    private static TableDescription GetTableAnwender(DbInfo dbVersion, TableDescription table)
    {
            // Example: DbVersion 22100 removes the three columns, and 22101 keeps them.
            if (dbVersion.DbVersion < 22101)
            {
                table.RemoveField("KASSAKONTO");
                table.RemoveField("AUFTRAGLFDNR");
                table.RemoveField("NR");
            }
            return table;
    }

    /// <summary>
    /// Applies two independent filters in sequence, mobile removals and then version removals, so
    /// on a mobile database below 30700 PARTEI loses columns in both.
    /// </summary>
    public static ISqlGenerator ConvertDsTable(DbInfo dbVersion, DsTable dsTable)
    {
        if (dbVersion.Mobile)
        {
            dsTable.RemoveField("LASTCHANGEID");
            switch (dsTable.Name.ToUpper())
            {
            case "ADRESSE":
                dsTable.RemoveField("GEBIET");
                dsTable.RemoveField("GEMEINDENR");
                dsTable.RemoveField("STRASSENKENNZIFFER");
                break;
            case "ORT":
                dsTable.RemoveField("ORTKENNZIFFER");
                break;
            case "ADRESSBUCH":
                dsTable.RemoveField("PERSONHISTORYID");
                break;
            case "PARTEI":
                dsTable.RemoveField("SORTWGSNR");
                dsTable.RemoveField("OUTLOOKID");
                dsTable.RemoveField("GWZ1");
                dsTable.RemoveField("GWZ2");
                dsTable.RemoveField("GWZ3");
                dsTable.RemoveField("PARTEINAMEAUFRECHNUNG");
                break;
            }
        }
        // Example: DbVersion 30699 removes both BEARBEITUNG columns from OBJEKT, and 30700 keeps
        // them. ConvertTable does not route OBJEKT, RAUCHFANG, FEUERSTAETTE or TERMINERLEDIGT
        // here, so these cases apply only when ConvertDsTable is called directly.
        if (dbVersion.DbVersion < 30700)
        {
            switch (dsTable.Name.ToUpper())
            {
            case "OBJEKT":
            case "PARTEI":
            case "RAUCHFANG":
            case "FEUERSTAETTE":
                dsTable.RemoveField("BEARBEITUNGDATUM");
                dsTable.RemoveField("BEARBEITUNGKZ");
                break;
            case "TERMINERLEDIGT":
                dsTable.RemoveField("BEARBEITUNGSSTATUS");
                break;
            }
        }
        return dsTable;
    }
}
