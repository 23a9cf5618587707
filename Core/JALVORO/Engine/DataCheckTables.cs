/*
 * Static lookups keyed by table id: one builds the extra query chained to a record change, the
 * other reports whether a table id counts as having blobs.
 */
using System.Data;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{


    public static class DataCheckTables
    {
        public static TableCollection GetChainedTables(RecordChange record)
        {
            if (record.Tabid == 30 && (record.State & 1) == 1)
            {
                var tabDefinition = new TableCollection();
                var planLeistung = tabDefinition.AddNewItem("PLANLEISTUNG");
                planLeistung.SqlSelect = @"SELECT Objekt, LfdNr, Bezeichnung, 
                                        Text, Rechnungstext, Jahresmodus, JahrNext, Kunde, ParteiID, Rauchfang, Feuerstaette
                                FROM PLANLEISTUNG WHERE ID=@Planleistung";
                planLeistung.Parameters.Add(new SqlParameterData("@Planleistung", DbType.Int32));
                return tabDefinition;
            }
            return null;
        }

        public static bool HasBlobs(int tableId)
        {
            switch (tableId)
            {
                case 17:
                case 30:
                case 49:
                case 50:
                case 51:
                case 53:
                case 57:
                case 59:
                case 60:
                case 64:
                case 70:
                case 88:
                case 91:
                case 101:
                case 102:
                case 110:
                    return false;
            }
            return true;
        }
    }
}
