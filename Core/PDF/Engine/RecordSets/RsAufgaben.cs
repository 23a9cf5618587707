/*
 * Record set for PAufgaben, loaded from TableFactoryPdf's Aufgaben table object for the configured
 * database version. The list is hooked to DoOnPostChanges and wired by InternalLoadList. At index
 * 0 an unsaved record is reused only when its Termintyp matches.
 */
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using ScriptEngine;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.RecordSets
{
  public class RsAufgaben : ParserRecordSet<PAufgaben>
  {
    public RsAufgaben(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName)
      : base(cont, scriptData, doOnPrepareLoad, tableName)
    {
    }


    protected override RecordList<PAufgaben> LoadDbList(string? listName)
    {
      var dbList = new RecordList<PAufgaben>(listName, DbConn,
        TableFactoryPdf.GetTableObjAufgaben(Controller.DevInfo.DbLoader.DbVersion));
      dbList.PostChanges += DoOnPostChanges;
      InternalLoadList(dbList);
      return dbList;
    }

    /// <summary>
    /// An Insert record with a different Termintyp doesn't match, so GetNewRecord appends another
    /// record.
    /// </summary>
    protected override PAufgaben? GetExistingNewRecord(PAufgaben newRec)
    {
      return DbList.FirstOrDefault(p => p.UpdateState == UpdateStates.Insert && p.Termintyp == newRec.Termintyp);
    }
  }
}
