/*
 * Provides the record set for PMangelinhalt rows in the same pattern as the other parser record
 * sets. LoadDbList builds a list with the table definition for the current database version,
 * subscribes DoOnPostChanges and lets InternalLoadList fill it.
 */
using ScriptEngine.FunctionHandlers;
using PDF.Parser.Interfaces;
using MeldaVex.DBLoader;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using MeldaVex.DBConnection;
using ScriptEngine;
using PDF.Parser;


namespace PDF.Engine.RecordSets
{
    /// <summary>
    /// RsMangelinhalt
    /// </summary>
    public class RsMangelinhalt : ParserRecordSet<PMangelinhalt>
    {
        /// <summary>
        /// Adds nothing to construction; all arguments go to the ParserRecordSet base.
        /// </summary>
        public RsMangelinhalt(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        /// <summary>
        /// Table definition follows the loader's database version; the change handler is attached
        /// before loading.
        /// </summary>
        protected override RecordList<PMangelinhalt> LoadDbList(string listName)
        {
            RecordList<PMangelinhalt> dbList = new RecordList<PMangelinhalt>(listName, DbConn, TableFactoryPdf.GetTableObjMangelinhalt(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            // The returned list is the one already subscribed and loaded.
            return dbList;
        }
    }
}
