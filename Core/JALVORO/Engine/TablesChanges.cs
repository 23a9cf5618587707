/*
 * Declares the SQL text and table layouts that the sync engine works with: the CHANGES queue, the
 * LOG_* change log, Anwender bookkeeping, options, scripts and rewrite queries for Kehrbuch rows.
 * The constructor calls AddNewItem once per logical table and fills the returned TableDescription
 * with select text, an optional condition, order and key, write statements and typed parameters.
 * The variable t is reused, so every setting applies to the item most recently added. The
 * constants are plain statements, kept here next to the layouts.
 */
using System;
using MeldaVex.DBConnection;

namespace JALVORO.Engine;

public class TablesChanges : TableCollection
{
    public const string SQL_UPDATE_LOG_TOSYNC = "UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange";
    /// <summary>
    /// Same row match as the plain status update, but it also records ChainedId in the same
    /// statement.
    /// </summary>
    public const string SQL_UPDATE_LOG_TOSYNC_CHAINED = "UPDATE LOG_TOSYNC SET Status=@Status, ChainedId=@Chainedid WHERE ID=@Id AND IDRANGE=@Idrange";
    public const string SQL_REMOVE_CHANGES = "DELETE FROM CHANGES WHERE ID=@Changeid";
    public const string SQL_DEL_SYNC = "DELETE FROM LOG_TOSYNC WHERE ID=@Id AND IDRANGE=@Idrange";
    public const string SQL_APPLY_SYNC = "UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange";
    /// <summary>
    /// Removes every LOG_TOSYNC row of one IDRANGE, unlike the single-row delete above, which also
    /// needs ID.
    /// </summary>
    public const string SQL_DEL_SYNC_IDRANGE = "DELETE FROM LOG_TOSYNC WHERE IDRANGE=@Idrange";
    public const string SQL_APPLY_NEWSYNC = "EXECUTE PROCEDURE APPLY_NEWSYNC (@Idrange, @Vonid, @Transid)";
    public const string SQL_CHECKANWENDER = "EXECUTE PROCEDURE CHECKANWENDER (@Idrange)";
    public const string SQL_GETNEXTID = "SELECT AKT_G FROM Anwender where IDRange = @Idrange";
    public const string SQL_REFRESH_OBJEKTSTATUS = "EXECUTE PROCEDURE REFRESH_OBJEKTSTATUS(NULL)";
    public const string SQL_REFRESH_TERMINSTATUS = "EXECUTE PROCEDURE REFRESH_TERMINSTATUS(NULL)";
    /// <summary>
    /// Moves rows in the State band 11..19 back by ten so that they fall under the CHANGES
    /// condition State&lt;10 again, e.g. State 12 becomes 2 and is selected on the next read.
    /// </summary>
    public const string SQL_DATENAUFHOLEN = "UPDATE Changes SET State=State-10 WHERE State>10 AND State<20";
    public const string SQL_APPLY_GENERATORID = "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid WHERE IDRANGE=@Idrange AND AKT_CHANGE<@Changeid";
    /// <summary>
    /// Same forward-only rule, but the guard is on AKT_G and both AKT_CHANGE and AKT_G receive the
    /// new id.
    /// </summary>
    public const string SQL_APPLY_GENERATORIDFORMOBILE = "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid, AKT_G=@Changeid WHERE IDRANGE=@Idrange AND AKT_G<@Changeid";
    /// <summary>
    /// Shifts State 101..109 down by 80 into 21..29 (e.g. 105 becomes 25), but only while Cnt is
    /// below 10, so rows that have been retried too often keep their state.
    /// </summary>
    public const string SQL_RETRYFOREIGNKEYS = "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<10";
    /// <summary>
    /// Same shift as the PC variant with a lower retry cap: only rows with Cnt below 5 are moved.
    /// </summary>
    public const string SQL_RETRYFOREIGNKEYS_MOBILE = "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<5";
    /// <summary>
    /// Shifts State 91..99 down by 70 into 21..29 (e.g. 93 becomes 23), again only while Cnt is
    /// below 10.
    /// </summary>
    public const string SQL_RETRYDEADLOCKS = "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<10";
    /// <summary>
    /// strftime with '%Y' is the SQLite date function and yields the four-digit year as text; only
    /// rows whose Jahr is still NULL are filled.
    /// </summary>
    public const string SQL_WRITENULLYEAR = "UPDATE Termin SET Jahr = strftime('%Y', Datum) WHERE Jahr is NULL";
    public const string SQL_WRITENULLYEAR1 = "UPDATE TerminErledigt SET Jahr = strftime('%Y', Datum) WHERE Jahr is NULL";
    /// <summary>
    /// Uses the same band and the same Cnt&lt;10 cap as the PC deadlock statement.
    /// </summary>
    public const string SQL_RETRYDEADLOCKS_MOBILE = "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<10";
    /// <summary>
    /// Moves Typ 5 to 7 for one IDRange; rows with any other Typ are left as they are.
    /// </summary>
    public static string SQL_SET_ANDROID_SUSPENDED = "UPDATE Anwender SET Typ='7' WHERE Typ='5' AND IDRange=@Idrange";
    /// <summary>
    /// Moves Typ 4 to 6 for one IDRange; other Typ values are left unchanged.
    /// </summary>
    public static string SQL_SET_PC_SUSPENDED = "UPDATE Anwender SET Typ='6' WHERE Typ='4' AND IDRange=@Idrange";
    /// <summary>
    /// LETZTEKEHRUNG only advances: the row is written when it has no value yet or an older one,
    /// and STATUSID changes only in that same case.
    /// </summary>
    public const string SQL_OBJEKT_LETZTEKEHRUNG = "UPDATE Objekt SET LETZTEKEHRUNG=@Letztekehrung, STATUSID=@Statusid WHERE Nummer=@Objekt AND (LETZTEKEHRUNG IS NULL OR LETZTEKEHRUNG<@Letztekehrung)";
    public const string SQL_SET_SERVER = "UPDATE Anwender SET Typ=2 WHERE Name=@Name";
    public const string SQL_PREPARESYNC = "EXECUTE PROCEDURE PREPARE_SYNC";
    public const string SQL_PREPARE_MOBILECLIENT = "EXECUTE PROCEDURE PREPARE_MOBILECLIENT(@Clientname, @Jahr, @Devicekey, @Typ, @Options, @Mitarbeiter, @Info)";

