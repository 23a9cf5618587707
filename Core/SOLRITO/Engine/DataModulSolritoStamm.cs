using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.TablesEnhanced;
using RalbeDor;

namespace SOLRITO.Engine
{
    /// <summary>
    /// Master data of the heating database sync: the firms with their access data (HDBUSER/HDBPASSWORT,
    /// business number), measuring devices, municipalities, streets and the fuels' coefficients.
    /// </summary>
    public class DataModulSolritoStamm : DataModulBase, ISolritoStamm
    {
        private readonly Dictionary<short, Zugangsdaten> zugangsdaten = new();
        private RecordList<EMessgeraet> messgeraete;
        private RecordList<EGemeinde> gemeinden;
        private RecordList<EAdresse> strassen;
        private RecordList<EBrennstoff> brennstoffe;

        public DataModulSolritoStamm(DbController cont) : base(cont)
        {
            var firmen = Load<RecordFirma>(TableFactoryWinchim.GetTableFirmaHdb());
            foreach (var f in firmen)
                zugangsdaten[f.Bezeichnung] = new Zugangsdaten(DevInfo.DbLoader.DbVersion.Land, f.Hdbuser, f.Hdbpasswort, f.Betriebnr, f.Titelname, f.Anschrift);
        }

        public string Version { get; set; }

        /// <summary>ERR\SOLRITO below the data folder, for the request and answer files of the debug modes.</summary>
        public string DebugPath => Path.Combine(Controller.DevInfo.Config.DataPath, "ERR", "SOLRITO");

        public Zugangsdaten GetZugangsdaten(short firma) => zugangsdaten.TryGetValue(firma, out var z) ? z : null;

        public List<short> GetFirmenliste => zugangsdaten.Keys.ToList();

        public RecordList<EMessgeraet> Messgeraete => messgeraete ??= Load<EMessgeraet>(TableFactory.GetTableMessgeraet(DevInfo.DbLoader.DbVersion));

        public RecordList<EGemeinde> Gemeinden => gemeinden ??= Load<EGemeinde>(TableFactory.GetTableGemeinde(DevInfo.DbLoader.DbVersion));

        public RecordList<EAdresse> Strassen => strassen ??= Load<EAdresse>(TableFactory.GetTableAdresse(DevInfo.DbLoader.DbVersion));

        public string GetMessgeraetNr(int? messgeraetId) => Messgeraet(messgeraetId)?.Nr?.ToString();

        public string GetMessgeraetName(int? messgeraetId) => Messgeraet(messgeraetId)?.Name;

        public string GetMessgeraetZweck(int? messgeraetId) => Messgeraet(messgeraetId)?.Zweck;

        /// <summary>The coefficients of the fuel with this code (BRENNSTOFF.KENNUNG); null for an unknown fuel.</summary>
        public BrennstoffKoeffizienten GetBrennstoffKoeffizenten(string brennstoffkennung)
        {
            brennstoffe ??= Load<EBrennstoff>(TableFactory.GetTableBrennstoff(DevInfo.DbLoader.DbVersion));
            var b = brennstoffe.FirstOrDefault(p => string.Equals(p.Kennung?.Trim(), brennstoffkennung, StringComparison.OrdinalIgnoreCase));
            return b == null ? null : new BrennstoffKoeffizienten(b.Koeffizienten);
        }

        private EMessgeraet Messgeraet(int? id) => id == null ? null : Messgeraete.FirstOrDefault(p => p.Id == id);

        private RecordList<T> Load<T>(TableDescription table) where T : RecordBase, new()
        {
            var list = new RecordList<T>(DbConn, table);
            list.Load();
            return list;
        }
    }

    /// <summary>The parties of the objects (module "Parteien" of the sync's data provider).</summary>
    public class DataModulPartei : DataModulBase
    {
        public DataModulPartei(DbController cont) : base(cont)
        {
        }
    }
}
