using System.Collections.Generic;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.MessungHandler;

namespace PDF.Engine.DataModuls
{
    /// <summary>
    /// Parser data of one property for the measurement scripts (MessFunctionHandler): the
    /// measurement the script prepared and the devices of the MESSGERAET table.
    /// </summary>
    public class DataModulMessungen(DbController cont) : ParserDataObjekt(cont), IDataModulMessungen
    {
        public RecordMessung Messung { get; set; }

        public DatenMessungen DatenMessungen { get; set; }

        private IEnumerable<RecordMessgeraet> Messgeraete => GetTable("MESSGERAET")?.OfType<RecordMessgeraet>() ?? [];

        public List<RecordMessgeraet> GetMessgeraetNachId(int id) => Messgeraete.Where(g => g.Id == id).ToList();

        /// <summary>
        /// Interface numbers (Nr) of the devices, or of the chosen device only.
        /// </summary>
        public List<int> GetMessgeraetSchnittstelle(int? chosen) =>
            Messgeraete.Where(g => g.Nr.HasValue && (chosen == null || g.Id == chosen)).Select(g => (int)g.Nr.Value).ToList();

        public string GetDeviceConstants(int? messgeraetId) => Messgeraete.FirstOrDefault(g => g.Id == messgeraetId)?.Konstanten;

        /// <summary>
        /// The record of the table whose id is the given key, as source of default values.
        /// </summary>
        public IRec GetDefaultRec(string table, object key) =>
            GetTable(table)?.OfType<IRecId>().FirstOrDefault(r => r.Id != null && r.Id.ToString() == key?.ToString());
    }
}
