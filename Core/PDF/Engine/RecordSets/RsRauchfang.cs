/*
 * Loads PRauchfang records. It builds a RecordList from TableFactoryPdf's table object for the
 * database version, routes PostChanges to DoOnPostChanges and fills the list through
 * InternalLoadList.
 */
using ScriptEngine.FunctionHandlers;
using PDF.Parser.Interfaces;
using MeldaVex.DBLoader;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using MeldaVex.DBConnection;
using ScriptEngine;
using PDF.Parser;

using QuaneNo.Records.Anlage.EntityEnhanced;
using LorleVel;

namespace PDF.Engine.RecordSets
{
    /// <summary>
    /// RsRauchfang
    /// </summary>
    public class RsRauchfang : ParserRecordSet<PRauchfang>
    {
        public RsRauchfang(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        protected override RecordList<PRauchfang> LoadDbList(string listName)
        {
            RecordList<PRauchfang> dbList = new RecordList<PRauchfang>(listName, DbConn, TableFactoryPdf.GetTableObjFang(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            return dbList;
        }
    }
}
