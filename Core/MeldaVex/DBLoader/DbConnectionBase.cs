/*
 * Base for data modules that post records through the controller's connection. On devices that are
 * not a PC, it also writes a MOBILECHANGES entry for every record posted. InternalPostRecord, also
 * reached as a post event handler through DoOnPostChanges, first builds the change entry with
 * FillChangesEntry. It then posts the record and, if that works, posts the change entry and adds
 * to the PostLog counters. Status text for each change goes out through OnStatusMessage.
 */
using System;
using BraneRa;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using Convert = System.Convert;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Basisclass für alle PC-/Mobile-DataModuls
    /// </summary>
    public class DbConnectionBase:CtrlBaseModul
    {
        /// <summary>
        /// Descriptor of the MOBILECHANGES table. If it is null, records are posted without a
        /// change entry.
        /// </summary>
        private readonly TableDescription tableChanges;

        /// <summary>
        /// Is null when Ctrl is not a DbController, which also makes DevInfo and DbConn null.
        /// </summary>
        protected DbController Controller => Ctrl as DbController;
        protected IDevInfo DevInfo => Controller?.DevInfo;
        protected IDbConnectionModul DbConn => Controller?.DbConnection;
        public PostLog PostLog { get; private set; }

        public DbConnectionBase(DbController cont) : base(cont)
        {
            PostLog = new PostLog();
            var tablesMobileChanges = new TablesMobileChanges();
            tableChanges = tablesMobileChanges.GetTableDescription("MOBILECHANGES");
        }


        protected int GetNextId(IDataTransaction trans)
        {
            return DevInfo.DbLoader.GetNextId(trans);
        }

        protected int GetGenerator(IDataTransaction trans, string genName)
        {
            // Upper-cases the name, doubles any embedded quotes and wraps the result in quotes.
            // For example, gen"a becomes "GEN""A". GEN_ID with step 1 increments the generator and
            // returns its new value; rdb$database has a single row, so the query yields one value.
            var quotedName = "\"" + (genName ?? "").ToUpperInvariant().Replace("\"", "\"\"") + "\"";
            return Convert.ToInt32(trans.ExecuteScalar("SELECT GEN_ID(" + quotedName + ", 1) FROM rdb$database"));
        }

        protected bool DoOnPostChanges(object sender, PostEventArgs<IRecBase> e)
        {
            return InternalPostRecord(e.Transaction, e.Record);
        }

        protected virtual bool InternalPostRecord(IDataTransaction trans, IRecBase record)
        {


            // Each flag is 0 or 1, so it can be added straight to the PostLog counters.
            var deleted = record.UpdateState == UpdateStates.Deleted ? 1 : 0;
            var inserted = record.UpdateState == UpdateStates.New ? 1 : 0;
            var updated = record.UpdateState == UpdateStates.Update ? 1 : 0;

            // Error is reset for every record, so it reflects only the most recent post.
            PostLog.Error = false;

            // The entry is built before the post, so its message uses the record's state from
            // before posting.
            var changesRec = FillChangesEntry(record as IRecChangeInfo, trans);

            if (trans.PostUpdates(record.Table, record))
            {
                // Without a change table, a successful post returns true and the counters are not
                // touched.
                if (tableChanges == null)
                    return true;

                if (changesRec != null)
                {
                    //Wenn ReferenzId nicht gefüllt ist, dies mit null initalisieren, sonst gibt es Exception
                    //wenn eine PK als referenz herhalten muss
                    if (changesRec.Referenzid == null)
                        changesRec.Referenzid = 0;


                    // A second id is drawn here and replaces the one FillChangesEntry assigned.
                    changesRec.Id = GetNextId(trans);
                    if (trans.PostUpdates(changesRec.Table, changesRec))
                    {
                        // The counters only go up when the change entry is posted too. On a PC
                        // there is no entry, so the counters stay at zero.
                        PostLog.CntDeletes += deleted;
                        PostLog.CntInserts += inserted;
                        PostLog.CntUpdates += updated;
                    }
                }

                return true;
            }

            // Error becomes true only when posting the record itself fails.
            PostLog.Error = true;
            return false;
        }

        protected EMobilechanges FillChangesEntry(IRecChangeInfo record, IDataTransaction trans)
        {
            // Returns null for records that do not implement IRecChangeInfo and for every record
            // on a PC.
            if(record == null)
                return null;

            if (DevInfo.Config.IsPc)
                return null;

            try
            {
                var mobChanges = new EMobilechanges
                {
                    Table = tableChanges,
                    Datum = DateTime.Now,
                    Idrange = DevInfo.DbLoader.DieserAnwender.Idrange,
                    State = (short)record.UpdateState,
                    Referenzid = record.Id,
                    Objekt = record.Objekt,
                    Tabid = record.Table?.TableId
                };


                mobChanges.Id = GetNextId(trans);



                if (string.IsNullOrEmpty(mobChanges.Objekt))
                    mobChanges.Objekt = DevInfo.Config.GetUserProperty("Objektnummer").ToString();

                // Table ids above 1000 are reduced by 1000; for example, 1012 is stored as 12.
                if (mobChanges.Tabid > 1000)
                    mobChanges.Tabid = (short?)(mobChanges.Tabid - 1000);


                // For any other update state, Msg stays null.
                if (record.UpdateState == UpdateStates.New)
                    mobChanges.Msg = $"Neuanlage {record.Table?.Tablename}: {record.GetChangeInfo()}";
                else if (record.UpdateState == UpdateStates.Deleted)
                    mobChanges.Msg = $"Gelöscht {record.Table?.Tablename}: {record.GetChangeInfo()}";
                else if (record.UpdateState == UpdateStates.Update)
                    mobChanges.Msg = $"Änderung {record.Table?.Tablename}: {record.GetChangeInfo()}";

                // The status message with id 101 is raised even if the later posting fails.
                InvokeStatusMessage(101, mobChanges.Msg);

                return mobChanges;
            }
            catch (Exception e)
            {
                // Any failure is logged and null is returned, so the record is still posted, only
                // without a change entry.
                SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.Error);
                return null;
            }
        }

        public event StatusMessageEventHandler OnStatusMessage;

        protected void InvokeStatusMessage(int messid, string messtxt)
        {
            OnStatusMessage?.Invoke(this, new StatusMessageEventArgs(messid, messtxt));
        }
    }

    /// <summary>
    /// Helperklasse für die Speicherung in der MOBIELCHANGES
    /// </summary>
    public class PostLog
    {
        /// <summary>
        /// Post counters filled by InternalPostRecord; Cnt is their sum.
        /// </summary>
        public int CntUpdates { get; set; }

        public int CntInserts { get; set; }

        public int CntDeletes { get; set; }
        public int Cnt => CntUpdates + CntInserts + CntDeletes;

        public string Name { get; set; }

        public string Titel { get; set; }

        public bool Error { get; set; }

        /// <summary>
        /// Resets the counters, the error flag and Titel, but leaves Name as it is.
        /// </summary>
        public void Clear()
        {
            Error = false;
            CntDeletes = 0;
            CntInserts = 0;
            CntUpdates = 0;
            Titel = null;
        }
    }
}
