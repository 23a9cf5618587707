/*
 * Runs a resend command given as semicolon-separated text and turns the matching records into
 * change rows. The constructor passes the command to CreateJsonFile, which picks a loader by the
 * first part: appointment records (KEHRUNG and TERMINERLEDIGT), installations (ANLAGE) or reports
 * (BEFUND). Each loader sets a SQL condition and parameters on a table description from the shared
 * tables field, then fills a typed record list inside an open connection and transaction. A
 * non-empty list goes to the matching WriteChanges overload, which adds one JSON change row per
 * record through the same transaction and posts them together. Reports also trigger a
 * WorkerBlobSender export of their file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using Newtonsoft.Json;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo.Records.DataRecords;
using QuaneNo.Records.EntityEnhanced;
using MeldaVex.PlattformExtensions;
using JALVORO.Engine.Tables;

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// Parses a resend command and writes the matching records as new change entries, all in one
    /// transaction per command.
    /// </summary>
    public class WorkerResendData : CtrlBaseModul
    {
        /// <summary>
        /// Only forwarded to report exports; on the PC export path it becomes part of the XML file
        /// name.
        /// </summary>
        private readonly string devName;

        /// <summary>
        /// Returns null when Ctrl is not a DbController, and DevInfo and DbConn then return null as
        /// well.
        /// </summary>
        protected DbController Controller
        {
            get { return this.Ctrl as DbController; }
        }

        protected IDevInfo DevInfo
        {
            get { return Controller?.DevInfo; }
        }

        protected IDbConnectionModul DbConn
        {
            get { return Controller?.DbConnection; }
        }

        /// <summary>
        /// Supplies the table descriptions for all four loaders, which set their condition and
        /// parameter values on the description before filling.
        /// </summary>
        private TableCollection tables = new TablesResendData();
        /// <summary>
        /// All database work runs here, so creating the worker performs the resend. deviceName is
        /// stored first because report exports read it.
        /// </summary>
        public WorkerResendData(ControllerBase cont, string commandString, string deviceName) : base(cont)
        {
            this.devName = deviceName;
            CreateJsonFile(commandString);
        }

        private void CreateJsonFile(string commandString)
        {
            // Command layout is "TYPE;arg1;arg2;...", for example
            // "KEHRUNG;Datum;01.01.2024;31.01.2024". Unknown types do nothing.
            string[] parts = commandString.Split(';');
            if (!parts.Any()) return;

            // ToUpper makes the type name case-insensitive, so "kehrung;Objekt;4711" is handled
            // like "KEHRUNG;Objekt;4711".
            switch (parts[0].ToUpper())
            {
                case "KEHRUNG":
                    this.LoadKehrung(parts, true);
                    break;
                // Shares the appointment loader with KEHRUNG but selects other appointment types
                // and loads inspection records.
                case "TERMINERLEDIGT":
                    this.LoadKehrung(parts, istKehrung: false);
                    break;
                case "ANLAGE":
                    this.LoadAnlage(parts);
                    break;
                case "BEFUND":
                    this.LoadBefunde(parts);
                    break;
            }
        }

        private void LoadBefunde(string[] parts)
        {
            // Beyond the filter name, "OBJEKT" needs a value and "DATUM" two dates.
            // "BEFUND;DATUM;01.01.2024" has only three parts, so it fails both branches and loads
            // with the default condition.
            if (parts.Length < 2)
                return;

            var table = tables.GetTableDescription("BEFUNDE");
            // With no recognised filter the table's default condition is used unchanged.
            if (parts.Length > 2 && "OBJEKT".Equals(parts[1], StringComparison.CurrentCultureIgnoreCase))
            {
                table.SqlCondition = "WHERE Objekt=@Objekt";
                table.GetParameterByName("@Objekt").Value = parts[2];
            }
            else if (parts.Length > 3 && "DATUM".Equals(parts[1], StringComparison.CurrentCultureIgnoreCase))
            {
                table.SqlCondition = "WHERE Datum>=@Vondatum AND Datum<=@Bisdatum";
                // Convert.ToDateTime uses the current culture, so the date text must match it.
                table.GetParameterByName("@Vondatum").Value = Convert.ToDateTime(parts[2]);
                // Unlike the appointment filter, the end date is used as parsed, with no added
                // hours.
                table.GetParameterByName("@Bisdatum").Value = Convert.ToDateTime(parts[3]);
            }

            FillBefunde(table);
        }

        private void FillBefunde(TableDescription table)
        {
            // The external-object handler is attached before Fill, so any value the reports
            // request while loading or serialising is answered by DoOnGetExternalObject.
            var befunde = new RecordList<RecordBefund>(this.DbConn, table);
            befunde.GetExternalObject += DoOnGetExternalObject;

            using (var conn = this.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction())
            {
                // Reading and writing the change rows share this transaction, so both run on the
                // same connection.
                trans.Fill(table, befunde);
                if (befunde.Any())
                    this.WriteChanges(trans, befunde);
            }
        }

        /// <summary>
        /// Answers two kinds of request. "DataDir" gets the DAT folder under the data path. A name
        /// starting with "BlobFileName:" carries a file filter after that 13-character prefix, so
        /// "BlobFileName:*.jpg" yields the filter "*.jpg".
        /// </summary>
        private void DoOnGetExternalObject(object sender, GetObjectEventArgs e)
        {
            if (e.Name.Equals("DataDir"))
            {
                e.Value = System.IO.Path.Combine(this.DevInfo.Config.DataPath, "DAT");
            }
            if (e.Name.StartsWith("BlobFileName:"))
            {
                try
                {
                    // The value is cleared first, so a filter that is not an image, a sender that
                    // is not a report, or an exception all leave null.
                    e.Value = null;
                    string filter = e.Name.Substring(13);
                    if (sender is RecordBefund befund && BlobFileFinder.IsImagefile(filter))
                        e.Value = BlobFileFinder.GetBlobfile(null, befund.Id?.ToString(), filter, befund.Name);
                }
                catch (Exception ex)
                {
                    BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex,
                        BraneRa.DalnoNor.MessageStatus.Critical);
                }
            }
        }

        private void LoadAnlage(string[] parts)
        {
            if (parts.Length < 2)
                return;

            // parts[1] is the object number and parts[2] an optional description.
            // "ANLAGE;123;Kessel" filters on both. "ANLAGE;123" and "ANLAGE;123;Kessel;x" filter
            // on the object only, since the description is used only when there are exactly three
            // parts.
            var table = tables.GetTableDescription("ANLAGE");
            // A third part that is present but empty falls back to the object-only filter.
            if (parts.Length == 3 && !string.IsNullOrEmpty(parts[2]))
                table.SqlCondition = "WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
            else if (parts.Length >= 2)
                table.SqlCondition = "WHERE Objekt=@Objekt";

            table.GetParameterByName("@Objekt").Value = parts[1];
            if (parts.Length == 3 && !string.IsNullOrEmpty(parts[2]))
                table.GetParameterByName("@Bezeichnung").Value = parts[2];

            FillAnlage(table);
        }

        private void FillAnlage(TableDescription table)
        {
            // Unlike reports and appointments, installations get neither an external-object
            // handler nor a load callback.
            var anlagen = new RecordList<RecordAnlage>(DbConn, table);

            using (var conn = this.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction())
            {
                trans.Fill(table, anlagen);
                if (anlagen.Any())
                    this.WriteChanges(trans, anlagen);
            }
        }


        /// <summary>
        /// parts[1] picks the Datum or Objekt filter. Any other filter name keeps the table's
        /// default condition, but the id range below is still applied.
        /// </summary>
        private void LoadKehrung(string[] parts, bool istKehrung)
        {
            // The date filter reads parts[3], so a date command with only three parts does
            // nothing.
            if (parts.Length < 3 || (parts.Length < 4 && parts[1].Equals("Datum", StringComparison.CurrentCultureIgnoreCase)))
                return;

            // KEHRUNG selects type 1 only and TERMINERLEDIGT every type above 1. The text is
            // inlined into both conditions below.
            string termintyp = istKehrung ? "Termintyp=1" : "Termintyp>1";

            TableDescription table = this.tables.GetTableDescription("TERMINERLEDIGT");
            if (parts[1].Equals("Datum", StringComparison.CurrentCultureIgnoreCase))
            {
                table.SqlCondition = "WHERE Datum>=@Vondatum AND Datum<=@Bisdatum AND " + termintyp + " AND ID>=@Vonid AND ID<@Bisid";
                // DateTime.Parse uses the current culture. A date that does not parse throws, and
                // nothing here catches it, so the exception leaves the constructor.
                table.GetParameterByName("@Vondatum").Value = DateTime.Parse(parts[2]);
                // Adding 23 hours makes the end date cover almost the whole final day: "31.01"
                // becomes 31.01 23:00.
                table.GetParameterByName("@Bisdatum").Value = DateTime.Parse(parts[3]).AddHours(23);
            }
            else if (parts[1].Equals("Objekt", StringComparison.CurrentCultureIgnoreCase))
            {
                table.SqlCondition = "WHERE Objekt=@Objekt AND " + termintyp + " AND ID>=@Vonid AND ID<@Bisid";
                table.GetParameterByName("@Objekt").Value = parts[2];
            }

            // Limits the resend to this user's id block: Idrange 3 gives ids 300000000 up to but
            // excluding 400000000. Idrange 21 or more overflows int.
            if (this.DevInfo.DbLoader.DieserAnwender.Idrange.HasValue)
            {
                // The id bounds are assigned only when Idrange has a value; otherwise this method
                // leaves @Vonid and @Bisid untouched.
                int from = this.DevInfo.DbLoader.DieserAnwender.Idrange.Value * 100000000;
                int upto = (this.DevInfo.DbLoader.DieserAnwender.Idrange.Value + 1) * 100000000;
                table.GetParameterByName("@Vonid").Value = from;
                table.GetParameterByName("@Bisid").Value = upto;
            }

            if (istKehrung)
                FillKehrung(table);
            else
                FillUeberpruefung(table);
        }

        private void FillKehrung(TableDescription table)
        {
            var kehrungen = new RecordList<RecordKehrung>(DbConn, table);

            using (var conn = this.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction())
            {
                // DoOnLoad is handed to Fill so that appointment records can get their year before
                // WriteChanges serialises them.
                trans.Fill(table, kehrungen, DoOnLoad);
                if (kehrungen.Any())
                    this.WriteChanges(trans, kehrungen);
            }
        }

        private void FillUeberpruefung(TableDescription table)
        {
            var ueberpruefungen = new RecordList<RecordUeberpruefung>(DbConn, table);

            using (var conn = this.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction())
            {
                trans.Fill(table, ueberpruefungen, DoOnLoad);
                if (ueberpruefungen.Any())
                    this.WriteChanges(trans, ueberpruefungen);
            }
        }

        private void DoOnLoad(ETerminerledigt ke)
        {
            // Records without a year take the current user's year before they are serialised.
            if (!ke.Jahr.HasValue)
                ke.Jahr = DevInfo.DbLoader.DieserAnwender.Jahr;
        }

        /// <summary>
        /// LoadDetails runs on each record before its data item is serialised, so whatever it loads
        /// is included in the JSON.
        /// </summary>
        private void WriteChanges(IDataTransaction trans, IList<RecordKehrung> kehrungen)
        {
            // Each record type writes its changes under its own table id: 600 visits, 601
            // inspections, 602 installations, 603 reports.
            var changes = PrepareTable(trans, 600, out TableDescription table);

            foreach (var kehrung in kehrungen)
            {
                kehrung.GetData<DataTerminErledigt>().LoadDetails(kehrung);
                this.AddChangeRecord(trans, kehrung.Ditem, table, changes);
            }
            // All rows are posted once, after the loop, through the caller's transaction.
            changes.Post(trans);
        }

        private void WriteChanges(IDataTransaction trans, IList<RecordUeberpruefung> ueberpruefungen)
        {
            var changes = PrepareTable(trans, 601, out TableDescription table);

            foreach (var ueberpruefung in ueberpruefungen)
            {
                ueberpruefung.GetData<DataUeberpruefung>().LoadDetails(ueberpruefung);
                this.AddChangeRecord(trans, ueberpruefung.Ditem, table, changes);
            }
            changes.Post(trans);
        }

        private void WriteChanges(IDataTransaction trans, IList<RecordAnlage> anlagen)
        {
            var changes = PrepareTable(trans, 602, out TableDescription table);

            foreach (var anlage in anlagen)
            {
                anlage.GetData<DataAnlage>().LoadDetails(anlage);
                this.AddChangeRecord(trans, anlage.Ditem, table, changes);
            }
            changes.Post(trans);
        }

        private void WriteChanges(IDataTransaction trans, IList<RecordBefund> befunde)
        {
            var changes = PrepareTable(trans, 603, out TableDescription table);

            foreach (var befund in befunde)
            {
                // Outside PC installations, reports without a stored file are skipped, since there
                // is no blob to send.
                if (!befund.DateiVorhanden && !DevInfo.Config.IsPc) continue;

                // The archive id is cleared before serialising, so the receiving device does not
                // get the sender's archive reference.
                befund.Archivid = null;
                this.AddChangeRecord(trans, befund.Ditem, table, changes);

                // A new sender is created for each report on the same controller. On the PC path
                // it opens its own database connections, which are not part of trans.
                WorkerBlobSender blobSender = new WorkerBlobSender(this.Controller);
                // Alongside the change record, the report's file is exported as XML; befund.File
                // is dereferenced, so it must not be null.
                blobSender.PrepareBefund(devName, befund.Objekt, befund.Id?.ToString(), befund.File.FullName, befund.Name);
            }
            // Runs even when every report was skipped, in which case the list holds no rows.
            changes.Post(trans);
        }

        /// <summary>
        /// Builds a fresh TablesChanges for each call, with IsPc choosing its variant. The returned
        /// table is the one the change rows reference and whose TableId they copy as Tabid.
        /// </summary>
        private RecordList<RecordChange> PrepareTable(IDataTransaction trans, short tabid, out TableDescription table)
        {
            var tablesChange = new TablesChanges(DevInfo.Config.IsPc);
            table = tablesChange.GetTableDescription("CHANGES");
            table.TableId = tabid;
            // The change rows themselves must not create further change log entries.
            table.SuppressChangeLog = true;
            return new RecordList<RecordChange>(trans, table);
        }

        /// <summary>
        /// Each row gets a new id from GetNextId within the same transaction. It is marked as
        /// inserted and carries the transaction id, while State 8 and Referenzid 0 are the same for
        /// every row. The row is only added to the list; it is written when the caller posts the
        /// list.
        /// </summary>
        private void AddChangeRecord(IDataTransaction trans, object dataItem, TableDescription table, RecordList<RecordChange> changes)
        {
            var jsonSettings = new JsonSerializerSettings();
            // Ignoring reference loops keeps back-references in the data item from making
            // serialisation throw; null fields are left out.
            jsonSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            jsonSettings.NullValueHandling = NullValueHandling.Ignore;
            // Indented formatting puts each JSON property on its own line in the stored Data text.
            string json = JsonConvert.SerializeObject(dataItem, Formatting.Indented, jsonSettings);

            var rec = new RecordChange
            {
                Id = this.DevInfo.DbLoader.GetNextId(trans),
                Table = table,
                UpdateState = UpdateStates.usInserted,
                State = 8,
                Tabid = table.TableId,
                Transid = trans.TransId,
                Referenzid = 0,
                Data = json
            };
            changes.Add(rec);
        }
    }
}
