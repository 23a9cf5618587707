/*
 * Turns one JSON-serialized appointment record into a list of SQL commands. NewInstance constructs
 * the commander and then calls Initialize, which deserializes the JSON into the requested
 * DataTerminErledigt subtype and fills SqlCommands. The appointment row itself is written as an
 * insert-or-update on TERMINERLEDIGT, together with commands for its related rows: tasks and
 * defects when Termintyp is not 1, or one stored-procedure call per service line when it is 1,
 * plus the order and its work entries in either case. Every generated command has OmitCommandQueue
 * set. If building fails, applyState becomes ApplyMode.Error instead of the result of
 * CheckApplyState.
 */
#nullable disable
using System;
using Newtonsoft.Json;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.DataRecords;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    internal class SQLCommanderJsonKehrungen : SQLCommanderBase
    {
        private short mobOpt;

        protected SQLCommanderJsonKehrungen(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
            : base(record, devInfo)
        {
            mobOpt = mobileOptions;
            // Empties any commands the base constructor may have placed in SqlCommands, so the
            // list holds only what Initialize builds from the JSON.
            SqlCommands.Clear();
        }

        /// <summary>
        /// Constructs the commander and runs Initialize with the same record; T picks the type the
        /// JSON is deserialized into, so callers choose the appointment subtype here.
        /// </summary>
        public static SQLCommanderJsonKehrungen NewInstance<T>(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema) where T : DataTerminErledigt
        {
            var cmd = new SQLCommanderJsonKehrungen(record, devInfo, mobileOptions, dbSchema);
            cmd.Initialize<T>(record);
            return cmd;
        }

        protected void Initialize<T>(RecordChange record) where T : DataTerminErledigt
        {
            // CheckApplyState is consulted only when CreateSqlCommands reports success; a null
            // deserialization result or any exception while building yields ApplyMode.Error.
            applyState = CreateSqlCommands<T>(record.Data) ? CheckApplyState(record) : ApplyMode.Error;
        }

        private bool CreateSqlCommands<T>(string recordData) where T : DataTerminErledigt
        {
            try
            {
                T entity = JsonConvert.DeserializeObject<T>(recordData);
                // A JSON literal null deserializes to null, which is reported as failure rather
                // than producing commands.
                if (entity is null)
                    return false;
                // The main row is upserted into TERMINERLEDIGT keyed on ID, then adapted by
                // ChangeSyntax according to whether the current user is mobile; LoadParams then
                // fills its parameters from the entity.
                SqlCommand cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(SQLCommFolder.SqlSyntaxChanger.CreateInsertOrUpdate("TERMINERLEDIGT", "ID", entity), DevInfo.DbLoader.DieserAnwender.IsMobile);
                cmd.OmitCommandQueue = true;
                SQLCommFolder.SqlSyntaxChanger.LoadParams(cmd, entity);

                // For appointments other than type 1, task commands are added before the
                // TERMINERLEDIGT command; the as-cast yields null when the entity is not a
                // DataUeberpruefung, and CreateAufgabenSql then adds nothing.
                if (entity.Termintyp is not 1) CreateAufgabenSql(entity as DataUeberpruefung);
                SqlCommands.Add(cmd);
                // Type 1 adds one procedure call per service line, and any other type adds defect
                // inserts. For example, Termintyp 2 gives the order AUFGABEN, TERMINERLEDIGT,
                // MANGEL, then AUFTRAG and ARBEIT.
                if (entity.Termintyp is 1) CreateLeistungSql(entity as DataKehrung);
                else CreateMangelSql(entity as DataUeberpruefung);
                CreateAuftragSql(entity);
            }
            catch (Exception ex)
            {
                // Any exception is logged to the shared error list at Debug status and reported as
                // failure, so Initialize sets ApplyMode.Error.
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Debug, null);
                return false;
            }
            return true;
        }

        private void CreateAufgabenSql(DataUeberpruefung kehrung)
        {
            // Nothing is added when the entity is not a DataUeberpruefung or has no task list.
            if (kehrung?.DataAufgaben == null)
                return;
            foreach (DiAufgaben aufgabe in kehrung.DataAufgaben)
            {
                // Tasks are upserted with the composite key OBJEKT, ID, one command per task in
                // list order.
                SqlCommand cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(SQLCommFolder.SqlSyntaxChanger.CreateInsertOrUpdate("AUFGABEN", "OBJEKT, ID", aufgabe), DevInfo.DbLoader.DieserAnwender.IsMobile, true);
                cmd.OmitCommandQueue = true;
                SQLCommFolder.SqlSyntaxChanger.LoadParams(cmd, aufgabe);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateMangelSql(DataUeberpruefung kehrung)
        {
            if (kehrung?.DataMaengel == null)
                return;
            foreach (DiMangel mangel in kehrung.DataMaengel)
            {
                // Defects use CreateInsert without key columns, so each one becomes a plain insert
                // rather than an insert-or-update.
                SqlCommand cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(SQLCommFolder.SqlSyntaxChanger.CreateInsert("MANGEL", mangel), DevInfo.DbLoader.DieserAnwender.IsMobile, true);
                cmd.OmitCommandQueue = true;
                SQLCommFolder.SqlSyntaxChanger.LoadParams(cmd, mangel);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateAuftragSql(DataTerminErledigt kehrung)
        {
            // The property pattern requires both DataAuftrag and its Id to be non-null; without an
            // order id, neither the order nor its work entries are written.
            if (kehrung?.DataAuftrag is not { Id: { } })
                return;
            SqlCommand cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(SQLCommFolder.SqlSyntaxChanger.CreateInsertOrUpdate("AUFTRAG", "ID", kehrung.DataAuftrag), DevInfo.DbLoader.DieserAnwender.IsMobile);
            cmd.OmitCommandQueue = true;
            SQLCommFolder.SqlSyntaxChanger.LoadParams(cmd, kehrung.DataAuftrag);
            SqlCommands.Add(cmd);
            // Work entries are written only together with an order, each as an upsert on ARBEIT
            // keyed by ID.
            foreach (DiArbeit arbeit in kehrung.DataArbeiten)
            {
                cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(SQLCommFolder.SqlSyntaxChanger.CreateInsertOrUpdate("ARBEIT", "ID", arbeit), DevInfo.DbLoader.DieserAnwender.IsMobile);
                cmd.OmitCommandQueue = true;
                SQLCommFolder.SqlSyntaxChanger.LoadParams(cmd, arbeit);
                SqlCommands.Add(cmd);
            }
        }

        private void CreateLeistungSql(DataKehrung kehrung)
        {
            if (kehrung.DataLeistungen == null)
                return;
            // The EXECUTE PROCEDURE text is built once and reused; each service line gets its own
            // command and parameter set.
            var statement = new System.Text.StringBuilder();
            statement.AppendLine("EXECUTE PROCEDURE KEHRUNG_EINTRAGEN2(@Objekt, @Rauchfang, @Feuerstaette, @Kunde, @Parteiid, @Aktiviert, @Jahresmodus,\r\n                     @Jahrnext, @Kehrungplan, @Kbid, @Tarif, @Jahr, @Stk, @Gm, @Zuschlag, @Gebzuschlag, @Pauschale, @Kehrung,\r\n                     @Kehrinfo, @Plantag, @Kehrtag, @Marb, @Versuche, @Lfdnr, @Erschwernis, @Brennstoff, @Text, @Rechnungstext, @Bezeichnung,\r\n                     @Extra, @Terminid, @Datum, @Mitarbeiter, @Monat, @Kehrsymbol, @Infosymbol, @Statusid, @Optionen)");
            foreach (DiVwLeistung leistung in kehrung.DataLeistungen)
            {
                SqlCommand cmd = SQLCommFolder.SqlSyntaxChanger.ChangeSyntax(statement.ToString(), DevInfo.DbLoader.DieserAnwender.IsMobile);
                cmd.Parameters.Add(new SqlParameterData("@Objekt", leistung.Objekt));
                cmd.Parameters.Add(new SqlParameterData("@Rauchfang", leistung.Rauchfang));
                cmd.Parameters.Add(new SqlParameterData("@Feuerstaette", leistung.Feuerstaette));
                cmd.Parameters.Add(new SqlParameterData("@Kunde", leistung.Kunde));
                cmd.Parameters.Add(new SqlParameterData("@Parteiid", leistung.Parteiid));
                // The boolean is stored as the character J or N.
                cmd.Parameters.Add(new SqlParameterData("@Aktiviert", leistung.Aktiviert ? "J" : "N"));
                cmd.Parameters.Add(new SqlParameterData("@Jahresmodus", leistung.Jahresmodus));
                cmd.Parameters.Add(new SqlParameterData("@Jahrnext", leistung.Jahrnext));
                cmd.Parameters.Add(new SqlParameterData("@Kehrungplan", leistung.Kehrungplan));
                cmd.Parameters.Add(new SqlParameterData("@Kbid", leistung.Kbid));
                cmd.Parameters.Add(new SqlParameterData("@Tarif", leistung.Tarif));
                // A service line without its own year falls back to the appointment's year.
                cmd.Parameters.Add(new SqlParameterData("@Jahr", leistung.Jahr ?? kehrung.Jahr));
                cmd.Parameters.Add(new SqlParameterData("@Stk", leistung.Stk));
                cmd.Parameters.Add(new SqlParameterData("@Gm", leistung.Gm));
                cmd.Parameters.Add(new SqlParameterData("@Zuschlag", leistung.Zuschlag));
                cmd.Parameters.Add(new SqlParameterData("@Gebzuschlag", leistung.Gebzuschlag));
                cmd.Parameters.Add(new SqlParameterData("@Pauschale", leistung.Pauschale));
                cmd.Parameters.Add(new SqlParameterData("@Kehrung", leistung.Kehrung));
                cmd.Parameters.Add(new SqlParameterData("@Kehrinfo", leistung.Kehrinfo));
                cmd.Parameters.Add(new SqlParameterData("@Plantag", leistung.Plantag));
                cmd.Parameters.Add(new SqlParameterData("@Kehrtag", leistung.Kehrtag));
                // @Marb takes the service line's employee, while @Mitarbeiter below takes the
                // appointment's employee.
                cmd.Parameters.Add(new SqlParameterData("@Marb", leistung.Mitarbeiter));
                cmd.Parameters.Add(new SqlParameterData("@Versuche", leistung.Versuche));
                cmd.Parameters.Add(new SqlParameterData("@Lfdnr", leistung.Lfdnr));
                cmd.Parameters.Add(new SqlParameterData("@Erschwernis", leistung.Erschwernis));
                cmd.Parameters.Add(new SqlParameterData("@Brennstoff", leistung.Brennstoff));
                cmd.Parameters.Add(new SqlParameterData("@Text", leistung.Text));
                cmd.Parameters.Add(new SqlParameterData("@Rechnungstext", leistung.Rechnungstext));
                cmd.Parameters.Add(new SqlParameterData("@Bezeichnung", leistung.Bezeichnung));
                cmd.Parameters.Add(new SqlParameterData("@Extra", leistung.Extra));
                // These parameters come from the appointment, so they are the same for every
                // service line.
                cmd.Parameters.Add(new SqlParameterData("@Terminid", kehrung.Id));
                cmd.Parameters.Add(new SqlParameterData("@Datum", kehrung.Datum));
                cmd.Parameters.Add(new SqlParameterData("@Mitarbeiter", kehrung.Mitarbeiter));
                cmd.Parameters.Add(new SqlParameterData("@Monat", kehrung.Monat));
                cmd.Parameters.Add(new SqlParameterData("@Statusid", kehrung.Statusid));
                cmd.Parameters.Add(new SqlParameterData("@Optionen", mobOpt));
                // With a date, a month index is derived from the date and the line's Kehrtag and
                // used to pick symbols out of the Kehrung and Kehrinfo values. If either lookup
                // throws, the exception is swallowed and the command keeps only the symbol
                // parameters that were added before it.
                if (kehrung.Datum != null)
                {
                    try
                    {
                        int monat = IndexFunctions.MonatFuerDatum(kehrung.Datum.Value, leistung.Kehrtag);
                        char? symbol = IndexFunctions.KzFuerMonat(leistung.Kehrung, monat);
                        cmd.Parameters.Add(new SqlParameterData("@Kehrsymbol", symbol));
                        symbol = IndexFunctions.KzFuerMonat(leistung.Kehrinfo, monat);
                        cmd.Parameters.Add(new SqlParameterData("@Infosymbol", symbol));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Without a date, the sweep symbol is the fixed S and the info symbol is null.
                    cmd.Parameters.Add(new SqlParameterData("@Kehrsymbol", "S"));
                    cmd.Parameters.Add(new SqlParameterData("@Infosymbol", null));
                }
                cmd.OmitCommandQueue = true;
                SqlCommands.Add(cmd);
            }
        }

    }
}
