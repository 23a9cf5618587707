/*
 * Records and checks consent in two database tables: one activation row per company (firma)
 * holding seven consent flags, and per-claim warranty rows in a log. Every public method first
 * calls EnsureSchema, which looks the tables and the FIRMA column up in the database's RDB$ system
 * tables through the shared dbConn; if anything is missing, reads report false and writes are
 * skipped and return false. Writes stamp each row with a UTC text timestamp, fixed partner and
 * text-version strings, and the machine and user name. HasWarranty only counts log rows whose text
 * version equals the one WriteWarranty writes.
 */
using System;
using System.Data;
using MeldaVex;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace INK.Engine
{
    /// <summary>
    /// Ergebnis der Plugin-Aktivierung.
    /// </summary>
    public class ConsentActivationResult
    {
        /// <summary>
        /// Each flag is written by WriteActivation as a Int16 column, 1 when true and 0 when false.
        /// </summary>
        public bool TransferConsent { get; set; }
        public bool DebtorAuth { get; set; }
        public bool GeneralWarranty { get; set; }
        public bool AgbAccept { get; set; }
        public bool DseAcknowledge { get; set; }
        public bool EnrichmentNotice { get; set; }
        /// <summary>
        /// Not part of AllMandatoryGranted, so false here still lets the other six count as a full
        /// grant.
        /// </summary>
        public bool MarketingOptIn { get; set; }

        /// <summary>
        /// Alle 6 Pflicht-Consents erteilt; MarketingOptIn ist optional.
        /// </summary>
        public bool AllMandatoryGranted =>
            TransferConsent && DebtorAuth && GeneralWarranty
            && AgbAccept && DseAcknowledge && EnrichmentNotice;
    }

    /// <summary>
    /// Persistenz der plugin-eigenen Consent-Tabellen CONSENT_ACTIVATION
    /// und CONSENT_LOG.
    /// </summary>
    public class ConsentStore
    {
        /// <summary>
        /// Shared by the schema probes, the reads and the inserts; the caller supplies it and the
        /// class never disposes it.
        /// </summary>
        private readonly IDbConnectionModul dbConn;

        /// <summary>
        /// Set only once all three schema checks succeed; while false, every public call repeats
        /// the checks.
        /// </summary>
        private bool schemaEnsured;

        public ConsentStore(IDbConnectionModul dbConnection)
        {
            dbConn = dbConnection;
        }

        /// <summary>
        /// Prüft einmalig, ob das Schema vorhanden ist (beide Tabellen und FIRMA-Spalte).
        /// Das Plugin legt nichts an der DB an; fehlt das Schema, liefern die
        /// Schreibmethoden false.
        /// </summary>
        private bool EnsureSchema()
        {
            // After one success, later calls skip the three system-table queries.
            if (schemaEnsured)
            {
                return true;
            }

            // The && chain stops at the first missing object, so a missing CONSENT_ACTIVATION
            // costs one query, not three.
            schemaEnsured = TableExists("CONSENT_ACTIVATION")
                         && TableExists("CONSENT_LOG")
                         && ColumnExists("CONSENT_ACTIVATION", "FIRMA");
            return schemaEnsured;
        }

        private bool TableExists(string tableName)
        {
            // Only the RDB$RELATION_NAME row is checked; any relation with that name satisfies it.
            return ObjectExists("RDB$RELATIONS", "RDB$RELATION_NAME", tableName);
        }

        private bool ObjectExists(string systemTable, string nameColumn, string objectName)
        {
            // The table and column names go straight into the SQL text and only the searched name
            // is a parameter, so systemTable and nameColumn must stay internal constants.
            TableDescription tdCheck = new TableDescription(systemTable)
            {
                SqlSelect = $"SELECT COUNT(*) FROM {systemTable}",
                SqlCondition = $"WHERE {nameColumn} = @name"
            };
            tdCheck.Parameters.Add(new SqlParameterData("@name", DbType.String, objectName));
            // ExecuteScalar returns the count; Convert.ToInt32 turns it into an int and any count
            // of 1 or more means the object exists.
            return Convert.ToInt32(dbConn.ExecuteScalar(tdCheck)) > 0;
        }

        private bool ColumnExists(string tableName, string columnName)
        {
            // Needs both the table and the column name to match in the same row, so a FIRMA column
            // on another table does not count.
            TableDescription tdCheck = new TableDescription("RDB$RELATION_FIELDS")
            {
                SqlSelect = "SELECT COUNT(*) FROM RDB$RELATION_FIELDS",
                SqlCondition = "WHERE RDB$RELATION_NAME = @table AND RDB$FIELD_NAME = @column"
            };
            tdCheck.Parameters.Add(new SqlParameterData("@table", DbType.String, tableName));
            tdCheck.Parameters.Add(new SqlParameterData("@column", DbType.String, columnName));
            return Convert.ToInt32(dbConn.ExecuteScalar(tdCheck)) > 0;
        }

        /// <summary>
        /// Prüft, ob für die Firma bereits eine Aktivierung vorliegt.
        /// </summary>
        public bool IsActivated(short firma)
        {
            // With the schema missing this reports "not activated" instead of throwing.
            if (!EnsureSchema()) return false;
            TableDescription tdCheck = TableFactoryINK.GetTableConsent_Activation(firma);
            return Convert.ToInt32(dbConn.ExecuteScalar(tdCheck)) > 0;
        }

        /// <summary>
        /// Prüft, ob für den Vorgang eine der beiden Warranty-Checkboxen (Einzelfall oder
        /// Sammelfreigabe) in der aktuellen Textversion erteilt wurde.
        /// </summary>
        public bool HasWarranty(string claimId)
        {
            if (!EnsureSchema()) return false;
            // Only STATE=1 rows from either warranty checkbox, and only for the exact current text
            // version, are counted; rows written under an older version no longer satisfy the
            // check.
            TableDescription tdCheck = new TableDescription("CONSENT_LOG")
            {
                SqlSelect = "SELECT COUNT(*) FROM CONSENT_LOG",
                SqlCondition = @"WHERE CLAIMID=@claim AND STATE=1
  AND CHECKBOXID IN (@cbCase, @cbBulk) AND CONSENTTEXTVERSION=@ctv"
            };
            tdCheck.Parameters.Add(new SqlParameterData("@claim", DbType.String, claimId));
            tdCheck.Parameters.Add(new SqlParameterData("@cbCase", DbType.String, "CB_CASE_WARRANTY"));
            tdCheck.Parameters.Add(new SqlParameterData("@cbBulk", DbType.String, "CB_BULK_WARRANTY"));
            // Must equal the @ctv value in WriteWarranty and WriteActivation, or new grants would
            // never be found.
            tdCheck.Parameters.Add(new SqlParameterData("@ctv", DbType.String, "DE_v1.1_2026-06-09"));
            return Convert.ToInt32(dbConn.ExecuteScalar(tdCheck)) > 0;
        }

        /// <summary>
        /// Schreibt die Consent-Aktivierung. Fehlendes Schema oder DB-Fehler
        /// (via QuickExecuteCommand) → false.
        /// </summary>
        public bool WriteActivation(short firma, ConsentActivationResult r)
        {
            // Without the schema nothing is inserted and the caller gets false, same as a DB
            // error.
            if (!EnsureSchema()) return false;
            SqlCommand sqlCmd = new SqlCommand(@"INSERT INTO CONSENT_ACTIVATION
                                            (TIMESTAMPUTC, FIRMA, PARTNERID, CONSENTTEXTVERSION, AGBVERSION, DSEVERSION,
                                            TRANSFERCONSENT, DEBTORAUTH, GENERALWARRANTY, AGBACCEPT, DSEACKNOWLEDGE,
                                            ENRICHMENTNOTICE, MARKETINGOPTIN, USERNAME)
                                        VALUES
                                            (@ts, @firma, @pid, @ctv, @agb, @dse, @tc, @da, @gw, @aa, @dsa, @en, @mo, @usr)");
            // Timestamp is stored as text, not as a date column type, with second precision.
            sqlCmd.Parameters.Add(new SqlParameterData("@ts", DbType.String, 32, UtcNow()));
            // firma is a short, matching the Int16 column type; the 0 size is passed for every
            // non-string parameter.
            sqlCmd.Parameters.Add(new SqlParameterData("@firma", DbType.Int16, 0, firma));
            sqlCmd.Parameters.Add(new SqlParameterData("@pid", DbType.String, 64, "winchim_PROD"));
            sqlCmd.Parameters.Add(new SqlParameterData("@ctv", DbType.String, 64, "DE_v1.1_2026-06-09"));
            sqlCmd.Parameters.Add(new SqlParameterData("@agb", DbType.String, 64, "AGB_v260325"));
            sqlCmd.Parameters.Add(new SqlParameterData("@dse", DbType.String, 64, "DSE_v2.2_2026"));
            // Flag maps each bool to 1 or 0, e.g. TransferConsent true gives @tc = 1.
            sqlCmd.Parameters.Add(new SqlParameterData("@tc", DbType.Int16, 0, Flag(r.TransferConsent)));
            sqlCmd.Parameters.Add(new SqlParameterData("@da", DbType.Int16, 0, Flag(r.DebtorAuth)));
            sqlCmd.Parameters.Add(new SqlParameterData("@gw", DbType.Int16, 0, Flag(r.GeneralWarranty)));
            sqlCmd.Parameters.Add(new SqlParameterData("@aa", DbType.Int16, 0, Flag(r.AgbAccept)));
            sqlCmd.Parameters.Add(new SqlParameterData("@dsa", DbType.Int16, 0, Flag(r.DseAcknowledge)));
            sqlCmd.Parameters.Add(new SqlParameterData("@en", DbType.Int16, 0, Flag(r.EnrichmentNotice)));
            sqlCmd.Parameters.Add(new SqlParameterData("@mo", DbType.Int16, 0, Flag(r.MarketingOptIn)));
            // Machine and user name are joined by one space into a single value.
            sqlCmd.Parameters.Add(new SqlParameterData("@usr", DbType.String, 64, Environment.MachineName + " " + Environment.UserName));
            // The bool from QuickExecuteCommand is returned unchanged to the caller.
            return dbConn.QuickExecuteCommand(sqlCmd, false);
        }

        /// <summary>
        /// Schreibt eine Warranty-Zustimmung für einen Vorgang in das Log.
        /// Fehlendes Schema oder DB-Fehler (via QuickExecuteCommand) → false.
        /// </summary>
        public bool WriteWarranty(string checkboxId, string claimId, DateTime? defaultSince)
        {
            if (!EnsureSchema()) return false;
            // STATE is the literal 1 here, so every row this method writes counts as granted for
            // HasWarranty when the checkbox ID and version match.
            SqlCommand sqlCmd = new SqlCommand(@"INSERT INTO CONSENT_LOG
                                                 (TIMESTAMPUTC, CHECKBOXID, STATE, CLAIMID, PARTNERID, CONSENTTEXTVERSION, DEFAULTSINCE, USERNAME)
                                                VALUES
                                                 (@ts, @cb, 1, @claim, @pid, @ctv, @ds, @usr)");
            sqlCmd.Parameters.Add(new SqlParameterData("@ts", DbType.String, 32, UtcNow()));
            sqlCmd.Parameters.Add(new SqlParameterData("@cb", DbType.String, 64, checkboxId));
            sqlCmd.Parameters.Add(new SqlParameterData("@claim", DbType.String, 64, claimId));
            sqlCmd.Parameters.Add(new SqlParameterData("@pid", DbType.String, 64, "winchim_PROD"));
            sqlCmd.Parameters.Add(new SqlParameterData("@ctv", DbType.String, 64, "DE_v1.1_2026-06-09"));
            // A missing defaultSince is sent as null; otherwise only the date part is kept, as a
            // 10-character yyyy-MM-dd text.
            sqlCmd.Parameters.Add(new SqlParameterData("@ds", DbType.String, 10, defaultSince.HasValue ? defaultSince.Value.ToString("yyyy-MM-dd") : null));
            sqlCmd.Parameters.Add(new SqlParameterData("@usr", DbType.String, 64, Environment.MachineName + " " + Environment.UserName));
            return dbConn.QuickExecuteCommand(sqlCmd, false);
        }

        /// <summary>
        /// Converts a bool to the Int16 value that the activation flag columns take: true gives 1
        /// and false gives 0.
        /// </summary>
        private static short Flag(bool value) => value ? (short)1 : (short)0;

        /// <summary>
        /// T and Z are not .NET format specifiers and appear as literal characters; the value is
        /// UTC, so the trailing Z matches the clock used.
        /// </summary>
        private static string UtcNow() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
    }
}
