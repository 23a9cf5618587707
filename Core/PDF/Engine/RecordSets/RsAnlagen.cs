/*
 * Loads PAbgasanlage records for the parser. LoadDbList builds a RecordList with the table object
 * that TableFactoryPdf supplies for the current database version and hooks PostChanges to
 * DoOnPostChanges. When an external-object handler was supplied, it hooks that as well, then fills
 * the list through InternalLoadList.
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
    /// RsAnlagen
    /// </summary>
    public class RsAnlagen : ParserRecordSet<PAbgasanlage>
    {
        /// <summary>
        /// Null when the constructor without a handler is used; GetExternalObject is then left
        /// unsubscribed.
        /// </summary>
        private readonly GetObjectEventHandler doOnExternalObject;

        public RsAnlagen(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, GetObjectEventHandler doOnExternalObject, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
            this.doOnExternalObject = doOnExternalObject;
        }

        public RsAnlagen(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        protected override RecordList<PAbgasanlage> LoadDbList(string listName)
        {
            RecordList<PAbgasanlage> dbList = new RecordList<PAbgasanlage>(listName, DbConn, TableFactoryPdf.GetTableObjAnlagen(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            // Both handlers are attached before InternalLoadList runs, so they are in place during
            // the load.
            if (doOnExternalObject != null) { dbList.GetExternalObject += doOnExternalObject; }

            InternalLoadList(dbList);

            return dbList;
        }
    }
}
