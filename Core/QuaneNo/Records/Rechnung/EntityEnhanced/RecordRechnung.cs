using System.IO;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.Rechnung.EntityEnhanced
{
    /// <summary>
    /// An invoice (VW_RECHNUNG) with its sub-records (SEPA mandate, customer, contact person), its object
    /// lines (detail table OBJEKTABRECHNUNG, loaded on first use) and the files to send with it.
    /// </summary>
    public class RecordRechnung : EVwRechnung, Interfaces.IRechnung
    {
        private RecordList<RecordObjektabrechnung> objektabrechnung;

        public ESepamandat Sepamandat { get; private set; }

        public EKunde KundeDaten { get; private set; }

        public EPerson XPerson { get; private set; }

        /// <summary>
        /// Files sent with the invoice (its PDF, documents the user added); null until one is added.
        /// </summary>
        public List<FileInfo> AdditionalAttachments { get; private set; }

        public RecordList<RecordObjektabrechnung> Objektabrechnung => objektabrechnung ??= LoadObjektabrechnung();

        public void AddAttachment(FileInfo file)
        {
            AdditionalAttachments ??= new List<FileInfo>();
            if (!AdditionalAttachments.Any(p => p.FullName.Equals(file.FullName, StringComparison.OrdinalIgnoreCase)))
                AdditionalAttachments.Add(file);
        }

        /// <summary>
        /// Removes the attachment with this file name from the list; the file itself stays.
        /// </summary>
        public void DeleteAttachment(string name)
        {
            AdditionalAttachments?.RemoveAll(p => p.Name.Equals(name));
        }

        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            switch (name.ToUpper())
            {
                case "SEPAMANDAT": Sepamandat = subRec as ESepamandat; break;
                case "KUNDE": KundeDaten = subRec as EKunde; break;
                case "PERSON": XPerson = subRec as EPerson; break;
            }
        }

        private RecordList<RecordObjektabrechnung> LoadObjektabrechnung()
        {
            var table = Table?.GetDetailTable("OBJEKTABRECHNUNG");
            if (table == null || RecordList?.DbConn == null || UpdateState == UpdateStates.Insert)
                return new RecordList<RecordObjektabrechnung>();
            return LoadOwnedDetail<RecordObjektabrechnung>(table, ("@Id", Id), ("@Jahr", Jahr));
        }
    }

    /// <summary>
    /// One object of an invoice (OBJEKTABRECHNUNG) with the object's data (VWOBJEKT) and its service
    /// lines (detail table LEISTUNGSABRECHNUNG, loaded on first use).
    /// </summary>
    public class RecordObjektabrechnung : EObjektabrechnung
    {
        private RecordList<RecordLeistungsabrechnung> leistungen;

        public EVwObjekt VwObjekt { get; private set; }

        public RecordList<RecordLeistungsabrechnung> Leistungen => leistungen ??= LoadLeistungen();

        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            if (name.Equals("VWOBJEKT", StringComparison.OrdinalIgnoreCase))
                VwObjekt = subRec as EVwObjekt;
        }

        private RecordList<RecordLeistungsabrechnung> LoadLeistungen()
        {
            var table = Table?.GetDetailTable("LEISTUNGSABRECHNUNG");
            if (table == null || RecordList?.DbConn == null)
                return new RecordList<RecordLeistungsabrechnung>();
            return LoadOwnedDetail<RecordLeistungsabrechnung>(table, ("@Objekt", Objekt), ("@Rechnung", Rechnung));
        }
    }

    /// <summary>
    /// One service line of an invoice object (LEISTUNGSABRECHNUNG).
    /// </summary>
    public partial class RecordLeistungsabrechnung : ELeistungsabrechnung
    {
    }
}
