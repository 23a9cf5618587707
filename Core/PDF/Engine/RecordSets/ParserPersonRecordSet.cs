/*
 * Record set whose posting first stores the record's person data through DmStorePerson in the same
 * transaction.
 */
using PDF.Engine.DMHelper;
using PDF.Parser.Interfaces;
using ScriptEngine;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.RecordSets
{

    public abstract class ParserPersonRecordSet<T> : ParserRecordSet<T> where T : IRecBase
    {
        private readonly DmStorePerson dmStorePerson;

        public ParserPersonRecordSet(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName)
            : base(cont, scriptData, doOnPrepareLoad, tableName)
        {
            dmStorePerson = new DmStorePerson(cont);
        }

        protected override bool InternalPostRecord(IDataTransaction trans, IRecBase record)
        {
            // If storing the person fails, the post log is marked as an error with the
            // address-error title, and the record itself is not posted.
            if (!dmStorePerson.StorePerson(trans, record as IRecPersonHolder))
            {
                PostLog.Error = true;
                PostLog.Titel = "Fehler beim Speichern der Adresse";
                return false;
            }
            return base.InternalPostRecord(trans, record);
        }
    }
}
