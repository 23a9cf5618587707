/*
 * Loads PMangel records through a version-specific RecordList wired to DoOnPostChanges. It
 * overrides how a parsed record is judged deleted and how an unsaved new record is matched.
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
    /// RsMangel
    /// </summary>
    public class RsMangel : ParserRecordSet<PMangel>
    {
        public RsMangel(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        protected override RecordList<PMangel> LoadDbList(string listName)
        {
            RecordList<PMangel> dbList = new RecordList<PMangel>(listName, DbConn, TableFactoryPdf.GetTableObjMangel(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            return dbList;
        }

        /// <summary>
        /// A parsed record counts as deleted only when Status is 10 and it has an Id; a Status of
        /// 10 without an Id does not.
        /// </summary>
        protected override bool IsDeleted(PMangel parsedRec)
        {
            return parsedRec.Status == 10 && parsedRec.Id != null;
        }

        /// <summary>
        /// Returns the first record in DbList still in the New state with the same Mangelid, or
        /// null.
        /// </summary>
        protected override PMangel GetExistingNewRecord(PMangel newRec)
        {
            return DbList.FirstOrDefault(p => p.UpdateState == UpdateStates.New && p.Mangelid == newRec.Mangelid);
        }
    }
}
