/*
 * Records INK consent in two database tables: one activation row per documented consent for a
 * company number, and one log row per set checkbox on a claim. Each public method first calls
 * EnsureSchema. It looks up both tables and the FIRMA column in the system catalog and caches a
 * positive answer in _schemaEnsured. If anything is missing, the method returns false without
 * touching the tables. The inserts use parameterised commands holding a UTC timestamp text, fixed
 * partner and version values, and the machine and user name of the current process.
 */
namespace INK.Engine
{
    using System;
    using System.Data;
    using MeldaVex.DBConnection;
    using MeldaVex.DBLoader;

    /// <summary>
    /// Schreibt und prüft die Einwilligungsdaten in den Tabellen
    /// <c>CONSENT_ACTIVATION</c> und <c>CONSENT_LOG</c>.
    /// </summary>
    public class DataStoreConsent : DataModulBase, IDataStoreConsent
    {
        /// <summary>
        /// Caches only a successful schema check; after a false result every later call queries the
        /// catalog again, so tables created while this instance lives are picked up.
        /// </summary>
        private bool _schemaEnsured;

        /// <summary>
        /// The controller goes to DataModulBase; every query in this class runs through the
        /// inherited DbConn.
        /// </summary>
        public DataStoreConsent(DbController cont)
            : base(cont) { }

        // ------------------------------- Schema-Absicherung -------------------------

        /// <summary>
        /// Prüft beim ersten Zugriff, dass die Einwilligungs-Tabellen samt Spalte
        /// CONSENT_ACTIVATION.FIRMA vorhanden sind. Alle
        /// Einwilligungs-Operationen geben bei fehlender Tabelle false zurück.
        /// </summary>
        private bool EnsureSchema()
        {
            if (_schemaEnsured) return true;
            // All three checks must pass, and && stops at the first missing object, so a missing
            // CONSENT_LOG skips the column query entirely.
            _schemaEnsured = TableExists("CONSENT_ACTIVATION")
                && TableExists("CONSENT_LOG")
                && ColumnExists("CONSENT_ACTIVATION", "FIRMA");
            return _schemaEnsured;
        }

        private bool ColumnExists(string tableName, string columnName)
        {
            // Names are compared exactly as stored in the catalog, so callers pass them in that
            // form, as the uppercase literals in EnsureSchema do; both values go through SqlText
            // to stay inside their string literals.
            string sql = "SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = " +
                         "'" + SqlText(tableName) + "' AND RDB$FIELD_NAME = '" + SqlText(columnName) + "'";
            return Convert.ToInt32(DbConn.ExecuteScalar(sql)) > 0;
        }

        private bool TableExists(string tableName)
        {
            return ObjectExists("RDB$RELATIONS", "RDB$RELATION_NAME", tableName);
        }

        private bool ObjectExists(string systemTable, string nameColumn, string objectName)
        {
            // Only objectName is quoted and escaped; systemTable and nameColumn are placed into
            // the SQL as identifiers, so they must be fixed catalog names like the ones
            // TableExists passes.
            string sql = "SELECT COUNT(*) FROM " + systemTable + " WHERE " + nameColumn + " = " +
                         "'" + SqlText(objectName) + "'";
            // COUNT(*) yields a number; any count above zero means the object exists.
            return Convert.ToInt32(DbConn.ExecuteScalar(sql)) > 0;
        }

        // ------------------------------- Public API ---------------------------------

        /// <summary>
        /// true, wenn INK für die Firma bereits
        /// dokumentiert aktiviert ist.
        /// </summary>
        public bool IsActivated(short firma)
        {
            // Without the schema the answer is false, the same as "not activated", so callers
            // cannot tell the two cases apart.
            if (!EnsureSchema()) return false;
            // The query comes from TableFactoryINK for this company number; its scalar result is
            // converted to int and any value above zero counts as activated.
            TableDescription tb = TableFactoryINK.GetTableConsent_Activation(firma);
            return Convert.ToInt32(DbConn.ExecuteScalar(tb)) > 0;
        }

