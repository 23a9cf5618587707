using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records;

namespace QuaneNo.Records.DataRecords
{
    /// <summary>
    /// A completed appointment with its order and work items, as one JSON change (tables 600/601):
    /// the columns are the ones of DiTerminerledigt, the lists are its details.
    /// </summary>
    public class DataTerminErledigt : DiTerminerledigt
    {
        public DiAuftrag DataAuftrag { get; set; }
        public List<DiArbeit> DataArbeiten { get; set; } = [];

        /// <summary>
        /// Loads the details through the detail tables of the record's table description.
        /// </summary>
        public virtual void LoadDetails(RecordBase record)
        {
            DataAuftrag = DetailLoader.Load<EAuftrag, DiAuftrag>(record, "AUFTRAG").FirstOrDefault();
            DataArbeiten = DataAuftrag?.Id == null ? [] : DetailLoader.Load<EArbeit, DiArbeit>(record, "ARBEIT", ("@Auftragid", DataAuftrag.Id));
        }
    }

    /// <summary>A sweeping appointment (Termintyp 1) with its service lines.</summary>
    public class DataKehrung : DataTerminErledigt
    {
        public List<DiVwLeistung> DataLeistungen { get; set; } = [];

        public override void LoadDetails(RecordBase record)
        {
            base.LoadDetails(record);
            DataLeistungen = DetailLoader.Load<RecordLeistung, DiVwLeistung>(record, "LEISTUNGEN");
        }
    }

    /// <summary>An inspection (Termintyp above 1) with its task and its defects.</summary>
    public class DataUeberpruefung : DataTerminErledigt
    {
        public List<DiAufgaben> DataAufgaben { get; set; } = [];
        public List<DiMangel> DataMaengel { get; set; } = [];

        /// <summary>The task is the one the appointment names (Aufgabenid).</summary>
        public override void LoadDetails(RecordBase record)
        {
            base.LoadDetails(record);
            DataMaengel = DetailLoader.Load<EMangel, DiMangel>(record, "MANGEL");
            DataAufgaben = Aufgabenid == null ? [] : DetailLoader.Load<EAufgaben, DiAufgaben>(record, "AUFGABEN", ("#WHERE A.ID=@Id", null), ("@Id", Aufgabenid));
        }
    }

    /// <summary>A flue with its fireplaces, measurements and tasks, as one JSON change (table 602).</summary>
    public class DataAnlage : DiRauchfang
    {
        public List<DiFeuerstaette> DataFeuerstaette { get; set; } = [];
        public List<DiEmission> DataEmission { get; set; } = [];
        public List<DiAufgaben> DataAufgaben { get; set; } = [];

        public void LoadDetails(RecordBase record)
        {
            DataFeuerstaette = DetailLoader.Load<EFeuerstaette, DiFeuerstaette>(record, "FEUERSTAETTE", ("@Rauchfang", Bezeichnung));
            DataEmission = DetailLoader.Load<EEmission, DiEmission>(record, "MESSUNGEN", ("@Rauchfang", Bezeichnung));
            DataAufgaben = DetailLoader.Load<EAufgaben, DiAufgaben>(record, "AUFGABEN", ("@Rauchfang", Bezeichnung));
        }
    }

    /// <summary>
    /// Reads a detail table of a record: each parameter takes the master's property of the same
    /// name, unless given; a name starting with "#" replaces the condition.
    /// </summary>
    internal static class DetailLoader
    {
        public static List<TDi> Load<TRec, TDi>(RecordBase master, string detailName, params (string Name, object Value)[] values) where TRec : RecordBase where TDi : DiBase
        {
            var table = master.Table?.GetDetailTable(detailName);
            var dbConn = master.RecordList?.DbConn;
            if (table == null || dbConn == null) return [];
            foreach (var par in table.Parameters)
                par.Value = master.GetValueIC(par.Name.TrimStart('@'));
            foreach (var (name, value) in values)
            {
                if (name.StartsWith("#")) table.SqlCondition = name.Substring(1);
                else table.GetParameterByName(name).Value = value;
            }
            var list = new RecordList<TRec>();
            dbConn.QuickFill(table, list);
            return list.Select(p => p.GetData<TDi>()).Where(p => p != null).ToList();
        }
    }
}

namespace QuaneNo.Records.EntityEnhanced
{
    /// <summary>A sweeping appointment whose data item carries its details (DataKehrung).</summary>
    public class RecordKehrung : ETerminerledigt
    {
        protected override DiBase CreateDataItem() => new DataRecords.DataKehrung();
    }

    /// <summary>An inspection whose data item carries its details (DataUeberpruefung).</summary>
    public class RecordUeberpruefung : ETerminerledigt
    {
        protected override DiBase CreateDataItem() => new DataRecords.DataUeberpruefung();
    }

    /// <summary>A flue whose data item carries its details (DataAnlage).</summary>
    public class RecordAnlage : ERauchfang
    {
        protected override DiBase CreateDataItem() => new DataRecords.DataAnlage();
    }
}

namespace QuaneNo.Records
{
    /// <summary>A service line (LEISTUNG) as the resend tables read it.</summary>
    public class RecordLeistung : EVwLeistung
    {
    }
}
