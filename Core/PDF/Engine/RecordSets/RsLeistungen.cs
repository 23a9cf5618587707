/*
 * Provides the record set for PLeistung rows. LoadDbList, called through the base class, creates a
 * list on the shared connection with a version-matched table definition, routes its posted changes
 * to DoOnPostChanges and loads it.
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
    /// RsLeistungen
    /// </summary>
    public class RsLeistungen : ParserRecordSet<PLeistung>
    {
        /// <summary>
        /// Only forwards its arguments to the ParserRecordSet base.
        /// </summary>
        public RsLeistungen(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        /// <summary>
        /// Table definition follows the loader's database version; the change handler is attached
        /// before loading.
        /// </summary>
        protected override RecordList<PLeistung> LoadDbList(string listName)
        {
            // Each call creates a fresh list, so the handler subscription never stacks on an
            // earlier list.
            RecordList<PLeistung> dbList = new RecordList<PLeistung>(listName, DbConn, TableFactoryPdf.GetTableObjLeistung(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            return dbList;
        }
    }
}
