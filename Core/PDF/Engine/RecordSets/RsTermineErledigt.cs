/*
 * Loads PTerminErledigt records through a version-specific RecordList wired to DoOnPostChanges.
 * New records are matched by Termintyp.
 */
using System.Linq;

using ScriptEngine.FunctionHandlers;
using PDF.Parser.Interfaces;
using MeldaVex.DBLoader;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using MeldaVex.DBConnection;
using ScriptEngine;
using PDF.Parser;
using LorleVel;


namespace PDF.Engine.RecordSets
{
    /// <summary>
    /// RsTermineErledigt
    /// </summary>
    public class RsTermineErledigt : ParserRecordSet<PTerminErledigt>
    {
        public RsTermineErledigt(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        protected override RecordList<PTerminErledigt> LoadDbList(string listName)
        {
            RecordList<PTerminErledigt> dbList = new RecordList<PTerminErledigt>(listName, DbConn, TableFactoryPdf.GetTableObjErledigt(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            return dbList;
        }

        /// <summary>
        /// Returns the first record in DbList still in the New state with the same Termintyp, or
        /// null; so at most one match per Termintyp is returned.
        /// </summary>
        protected override PTerminErledigt GetExistingNewRecord(PTerminErledigt newRec)
        {
            return DbList.FirstOrDefault(p => p.UpdateState == UpdateStates.New && p.Termintyp == newRec.Termintyp);
        }
    }
}
