/*
 * Loads PEmission records through a RecordList built from TableFactoryPdf's table object for the
 * database version, with PostChanges routed to DoOnPostChanges. CheckRecord then decides which
 * parsed records keep their update state.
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
    /// RsEmission
    /// </summary>
    public class RsEmission : ParserRecordSet<PEmission>
    {
        public RsEmission(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) :
            base(cont, scriptData, doOnPrepareLoad, tableName)
        {
        }

        protected override RecordList<PEmission> LoadDbList(string listName)
        {
            RecordList<PEmission> dbList = new RecordList<PEmission>(listName, DbConn, TableFactoryPdf.GetTableObjEmission(Controller.DevInfo.DbLoader.DbVersion));
            dbList.PostChanges += DoOnPostChanges;
            InternalLoadList(dbList);
            return dbList;
        }

        /// <summary>
        /// A record keeps its update state only when its key id is not -1 and at least one of
        /// Em_abgastemp and Em_heizraumtemp has a value. For example, key 5 with only
        /// Em_heizraumtemp set stays as it was, while key -1 is always reset to Unchanged.
        /// </summary>
        protected override void CheckRecord(PEmission rec)
        {
            if (rec.GetKeyId() == -1)
            {
                rec.UpdateState = UpdateStates.Unchanged;
                return;
            }
            if (!rec.Em_abgastemp.HasValue && !rec.Em_heizraumtemp.HasValue)
            {
                rec.UpdateState = UpdateStates.Unchanged;
            }
        }
    }
}
