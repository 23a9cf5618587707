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
      var dateList = new RecordList<PObjekt>(listName, DbConn,
        TableFactoryPdf.GetTableObj(Controller.DevInfo.DbLoader.DbVersion));
      dateList.PostChanges += DoOnPostChanges;
      InternalLoadList(dateList);
      // Publishes the first loaded record's Nummer to scripts as OBJEKT. With an empty list the
      // property is not set at all.
      if (dateList.Count > 0)
        ScriptData.AddProperty("OBJEKT", dateList[0].Nummer);

      return dateList;
    }
  }
}
