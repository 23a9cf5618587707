/*
 * Loads PFeuerstaette records. LoadDbList builds the RecordList from the version-specific table
 * object and subscribes DoOnPostChanges. When a handler was supplied, it also subscribes the
 * external-object handler, then fills the list through InternalLoadList.
 */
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
    /// RsFeuerstaette
    /// </summary>
    public class RsFeuerstaette : ParserRecordSet<PFeuerstaette>
    {
        /// <summary>
        /// Stays null when the constructor without a handler is used, and GetExternalObject is then
        /// not subscribed.
        /// </summary>
        private readonly GetObjectEventHandler doOnExternalObject;

        public RsFeuerstaette(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, GetObjectEventHandler doOnExternalObject, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
            this.doOnExternalObject = doOnExternalObject;
        }

        public RsFeuerstaette(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }
        protected override RecordList<PFeuerstaette> LoadDbList(string listName)
        {
            RecordList<PFeuerstaette> dbList = new RecordList<PFeuerstaette>(listName, DbConn, TableFactoryPdf.GetTableObjFeuer(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            // Attached before InternalLoadList, so the handler is already in place while the list
            // is filled.
            if (doOnExternalObject != null) { dbList.GetExternalObject += doOnExternalObject; }

            InternalLoadList(dbList);

            return dbList;
        }
    }
}
