/*
 * Selects invoices from the database by company, year and one of several ranges, turns each into
 * an XML e-invoice file, optionally delivers it to the service at once, and writes the resulting
 * status back. The filter properties clear a loaded flag, so the Rechnungen getter rebuilds its
 * SQL condition and reloads only after a change. SyncToEib walks the loaded list, calling
 * CreateEibInvoice and then StoreToDatabase for each invoice, and reports progress through
 * InvokeDataChange events. The delivery service object is created lazily on the first send and
 * registers this module as its observer, whose callbacks are forwarded as selection events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using EIB.EIBService;
using EIB.EIBService.EibServiceReference;
using EIB.Engine.Interfaces;
using EIB.Properties;
using BraneRa;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.GZip;

namespace EIB.Engine
{

    public class DataModuleEib : DataModulBase, IViewModel, IObserver
    {
        private readonly IEibStamm eibStamm;
        private readonly RecordList<RecordRechnung> rechnungen;
        private DateTime? bisDatum;
        private string bisKunde;
        private int? bisRechnr;
        private EibService eib;
        private short firma;
        /// <summary>
        /// False forces the next Rechnungen read to rebuild the condition and reload; each filter
        /// setter and Clear reset it.
        /// </summary>
        private bool rechnungenGeladen;
        private DateTime? vonDatum;
        private string vonKunde;
        private int? vonRechnr;
        private EibMaker eibMaker;
        private List<FileInfo> fileList;
        private short jahr;
        /// <summary>
        /// True only while the list overload of SyncToEib runs; StopSync clears it to end the loop
        /// after the current invoice.
        /// </summary>
        private bool running;

        public short Jahr { get => jahr; set => jahr = value; }
        /// <summary>
        /// Reads the options module once, pushes version, discount days and flat-rate text into
        /// eibStamm and takes the year from it; a missing or unparsable year falls back to the
        /// current year (see EibOptionen).
        /// </summary>
        public DataModuleEib(DbController cont)
            : base(cont)
        {
            eibMaker = new EibMaker(DevInfo.DbLoader.DbVersion);
            EibOptionen optionen = new EibOptionen(((IDataOptionen)this.Controller.DataProvider.GetDataModul("Optionen")));
            eibStamm = ((IEibStamm)this.Controller.DataProvider.GetDataModul("EibStamm"));
            eibStamm.Version = optionen.Programmversion;
            eibStamm.Skontotage = optionen.Skontotage;
            eibStamm.PauschalText = optionen.PauschalText;
            jahr = optionen.Jahr;
            LoadEibStatus = new SqlInSelection<int>();
            rechnungen = new RecordList<RecordRechnung>(DbConn, TableFactoryEIB.GetTableRechnungen(DevInfo.DbLoader.DbVersion));
        }
        public bool Running => running;
        public int Land => DevInfo.DbLoader.DbVersion.Land;
        public bool SendImmediately { get; set; }
        public bool AttachmentRequired { get => eibStamm.AttachmentRequired; set => eibStamm.AttachmentRequired = value; }
        public bool StoreToZip { get; set; }
        public DateTime? VonDatum
        {
            get => vonDatum;
            set
            {
                if (vonDatum != value)
                    rechnungenGeladen = false;
                vonDatum = value;
            }
        }
        public DateTime? BisDatum
        {
            get => bisDatum;
            set
            {
                if (value == null)
                {
                    bisDatum = null;
                    return;
                }
                if (bisDatum != value)
                    rechnungenGeladen = false;
                // Stores the end of the day so invoices dated later that day still match: a
                // midnight value becomes 23:54 (23.9 hours). The comparison above checks the
                // stored, shifted value against the new raw one, so setting a midnight value
                // always clears the loaded flag.
                bisDatum = value.Value.AddHours(23.9);
            }
        }

        public string VonKunde
        {
            get => vonKunde;
            set
            {
                if (vonKunde != value)
                    rechnungenGeladen = false;
                vonKunde = value;
            }
        }
        public string BisKunde
        {
            get => bisKunde;
            set
            {
                if (bisKunde != value)
                    rechnungenGeladen = false;
                bisKunde = value;
            }
        }
        public int? VonRechNr
        {
            get => vonRechnr;
            set
            {
                if (vonRechnr != value)
                    rechnungenGeladen = false;
                vonRechnr = value;
            }
        }
        public int? BisRechNr
        {
            get => bisRechnr;
            set
            {
                if (bisRechnr != value)
                    rechnungenGeladen = false;
                bisRechnr = value;
            }
        }
        public short Firma
        {
            get => firma;
            set
            {
                if (firma != value)
                    rechnungenGeladen = false;
                firma = value;
            }
        }
        public SqlInSelection<int> LoadEibStatus { get; }
        public IList<short> GetFirmenliste => eibStamm.GetFirmenliste;
        /// <summary>
        /// Only one range applies, chosen in this order: a non-null VonKunde gives a customer
        /// range; otherwise a BisDatum gives a date range without the year test; otherwise a
        /// BisRechNr gives an invoice number range; otherwise only company and year are tested. For
        /// example, with both VonKunde and BisDatum set, the dates are ignored.
        /// </summary>
        public RecordList<RecordRechnung> Rechnungen
        {
            get
            {
                if (!rechnungenGeladen)
                {
                    rechnungen.Clear();
                    if (VonKunde != null)
                    {
                        rechnungen.Table.SqlCondition = "WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Kunde>=@Vonkunde AND R.Kunde<=@Biskunde AND R.Uebernommen='N')";
                        rechnungen.Table.GetParameterByName("@Vonkunde").Value = VonKunde;
                        rechnungen.Table.GetParameterByName("@Biskunde").Value = BisKunde;
                    }
                    else if (BisDatum.HasValue)
                    {
                        rechnungen.Table.SqlCondition = "WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' AND R.Firma=@Firma AND R.Datum>=@Vondatum AND R.Datum<=@Bisdatum AND R.Uebernommen='N')";
                        rechnungen.Table.GetParameterByName("@Vondatum").Value = VonDatum;
                        rechnungen.Table.GetParameterByName("@Bisdatum").Value = BisDatum;
                    }
                    else if (BisRechNr.HasValue)
                    {
                        rechnungen.Table.SqlCondition = "WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Rechnr>=@Vonrechnr AND R.Rechnr<=@Bisrechnr AND R.Uebernommen='N')";
                        rechnungen.Table.GetParameterByName("@Vonrechnr").Value = VonRechNr;
                        rechnungen.Table.GetParameterByName("@Bisrechnr").Value = BisRechNr;
                    }
                    else
                    {
                        rechnungen.Table.SqlCondition = "WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Uebernommen='N')";
                    }
                    rechnungen.Table.GetParameterByName("@Firma").Value = Firma;
                    // The status list is pasted into the SQL text rather than bound as a
                    // parameter, so @Loadstatus must be replaced before loading.
                    rechnungen.Table.SqlCondition = rechnungen.Table.SqlCondition.Replace("@Loadstatus", LoadEibStatus.ToSqlString());
                    // Selecting status 4 drops the Uebernommen='N' test, so invoices already
                    // marked as taken over are loaded as well.
                    if (LoadEibStatus.Contains(4))
                    {
                        rechnungen.Table.SqlCondition = rechnungen.Table.SqlCondition.Replace("AND R.Uebernommen='N'", "");
                    }
                    SqlParameterData paramJahr = rechnungen.Table.GetParameterByName("@Jahr");
                    if (paramJahr != null) paramJahr.Value = Jahr;
                    rechnungen.Load();
                    rechnungenGeladen = true;
                    if (AttachmentRequired)
                        LoadAttachments(rechnungen);
                }
                return rechnungen;
            }
        }
        /// <summary>
        /// Attaches the PDF whose path EibHelper derives from the settings and the invoice, but
        /// only when that file exists; invoices without it get nothing added.
        /// </summary>
        private void LoadAttachments(RecordList<RecordRechnung> rechList)
        {
            foreach (RecordRechnung recRechnung in rechList)
            {
                string fileName = EibHelper.GetPdfFileName(eibStamm, recRechnung);
                if (File.Exists(fileName))
                    recRechnung.AddAttachment(new FileInfo(fileName));
            }

        }
            
        /// <summary>
        /// Resets the list and all range filters so the next read uses the company and year
        /// condition; Firma, Jahr and LoadEibStatus are kept.
        /// </summary>
        public void Clear()
        {
            rechnungenGeladen = false;
            rechnungen.Clear();
            VonKunde = null;
            BisKunde = null;
            VonDatum = null;
            BisDatum = null;
            VonRechNr = null;
            BisRechNr = null;
        }
        /// <summary>
        /// Observer callback from the delivery service, registered in CreateEibService, forwarded
        /// as a selection change carrying the publisher's state.
        /// </summary>
        public void NotifyStateChange(IPublisher sender)
        {
            this.InvokeDataChange((int)EDataProviderEvents.CHANGED_SELECTION, sender.GetState());
        }
        /// <summary>
        /// Handles one invoice outside the list loop: no running flag, no start or end events, and
        /// the zip folder opens only when StoreToZip is set.
        /// </summary>
        public void SyncToEib(RecordRechnung recRechnung)
        {
            if (!CheckLicence())
                return;

            fileList = new List<FileInfo>();
            string groupName = EibHelper.GetGroupName();
            CreateEibInvoice(groupName, recRechnung);
            StoreToDatabase(recRechnung);

            if (StoreToZip)
            {
                string zipName = CreateZipFile(groupName);
                OpenZipDir(zipName);
            }
        }

        /// <summary>
        /// Processes the list already held in the rechnungen field, not a fresh Rechnungen read, so
        /// changed filters take effect only if Rechnungen was read after the change.
        /// </summary>
        public void SyncToEib()
        {
            if (!CheckLicence())
                return;

            fileList = new List<FileInfo>();
            string groupName = EibHelper.GetGroupName();
            string zipName = null;
            running = true;
            try
            {
                this.InvokeDataChange((int)EDataProviderEvents.SYNCHRONIZE_START, null);

                this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, rechnungen.Count + Resources.PR_01);

                // Each invoice is written and saved before the stop check, so a stop request takes
                // effect only after the current invoice has been stored.
                foreach (RecordRechnung recRechnung in rechnungen)
                {
                    CreateEibInvoice(groupName, recRechnung);
                    StoreToDatabase(recRechnung);
                    if (!Running || (eib != null && eib.StopProcessing))
                    {
                        this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, Resources.PR_CANCEL);
                        break;
                    }
                }
                if (this.StoreToZip)
                {
                    zipName = CreateZipFile(groupName);
                }
                if (!this.Running || (eib != null && eib.StopProcessing))
                {
                    this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, Resources.PR_READY);
                }
                // With SendImmediately off the folder opens after the run; a null zipName, when
                // StoreToZip is off or zipping failed, opens the PDF folder itself.
                if (!SendImmediately)
                    OpenZipDir(zipName);

                this.InvokeDataChange((int)EDataProviderEvents.REFRESH_ALL, this);
            }
            finally
            {
                // Cleared and the end event raised even when an invoice throws, so Running is
                // false again after any exit.
                running = false;
                this.InvokeDataChange((int)EDataProviderEvents.SYNCHRONIZE_END, null);
            }
        }

        public void StopSync()
        {
            running = false;
        }
        /// <summary>
        /// The service object exists only after the first immediate send, so before that only
        /// eibStamm receives the debug setting.
        /// </summary>
        public void SetDebug(bool inDebug)
        {
            eibStamm.SetDebug(inDebug);
            eib?.SetDebugPath(eibStamm.DebugPath);
        }
        /// <summary>
        /// Zips every XML file written in this run into a file named after the group in the PDF
        /// folder; returns null when nothing was written or zipping failed, which OpenZipDir treats
        /// as opening the folder.
        /// </summary>
        private string CreateZipFile(string groupName)
        {
            if (!fileList.Any())
                return null;
            string zipName = Path.Combine(eibStamm.PdfPath, groupName + ".zip");
            bool sucess = ZipService.ZipToFile(fileList.ToArray(), zipName, true, "");
            this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, sucess ? Resources.PR_02 : Resources.ERR_02);
            if (!sucess) return null;

            return zipName;
        }
        /// <summary>
        /// With a path, explorer opens the containing folder with the zip selected; otherwise it
        /// opens the PDF folder.
        /// </summary>
        private void OpenZipDir(string zipName)
        {
            if (string.IsNullOrEmpty(zipName))
                Process.Start("explorer.exe", "\"" + eibStamm.PdfPath + "\"");
            else
                Process.Start("explorer.exe", @"/select, " + "\"" + zipName + "\"");
        }
        /// <summary>
        /// Sets Eibstatus by outcome: 1 when the XML file could not be written, 3 once it is
        /// written, 2 when the service cannot be created or connected, attachments are missing or
        /// delivery fails, and 4 on delivery. Eibmessage holds the running number, the error text
        /// or the returned document id accordingly. A null invoice from EibMaker leaves the record
        /// unchanged.
        /// </summary>
        private void CreateEibInvoice(string groupName, RecordRechnung recRechnung)
        {
            InvokeDataChange((int)EDataProviderEvents.CHANGED_CURRENTNUM, recRechnung);
            IEibInvoiceTypes invoice = eibMaker.CreateEibFile(groupName, recRechnung, eibStamm);
            if (invoice == null)
            {
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_03);
                return;
            }
            string fileName = CreateXmlFile(invoice);
            if (!string.IsNullOrEmpty(fileName))
            {
                fileList.Add(new FileInfo(fileName));
                recRechnung.Eibstatus = 3;
                recRechnung.Eibmessage = invoice.LfdNr;
                this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, Resources.PR_03);
            }
            else
            {
                recRechnung.Eibstatus = 1;
                recRechnung.Eibmessage = Resources.ERR_04 ;
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_04 );
                return;
            }
            // Without immediate sending the record stays at status 3 and the file waits for the
            // zip.
            if (!SendImmediately)
                return;

            if (!CreateEibService())
            {
                recRechnung.Eibstatus = 2;
                recRechnung.Eibmessage = Resources.ERR_09;
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_09);
                return;
            }

            if (!ConnectToEibService())
            {
                recRechnung.Eibstatus = 2;
                recRechnung.Eibmessage = Resources.ERR_10;
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_10);
                return;
            }
            // When attachments are required, a record without any is not sent and gets status 2.
            if (this.AttachmentRequired && (recRechnung.AdditionalAttachments == null || !recRechnung.AdditionalAttachments.Any()))
            {
                recRechnung.Eibstatus = 2;
                recRechnung.Eibmessage = Resources.ERR_08;
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_04);
                return;
            }

            EibResponse response = eib.SyncRechnung(fileName, recRechnung.AdditionalAttachments);
            if (!response.Sucess)
            {
                recRechnung.Eibstatus = 2;
                recRechnung.Eibmessage = response.ErrorMessage;
                this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_05);
                return;
            }
            recRechnung.Eibmessage = response.DocumentId;
            recRechnung.Eibstatus = 4;
            this.InvokeDataChange((int)EDataProviderEvents.CHANGED_FILE, Resources.PR_05);

            // Only after a confirmed delivery are the XML file and its attachments removed from
            // disk.
            DeleteAttachments(fileName, recRechnung.AdditionalAttachments);
        }
        
        /// <summary>
        /// Deletion errors are logged, not thrown, so the delivered status stays; if deleting the
        /// XML file fails, the attachments are left in place.
        /// </summary>
        private static void DeleteAttachments(string fileName, List<FileInfo> attachments)
        {
            try
            {
                File.Delete(fileName);
                if (attachments == null)
                    return;

                foreach (FileInfo attachment in attachments)
                {
                    attachment.Delete();
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus._999);
            }
        }

        /// <summary>
        /// Credentials are looked up per company, so changing Firma between sends uses a different
        /// login on the same service object.
        /// </summary>
        private bool ConnectToEibService()
        {
            Zugangsdaten zugangsdaten = eibStamm.GetZugangsdaten(Firma);
            return eib.ConnectToWebService(zugangsdaten);
        }
        /// <summary>
        /// Writes UTF-8 without a byte order mark into the PDF folder, overwriting any file of the
        /// same name; on any error it logs, reports ERR_04 and returns null, which the caller maps
        /// to status 1.
        /// </summary>
        private string CreateXmlFile(IEibInvoiceTypes invoice)
        {
            try
            {
                string fileName = Path.Combine(eibStamm.PdfPath, invoice.FileName);
                XmlSerializer serializer = new XmlSerializer(invoice.GetType());
                using (StreamWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Create), new UTF8Encoding(false)))
                {
                    serializer.Serialize(writer, invoice);
                }
                return fileName;
            }
            catch (Exception exception)
            {
                SingletonProvider<ErrorList>.Instance.Add(exception, DalnoNor.MessageStatus._999);
                this.InvokeDataChange(-(int)EDataProviderEvents.CHANGED_FILE, Resources.ERR_04);
                return null;
            }
        }

        private bool CheckLicence()
        {
            return true;
        }
        /// <summary>
        /// Posts the record in one transaction and, for delivered invoices (status 4), runs the
        /// RECHNUNG_UEBERNEHMEN procedure with the record id; if either step fails the transaction
        /// is rolled back.
        /// </summary>
        private void StoreToDatabase(RecordRechnung rec)
        {
            using (IDataConnection conn = DbConn.OpenDataConnection())
            {
                using (IDataTransaction trans = conn.GetDataTransaction(false))
                {

                    bool ok = trans.PostUpdates(rec);
                    if (ok && rec.Eibstatus == 4)
                    {
                        SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE RECHNUNG_UEBERNEHMEN (@Id)".Replace("@Id", rec.Id.ToString()));
                        ok = trans.ExecuteCommand(cmd, false);
                    }
                    if (!ok)
                        trans.Rollback();
                }
            }
        }

        /// <summary>
        /// Reads the option strings once; SKONTO_TAGE defaults to 7 and JAHR to the current year
        /// when missing or not an integer, e.g. a JAHR of "abc" gives the current year.
        /// </summary>
        private class EibOptionen
        {
            public EibOptionen(IDataOptionen dmOptionen)
            {
                Programmversion = dmOptionen.GetStrOption("UPD_VERSION");
                Skontotage = int.TryParse(dmOptionen.GetStrOption("SKONTO_TAGE"), out int result) ? result : 7;
                Jahr = (short)(int.TryParse(dmOptionen.GetStrOption("JAHR"), out result) ? result : DateTime.Today.Year);
                PauschalText = dmOptionen.GetStrOption("BEZPAUSCHALE");
            }
            public string Programmversion { get; }
            public int Skontotage { get; }
            public short Jahr { get; }
            public string PauschalText { get; }
        }
        /// <summary>
        /// Creates the service once and reuses it for later invoices; a null result makes the
        /// caller mark status 2, and creation is retried on the next call.
        /// </summary>
        private bool CreateEibService()
        {
            if (eib == null)
            {
                eib = eibMaker.CreateEibService(eibStamm);
                eib?.RegisterObserver(this);
            }
            return eib != null;
        }
    }
}
