/*
 * Borrows the Messungen collection of the first FEUERSTAETTE record instead of loading its own
 * list, and subscribes to its ItemAdded. Every record from GetNewRecord is linked to that record
 * as owner, so LoadDbList has to run first for the owner to be set.
 */
using System.Collections.Generic;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using ScriptEngine;

using PDF.Parser;
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;

using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using System.Collections;

namespace PDF.Engine.RecordSets
{
  /// <summary>
  /// RsMessungen
  /// </summary>
  public class RsMessungen(DbController cont, IScriptData scriptData, PrepareLoadDelegate doOnPrepareLoad, string tableName) : ParserRecordSet<RecordMessung>(cont, scriptData, doOnPrepareLoad, tableName)
  {
    /// <summary>
    /// Set by LoadDbList; stays null if FEUERSTAETTE is missing or empty, or if its first entry is
    /// not a PFeuerstaette.
    /// </summary>
    private PFeuerstaette? owner;

        protected override RecordList<RecordMessung> LoadDbList(string listName)
        {
      IList feu = ScriptData.GetTable("FEUERSTAETTE");
      owner = feu != null && feu.Count > 0 ? feu[0] as PFeuerstaette : null;
      if (owner != null)
      {
        // Removing before adding keeps one subscription when the list is loaded again for the same
        // owner.
        owner.Messungen!.ItemAdded -= DoOnItemAdded;
        owner.Messungen!.ItemAdded += DoOnItemAdded;
      }


            // Without an owner, null is returned as the list.
            return owner?.Messungen;
        }

    public override IRecBase? GetNewRecord(int recNr, string parameter, bool createNew = false)
    {
      IRecBase rec = base.GetNewRecord(recNr, parameter, createNew);
      // Uses the owner found by the last LoadDbList, which is null before any load.
      rec.OwnerRecord = owner;

      return rec;
    }
  }
}
