/*
 * Record set for PEingabe, loaded from TableFactoryPdf's Eingabe table for the configured database
 * version. The list is hooked to DoOnPostChanges, wired through InternalLoadList and uses the base
 * matching.
 */
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using ScriptEngine;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.RecordSets
{
  public class RsEingabe : ParserRecordSet<PEingabe>
  {
    public RsEingabe(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName)
      : base(cont, scriptData, doOnPrepareLoad, tableName)
    {
    }


    #region Overrides of ParserRecordSet<PEingabe>

    /// <summary>
    /// Without an override of GetExistingNewRecord, any unsaved record is reused at index 0.
    /// </summary>
    protected override RecordList<PEingabe> LoadDbList(string? listName)
    {
      var dbList = new RecordList<PEingabe>(listName, DbConn,
        TableFactoryPdf.GetTableEingabe(Controller.DevInfo.DbLoader.DbVersion));
      dbList.PostChanges += DoOnPostChanges;
      InternalLoadList(dbList);
      return dbList;
    }

    #endregion
  }
}
