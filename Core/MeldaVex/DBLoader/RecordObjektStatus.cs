/*
 * Read-only record holding an object's work status and appointment status, filled only through
 * LoadProperty and passing other columns to the base class.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    public class RecordObjektStatus: RecordId
    {
        private string arbeitsStatus;
        private string terminStatus;

        public string ArbeitsStatus => arbeitsStatus;

        public string TerminStatus => terminStatus;

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "ARBEITSSTATUS":
                    // Passes an empty string as the default for this column.
                    arbeitsStatus = reader.ReadStringValue(index, "");
                    return true;
                case "TERMINSTATUS":
                    terminStatus = reader.ReadStringValue(index, "");
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