    /// <summary>
    /// Builds all table layouts in a fixed order; each item keeps the values set on it until the
    /// next AddNewItem call.
    /// </summary>
    public TablesChanges(bool isPc)
    {
        // The queue reads only pending rows (State<10) in ID order; update and delete address one
        // row by ID.
        TableDescription t = AddNewItem("CHANGES");
        t.SqlSelect = @"SELECT ID, TABID, TRANSID, STATE, ERRORMESS, REFERENZID, Cnt, DATA FROM CHANGES";
        t.SqlCondition = @"WHERE State<10";
        t.PrimaryKey = @"ID";
        t.SqlOrder = @"ORDER BY ID";
        t.SqlUpdate = @"UPDATE Changes SET State=@State, ErrorMess=@Errormess, Cnt=@Cnt WHERE ID=@Id";
        // The insert leaves out Cnt and ErrorMess; those two are written only by the update
        // statement. The line break and padding inside the string are ordinary SQL whitespace.
        t.SqlInsert = "INSERT INTO Changes (ID, TABID, TRANSID, STATE, REFERENZID, DATA)\r\n                                          VALUES (@Id, @Tabid, @Transid, @State, @Referenzid, @Data)";
        t.SqlDelete = @"DELETE FROM Changes WHERE Id=@Id";
        // One parameter list serves select, update, insert and delete, so each placeholder name in
        // those statements must appear here with a matching DbType.
        t.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Tabid", System.Data.DbType.Int16));
        t.Parameters.Add(new SqlParameterData("@Transid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@State", System.Data.DbType.Int16));
        t.Parameters.Add(new SqlParameterData("@Cnt", System.Data.DbType.Int16));
        t.Parameters.Add(new SqlParameterData("@Referenzid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Data", System.Data.DbType.String));
        t.Parameters.Add(new SqlParameterData("@Errormess", System.Data.DbType.String));
        t.IgnoreFillErrors = true;

        t = AddNewItem("TRANSID");
        // GEN_ID with an increment of 0 reads the current value of the CHANGE$ ID generator
        // without advancing it. RDB$DATABASE has a single row, so the result is one row with that
        // id and the current transaction id.
        t.SqlSelect = @"SELECT GEN_ID(CHANGE$ID, 0) ID, CURRENT_TRANSACTION FROM RDB$DATABASE";

        t = AddNewItem("REWRITESTATUS");
        t.SqlSelect = @"Select ObjektID ID, Arbeitsstatus, Terminstatus FROM Objekt_Jahr WHERE Jahr=@Jahr";
        t.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int16));

        t = AddNewItem("LOGACTIVITIES");
        // bin_and(7, Activity_Mode) keeps the low three bits as State (e.g. mode 13 gives 5). The
        // aliases give log rows the CHANGES column names REFERENZID, State and DATA. Only
        // LOG_TOSYNC entries with Status 0 for the given Idrange are joined in.
        t.SqlSelect = "SELECT LA.ID, LA.LOGID REFERENZID, bin_and(7, LA.Activity_Mode) State, LA.TABID, LA.TRANSID, LA.KEYVALUE DATA, LT.TABNAME, LA.JAHR\r\n"
                    + "                            FROM LOG_ACTIVITIES LA\r\n"
                    + "                            JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@Idrange\r\n"
                    + "                            JOIN LOG_TABLES LT ON LA.TABID=LT.TABID";
        t.SqlOrder = "ORDER BY LS.ID";
        t.PrimaryKey = "ID";
        t.Parameters.Add(new SqlParameterData("@Idrange", System.Data.DbType.Int32));

        t = AddNewItem("LOGFIELDS");
        // Returns the changed field values for one log entry (Logid and Tabid), limited to pending
        // entries of the Idrange whose LOG_TOSYNC ID is at or above @Id. ORDER BY 1 sorts by that
        // ID.
        t.SqlSelect = "SELECT LS.ID, bin_and(7, LA.Activity_Mode) State, LF.FieldName, LF.NewValue\r\n"
                    + "                                         FROM Log_Activities LA\r\n"
                    + "                                         JOIN log_Fields LF ON LF.ID=LA.ID\r\n"
                    + "                                         JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@Idrange\r\n"
                    + "                                         WHERE LA.LOGID=@Logid\r\n"
                    + "                                         AND LS.ID>=@Id\r\n"
                    + "                                         AND LA.TABID=@Tabid";
        t.SqlOrder = "ORDER BY 1";
        t.PrimaryKey = "ID";
        t.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Logid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Tabid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Idrange", System.Data.DbType.Int32));

        t = AddNewItem("LOGBLOBFIELDS");
        // Same shape and filters as LOGFIELDS, but the values come from log_BlobFields.
        t.SqlSelect = "SELECT LS.ID, bin_and(7, LA.Activity_Mode) State, LF.FieldName, LF.NewValue\r\n"
                    + "                             FROM Log_Activities LA\r\n"
                    + "                             JOIN log_BlobFields LF ON LF.ID=LA.ID\r\n"
                    + "                             JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@Idrange\r\n"
                    + "                             WHERE LA.LOGID=@Logid \r\n"
                    + "                             AND LS.ID>=@Id\r\n"
                    + "                             AND LA.TABID=@Tabid";
        t.SqlOrder = "ORDER BY 1";
        t.PrimaryKey = "ID";
        t.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Logid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Tabid", System.Data.DbType.Int32));
        t.Parameters.Add(new SqlParameterData("@Idrange", System.Data.DbType.Int32));

        t = AddNewItem("SERVER");
        // Active rows with IDRANGE 0 only.
        t.SqlSelect = @"SELECT ID, NAME, Typ FROM ANWENDER WHERE Aktiv='J' AND IDRANGE=0";

        t = AddNewItem("OPTIONS");
        // The aliases Kennung and Text give all the option queries the same three-column shape.
        t.SqlSelect = @"SELECT ID, Name Kennung, Wert Text FROM Options WHERE Name='USERNAME'";

        t = AddNewItem("MOBILEOPTIONS");
        // A prefix match: every option whose name begins with MOBILE.
        t.SqlSelect = @"SELECT ID, Name Kennung, Wert Text FROM Options WHERE Name LIKE  'MOBILE%'";

        t = AddNewItem("OPTIONSDBVERSION");
        t.SqlSelect = "SELECT ID, Name Kennung, Wert Text FROM Options";
        // The condition limits the general options select to the row with ID 1.
        t.SqlCondition = "WHERE ID=1";

        t = AddNewItem("REWRITEPOOLLEISTUNG");
        // For @Jahr = N this reads activated Kehrbuch rows of year N-1 whose Objekt belongs to a
        // pool of year N-1. It returns the Kehrbuch values together with their Planleistung
        // columns.
        t.SqlSelect = "SELECT K.KBID, P.Objekt, K.Jahr, K.Tarif, P.KehrungPlan, K.Kehrung, K.Mitarbeiter, K.Plantag, K.Kehrtag, K.Versuche,\r\n"
                    + "                            K.Erschwernis, K.Brennstoff, K.Kehrinfo,\r\n"
                    + "                            K.Stk, K.GM, K.Pauschale, K.Zuschlag, K.GebZuschlag, K.Planleistung,\r\n"
                    + "                            K.Planmitarbeiter, P.LfdNr, P.Bezeichnung, P.Text, P.Rechnungstext, P.Jahresmodus, P.JahrNext,\r\n"
                    + "                            P.Kunde, P.ParteiID, P.Rauchfang, P.Feuerstaette, P.LetzteKehrung,\r\n"
                    + "                            P.KURZTEXT, P.TEXTFELD1, P.TEXTFELD2, P.TEXTFELD3, P.GRUPPE\r\n"
                    + "                            FROM Kehrbuch K\r\n"
                    + "                            JOIN Planleistung P ON K.Planleistung=P.ID\r\n"
                    + "                            WHERE K.Aktiviert='J' AND K.Jahr=(@Jahr-1)\r\n"
                    + "                            AND EXISTS (\r\n"
                    + "                               SELECT * FROM PoolObjekt PO\r\n"
                    + "                               JOIN Pool ON PO.PoolID=Pool.ID\r\n"
                    + "                               WHERE PO.Objekt=P.Objekt AND Pool.Jahr=(@Jahr-1))";
        t.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int16));

        t = AddNewItem("REWRITETERMINLEISTUNG");
        // Also reads year N-1 rows for @Jahr = N, but selects them through their Termin links
        // whose date falls in year N rather than through pool membership.
        t.SqlSelect = "SELECT K.KBID, P.Objekt, K.Jahr, K.Tarif, P.KehrungPlan, K.Kehrung, K.Mitarbeiter, K.Plantag, K.Kehrtag, K.Versuche,\r\n"
                    + "                            K.Erschwernis, K.Brennstoff, K.Kehrinfo,\r\n"
                    + "                            K.Stk, K.GM, K.Pauschale, K.Zuschlag, K.GebZuschlag, K.Planleistung,\r\n"
                    + "                            K.Planmitarbeiter, P.LfdNr, P.Bezeichnung, P.Text, P.Rechnungstext, P.Jahresmodus, P.JahrNext,\r\n"
                    + "                            P.Kunde, P.ParteiID, P.Rauchfang, P.Feuerstaette, P.LetzteKehrung,\r\n"
                    + "                            P.KURZTEXT, P.TEXTFELD1, P.TEXTFELD2, P.TEXTFELD3, P.GRUPPE\r\n"
                    + "                            FROM Kehrbuch K\r\n"
                    + "                            JOIN Planleistung P ON K.Planleistung=P.ID\r\n"
                    + "                            JOIN Kehrbuch_Termin KT ON KT.KBID=K.KBID\r\n"
                    + "                            JOIN  Termin T ON T.ID=KT.TerminID\r\n"
                    + "                            WHERE K.Jahr=(@Jahr-1) and U_Year(T.Datum)=@Jahr AND K.Aktiviert='J'";
        t.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int16));

        t = AddNewItem("SCRIPT");
        t.SqlSelect = @"SELECT ID, Typ, Data FROM Script";
        // Both bounds are inclusive, so Typ 20 through 100 are loaded. The delete removes every
        // script row of the given Typ at once.
        t.SqlCondition = @"WHERE Typ>=20 AND Typ<=100";
        t.SqlDelete = "DELETE FROM Script WHERE Typ=@Typ";
        t.Parameters.Add(new SqlParameterData("@Typ", System.Data.DbType.Int32));
    }
}
