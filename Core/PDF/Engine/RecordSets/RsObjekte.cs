/*
 * Record set for PObjekt, built on ParserPersonRecordSet and loaded from TableFactoryPdf's object
 * table for the configured database version. After loading, the first record's Nummer is published
 * to the script as "OBJEKT".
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
  public class RsObjekte : ParserPersonRecordSet<PObjekt>
  {
    public RsObjekte(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName)
      : base(cont, scriptData, doOnPrepareLoad, tableName)
    {
    }

    protected override RecordList<PObjekt> LoadDbList(string? listName)
    {
      var dbList = new RecordList<PObjekt>(listName, DbConn,
        TableFactoryPdf.GetTableObj(Controller.DevInfo.DbLoader.DbVersion));
      dbList.PostChanges += DoOnPostChanges;
      InternalLoadList(dbList);
      // An empty list sets no OBJEKT property.
      if (dbList.Count > 0)
        ScriptData.AddProperty("OBJEKT", dbList[0].Nummer);

      return dbList;
    }
  }
}