        /// <summary>
        /// Dokumentiert die Aktivierungs-Einwilligung.
        /// Gibt false bei Fehler zurück.
        /// </summary>
        public bool WriteActivation(short firma, ConsentActivationResult r)
        {
            if (!EnsureSchema()) return false;
            const string sql =
                "INSERT INTO CONSENT_ACTIVATION\r\n" +
                "                                            (TIMESTAMPUTC, FIRMA, PARTNERID, CONSENTTEXTVERSION, AGBVERSION, DSEVERSION,\r\n" +
                "                                            TRANSFERCONSENT, DEBTORAUTH, GENERALWARRANTY, AGBACCEPT, DSEACKNOWLEDGE,\r\n" +
                "                                            ENRICHMENTNOTICE, MARKETINGOPTIN, USERNAME)\r\n" +
                "                                        VALUES\r\n" +
                "                                            (@ts, @firma, @pid, @ctv, @agb, @dse, @tc, @da, @gw, @aa, @dsa, @en, @mo, @usr)";

            // Each placeholder gets a typed parameter; Int16 parameters carry length 0, the
            // timestamp 32 and the identifier texts 64.
            SqlCommand cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameterData("@ts", DbType.String, 32, UtcNow()));
            cmd.Parameters.Add(new SqlParameterData("@firma", DbType.Int16, 0, firma));
            // Partner id and the three version texts are constants, written unchanged into every
            // activation row.
            cmd.Parameters.Add(new SqlParameterData("@pid", DbType.String, 64, "beldadex_PROD"));
            cmd.Parameters.Add(new SqlParameterData("@ctv", DbType.String, 64, "DE_v1.1_2026-06-09"));
            cmd.Parameters.Add(new SqlParameterData("@agb", DbType.String, 64, "AGB_v260325"));
            cmd.Parameters.Add(new SqlParameterData("@dse", DbType.String, 64, "DSE_v2.2_2026"));
            // Each checkbox state is stored as 1 for true and 0 for false via Flag.
            cmd.Parameters.Add(new SqlParameterData("@tc", DbType.Int16, 0, Flag(r.TransferConsent)));
            cmd.Parameters.Add(new SqlParameterData("@da", DbType.Int16, 0, Flag(r.DebtorAuth)));
            cmd.Parameters.Add(new SqlParameterData("@gw", DbType.Int16, 0, Flag(r.GeneralWarranty)));
            cmd.Parameters.Add(new SqlParameterData("@aa", DbType.Int16, 0, Flag(r.AgbAccept)));
            cmd.Parameters.Add(new SqlParameterData("@dsa", DbType.Int16, 0, Flag(r.DseAcknowledge)));
            cmd.Parameters.Add(new SqlParameterData("@en", DbType.Int16, 0, Flag(r.EnrichmentNotice)));
            cmd.Parameters.Add(new SqlParameterData("@mo", DbType.Int16, 0, Flag(r.MarketingOptIn)));
            // USERNAME joins machine and OS user with a space, e.g. machine PC01 and user user1
            // give "PC01 user1".
            cmd.Parameters.Add(new SqlParameterData("@usr", DbType.String, 64, Environment.MachineName + " " + Environment.UserName));

            // The result of QuickExecuteCommand is returned as the method's success flag.
            return DbConn.QuickExecuteCommand(cmd, false);
        }

        /// <summary>
        /// Protokolliert eine gesetzte Einwilligung (STATE = 1) zu einem Auftrag.
        /// </summary>
        public bool WriteWarranty(string checkboxId, string claimId, DateTime? defaultSince)
        {
            if (!EnsureSchema()) return false;
            // STATE is the literal 1 in the SQL, so this method can only log a set checkbox, never
            // a cleared one.
            const string sql =
                "INSERT INTO CONSENT_LOG\r\n" +
                "                                                 (TIMESTAMPUTC, CHECKBOXID, STATE, CLAIMID, PARTNERID, CONSENTTEXTVERSION, DEFAULTSINCE, USERNAME)\r\n" +
                "                                                VALUES\r\n" +
                "                                                 (@ts, @cb, 1, @claim, @pid, @ctv, @ds, @usr)";

            SqlCommand cmd = new SqlCommand(sql);
            cmd.Parameters.Add(new SqlParameterData("@ts", DbType.String, 32, UtcNow()));
            cmd.Parameters.Add(new SqlParameterData("@cb", DbType.String, 64, checkboxId));
            cmd.Parameters.Add(new SqlParameterData("@claim", DbType.String, 64, claimId));
            cmd.Parameters.Add(new SqlParameterData("@pid", DbType.String, 64, "beldadex_PROD"));
            cmd.Parameters.Add(new SqlParameterData("@ctv", DbType.String, 64, "DE_v1.1_2026-06-09"));
            // A null defaultSince becomes a NULL parameter; otherwise the date is written as
            // ten-character yyyy-MM-dd text, matching the parameter length of 10.
            cmd.Parameters.Add(new SqlParameterData("@ds", DbType.String, 10,
                defaultSince.HasValue ? defaultSince.Value.ToString("yyyy-MM-dd") : (object)null));
            cmd.Parameters.Add(new SqlParameterData("@usr", DbType.String, 64, Environment.MachineName + " " + Environment.UserName));

            return DbConn.QuickExecuteCommand(cmd, false);
        }
#region PrivateMethods

        /// <summary>
        /// Returns short because the flag columns are bound as DbType.Int16.
        /// </summary>
        private static short Flag(bool value)
        {
            return (short)(value ? 1 : 0);
        }

        /// <summary>
        /// T and Z are literal characters in the format, so the result has the shape
        /// yyyy-MM-ddTHH:mm:ssZ, 20 characters, within the 32-character parameter.
        /// </summary>
        private static string UtcNow()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's
            // becomes it''s; null becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }
#endregion
    }
}
