/*
 * Supplies the PFirma record set's database list, built from a table definition chosen by the
 * connected database version and loaded through the shared InternalLoadList path.
 */
using BraneRa;
using PDF.Parser.Interfaces;
using PDF.Records;
using PDF.Records.EntityEnhanced;
using PDF.Records.TableEnhanced;
using ScriptEngine;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.RecordSets
{
  public class RsFirma : ParserPersonRecordSet<PFirma>
  {
    public RsFirma(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName)
      : base(cont, scriptData, doOnPrepareLoad, tableName)
    {
    }


    protected override RecordList<PFirma> LoadDbList(string? listName)
    {
      // Same loading path as the other sets. Posting raises DoOnPostChanges, and InternalLoadList
      // attaches the tracking hooks.
      var dbList = new RecordList<PFirma>(listName, DbConn,
        TableFactoryPdf.GetTableFirma(Controller.DevInfo.DbLoader.DbVersion));
      // Each call builds a new list, so this handler is attached once per list and never stacks.
      dbList.PostChanges += DoOnPostChanges;
      InternalLoadList(dbList);
      return dbList;
    }
  }
}
