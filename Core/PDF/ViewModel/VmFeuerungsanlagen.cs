/*
 * Holds the firing-system data (parties, flues and fireplaces) of one property and year for a
 * view, and writes changes to them back to the database. Prepare or LoadRecord sets the property
 * number and year and clears the cached AnlagenExplorer tree, which the next access reloads from
 * the database. GetNew* helpers and FindFang/FindFeuer read that tree. Save, DeleteAnlage and
 * AktivateAnlage run SQL in one transaction, add a Mobilechanges entry to it, write a log line,
 * and then call Prepare again so the tree is reloaded. Save reads CurrentRecord, so Edit must run
 * before it.
 */
#region Using directives

using System;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo.Records.Anlage.AnlagenExplorer;
using QuaneNo.Records.Anlage.TableEnhanced;
#endregion

namespace PDF.ViewModel
{
   public class VmFeuerungsanlagen : ViewModelBase
   {
      #region Fields

      /// <summary>
      /// Property number set by Prepare; also used as Objekt on the placeholder entries and in
      /// WriteMobileChanges.
      /// </summary>
      private string                                                  objektNr;
      /// <summary>
      /// Year the tree is loaded for; Prepare falls back to the current calendar year.
      /// </summary>
      private short                                                   jahr;
      private RecordFeuerungsAnlage                                   currentRecord;
      /// <summary>
      /// Lazily filled cache; null means it must be reloaded from the database on the next
      /// AnlagenExplorer access.
      /// </summary>
      private ExpObjekt                                               anlagenExplorer;
      #endregion
      #region Constructors

      public VmFeuerungsanlagen(ControllerBase ctrl) : base(ctrl)
      { }

      #endregion
      #region Properties

      protected DbController     Controller => Ctrl as DbController;

      protected IDbConnectionModul DbConn => Controller?.DbConnection;

      public RecordFeuerungsAnlage
                        CurrentRecord => currentRecord;

      #endregion

      #region Methods
      #region Public

      public ExpPartei GetNewPartei()
      {
         return new ExpPartei { Objekt = objektNr, Name1 = "Neue Partei anlegen", Kennung = "N", IsNew = true };
      }
      /// <summary>
      /// The proposed number comes from GetNewFangNr, which loads the tree if it is not cached, so
      /// Prepare must have set objektNr and jahr first.
      /// </summary>
      public ExpFang GetNewFang()
      {
         return new ExpFang { Objekt = objektNr, Typbezeichnung = "Neue Abgasanlage anlegen", Bezeichnung = GetNewFangNr(), IsNew = true };
      }
      public ExpFeuer GetNewFeuer()
      {
         return new ExpFeuer { Objekt = objektNr, Typbezeichnung = "Neue Feuerstätte anlegen", Bezeichnung = GetNewFeuerNr(), IsNew = true };
      }
      /// <summary>
      /// Placeholder for choosing no flue: Bezeichnung is empty, so Save skips the flue id lookup
      /// and drops its update commands.
      /// </summary>
      public ExpFang GetEmptyFang()
      {
         return new ExpFang { Objekt = objektNr, Typbezeichnung = "KEINE Abgasanlage", Bezeichnung = "", IsNew = false };
      }
      public ExpFeuer GetEmptyFeuer()
      {
         return new ExpFeuer { Objekt = objektNr, Typbezeichnung = "KEINE Feuerstätte", Bezeichnung = "", IsNew = false };
      }
      /// <summary>
      /// The first access after Prepare opens its own connection and transaction and fills the tree
      /// for objektNr and jahr; later accesses return the cached instance.
      /// </summary>
      public ExpObjekt AnlagenExplorer
      {
         get
         {
            if (anlagenExplorer == null)
            {
               anlagenExplorer = new ExpObjekt();
               using (var conn = DbConn.OpenDataConnection())
               using (var trans = conn.GetDataTransaction(false))
                  anlagenExplorer.Fill(trans, Controller.DevInfo.DbLoader.DbVersion, objektNr, jahr);
            }
            return anlagenExplorer;
         }

      }

      /// <summary>
      /// An empty or null objekt returns without any change, so the old property, year and cached
      /// tree stay in place.
      /// </summary>
      public void Prepare(string objekt, object jahr = null)
      {
         if (String.IsNullOrEmpty(objekt))
            return;
         objektNr = objekt;
         // Convert.ToInt16 accepts numbers and numeric strings; "2024" gives 2024, and a value
         // above 32767 throws OverflowException.
         if (jahr == null)
            this.jahr = (short)DateTime.Today.Year;
         else this.jahr = Convert.ToInt16(jahr);
         anlagenExplorer = null;
      }

      /// <summary>
      /// A change-info object loads the current year because it passes no year; a plain record
      /// passes its own Objekt and Jahr values. Any other exchange object leaves the state as it
      /// is.
      /// </summary>
      public void LoadRecord()
      {
         if (Ctrl.ExchangeObject is IRecChangeInfo info)
            //kann null sein, gibt aber soweit ich das verstehe kein Problem
            Prepare(info.Objekt,null);
         else if(Ctrl.ExchangeObject is IRecBase rec)
         {
            Prepare(rec.GetValue("Objekt")?.ToString(),rec.GetValue("Jahr"));
         }
      }

      public void Edit(IExpRec rec)
      {
         currentRecord = new RecordFeuerungsAnlage(rec);
      }

      /// <summary>
      /// Only parties, flues and fireplaces are deleted; any other type returns before anything is
      /// written.
      /// </summary>
      public void DeleteAnlage(IExpRec rec)
      {
         if (rec == null)
            return;
         SqlCommand cmd;
         string msg;
         if (rec.ExpTyp == ExpTyp.Partei)
         {
            msg = "Partei";
            cmd = new SqlCommand("DELETE FROM Partei WHERE Objekt=@Objekt AND Id=@Id");
         }
         else if (rec.ExpTyp == ExpTyp.Rauchfang)
         {
            msg = "Rauchfang";
            cmd = new SqlCommand("DELETE FROM Rauchfang WHERE Objekt=@Objekt AND Id=@Id");
         }
         else if (rec.ExpTyp == ExpTyp.Feuerstaette)
         {
            msg = "Feuerstätte";
            cmd = new SqlCommand("DELETE FROM Feuerstaette WHERE Objekt=@Objekt AND Id=@Id");
         }
         else
            return;
         cmd.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10, rec.Objekt));
         cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, 0, rec.Id));
         // rec.ZusatzInfo identifies the deleted entry in both the Mobilechanges row and the log
         // line.
         msg = "Anlagenexplorer: " + msg + " " + rec.ZusatzInfo + " gelöscht";
         using(var conn=DbConn.OpenDataConnection())
         using (var trans = conn.GetDataTransaction(false))
         {
            trans.ExecuteCommand(cmd);
            //no transmit of Mobilechanges
            trans.EnableQueuing(false);
            WriteMobileChanges(trans, msg, rec.Id, UpdateStates.Deleted);
         }
         Controller.HandleAction(CommandEvents.WriteAsLog, msg);
         // Reloads the tree for the same year, so the deleted entry drops out of the view.
         Prepare(rec.Objekt, jahr);
      }

      /// <summary>
      /// Toggles the Altanlage flag: a record with Alt set is written as "N" and logged as
      /// activated, and any other record is written as "J" and logged as deactivated. Any type
      /// other than Rauchfang is treated as a fireplace.
      /// </summary>
      public void AktivateAnlage(IExpFangFeuer rec)
      {
         if (rec == null)
            return;
         SqlCommand cmd;
         if (rec.ExpTyp == ExpTyp.Rauchfang)
            cmd = TableFactoryFeuerungsAnlage.GetFangAktivateCommand(Controller.DevInfo.DbLoader.DbVersion,rec.Alt);
         else
            cmd = new SqlCommand("UPDATE Feuerstaette SET Altanlage=@Alt WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung");
         cmd.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10, rec.Objekt));
         cmd.Parameters.Add(new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 10, rec.Bezeichnung));
         cmd.Parameters.Add(new SqlParameterData("@Alt", System.Data.DbType.String, 1, rec.Alt ? "N" : "J"));
         var aktivstr = rec.Alt ? " aktiviert" : " deaktiviert";
         var msg = "Änderung Anlage: " + (rec.ExpTyp == ExpTyp.Rauchfang ? "Rauchfang" : "Feuerstätte") + " " + rec.ZusatzInfo + aktivstr;
         using(var conn=DbConn.OpenDataConnection())
         using(var trans=conn.GetDataTransaction(!Controller.DevInfo.Config.IsPc))
         {
            trans.ExecuteCommand(cmd);
            WriteMobileChanges(trans, msg, rec.Id, UpdateStates.Updated);
         }
         Controller.HandleAction(CommandEvents.WriteAsLog,msg);
         Prepare(rec.Objekt, jahr);
      }

      /// <summary>
      /// Collects the numbers of all flues in the tree and lets GetNextName derive a new one from
      /// them.
      /// </summary>
      public string GetNewFangNr()
      {
         var fangNrs = AnlagenExplorer.Faenge.Select(k => k.Bezeichnung).ToList();
         return fangNrs.GetNextName();
      }

      public string GetNewFeuerNr()
      {
         var feuerNrs = AnlagenExplorer.Feuerstaetten.Select(k => k.Bezeichnung).ToList();
         return feuerNrs.GetNextName();
      }

      /// <summary>
      /// Writes a party (unless it is the shared entry) and the assignment of flue and fireplace in
      /// one transaction. It returns false for a null party and otherwise the combined result of
      /// the two ExecuteCommand calls.
      /// </summary>
      public bool Save(ExpPartei partei, ExpFang fg, ExpFeuer fe)
      {
         bool retval = true;
         int? persistId = null;
         if (partei == null) return false;
         using (var conn = DbConn.OpenDataConnection())
         using (var trans = conn.GetDataTransaction(!Controller.DevInfo.Config.IsPc))
         {
            if (partei.ExpTyp != ExpTyp.Gemeinsamer)
            {

               // persistId becomes the Mobilechanges reference. A flue or fireplace id assigned
               // below overwrites it, so the last assigned id wins: fireplace, then flue, then
               // party.
               persistId = partei.Id;
               if (partei.IsNew)
                  partei.Id = Controller.DevInfo.DbLoader.GetNextId(trans);
               // The apartment number defaults to the sequence number, so Lfdnr 3 gives Wgsnr "3".
               if (String.IsNullOrEmpty(partei.Wgsnr))
                  partei.Wgsnr = partei.Lfdnr.ToString();
               var parteiCmd = TableFactoryFeuerungsAnlage.GetParteiCommands(Controller.DevInfo.DbLoader.DbVersion);
               parteiCmd.AddParam(new SqlParameterData("@Objekt", System.Data.DbType.String, 10, partei.Objekt));
               // A party without a person id gets a freshly drawn id, which is not written back to
               // partei.
               parteiCmd.AddParam(new SqlParameterData("@Personid", System.Data.DbType.Int32, 0, partei.PersonId ?? Controller.DevInfo.DbLoader.GetNextId(trans)));
               parteiCmd.AddParam(new SqlParameterData("@Id", System.Data.DbType.Int32, 0, partei.Id));
               parteiCmd.AddParam(new SqlParameterData("@Titel", System.Data.DbType.String, 40, partei.Titel));
               parteiCmd.AddParam(new SqlParameterData("@Vorname", System.Data.DbType.String, 40, partei.Vorname));
               parteiCmd.AddParam(new SqlParameterData("@Name1", System.Data.DbType.String, 40, partei.Name1));
               parteiCmd.AddParam(new SqlParameterData("@Lfdnr", System.Data.DbType.Int16, 0, partei.Lfdnr));
               parteiCmd.AddParam(new SqlParameterData("@Stiege", System.Data.DbType.Int32, 10, partei.Stiege));
               parteiCmd.AddParam(new SqlParameterData("@Geschoss", System.Data.DbType.String, 10, partei.Geschoss));
               parteiCmd.AddParam(new SqlParameterData("@Wgsnr", System.Data.DbType.String, 10, partei.Wgsnr));

               retval = trans.ExecuteCommand(parteiCmd);
            }
            if (fg != null && !String.IsNullOrEmpty(fg.Bezeichnung))
            {
               // An entry without an id reuses the id of an existing one with the same number in
               // the cached tree; otherwise it draws a new id.
               if (fg.Id == null)
               {
                  var existing = FindFang(fg.Bezeichnung);
                  fg.Id = existing == null ? Controller.DevInfo.DbLoader.GetNextId(trans) : existing.Id;
                  persistId = fg.Id;
               }
            }
            if (fe != null && !String.IsNullOrEmpty(fe.Bezeichnung))
            {
               if (fe.Id == null)
               {
                  var existing = FindFeuer(fe.Bezeichnung);
                  fe.Id = existing == null ? Controller.DevInfo.DbLoader.GetNextId(trans) : existing.Id;
                  persistId = fe.Id;
               }
            }

            #region sonstiges
            var sqlCommands = TableFactoryFeuerungsAnlage.GetUpdateCommands(Controller.DevInfo.DbLoader.DbVersion);
            // Renaming a flue also moves every fireplace that points to its old number, so the
            // references stay consistent.
            if (fg != null && !String.IsNullOrEmpty(fg.BezeichnungNeu) && fg.BezeichnungNeu != fg.Bezeichnung)
            {
               sqlCommands.SqlCommands.Add(new SqlCommand("UPDATE Rauchfang SET Bezeichnung=@Newfangnr WHERE Objekt=@Objekt AND Bezeichnung=@Fangnr"));
               sqlCommands.SqlCommands.Add(new SqlCommand("UPDATE Feuerstaette SET Rauchfang=@Newfangnr WHERE Objekt=@Objekt AND Rauchfang=@Fangnr"));
            }
            if (fe != null && !String.IsNullOrEmpty(fe.BezeichnungNeu) && fe.BezeichnungNeu != fe.Bezeichnung)
            {
               sqlCommands.SqlCommands.Add(new SqlCommand("UPDATE Feuerstaette SET Bezeichnung=@Newfeuernr WHERE Objekt=@Objekt AND Bezeichnung=@Feuernr"));
            }
            // One parameter set is added for all commands in the batch, including the rename
            // statements appended above; @Fangnr is the old number and @Newfangnr the new one.
            sqlCommands.AddParam(new SqlParameterData("@Objekt", System.Data.DbType.String, 10, partei.Objekt));
            sqlCommands.AddParam(new SqlParameterData("@Fangnr", System.Data.DbType.String, 10, fg?.Bezeichnung));
            sqlCommands.AddParam(new SqlParameterData("@Fangname", System.Data.DbType.String, 255, fg?.Typbezeichnung));
            sqlCommands.AddParam(new SqlParameterData("@Feuernr", System.Data.DbType.String, 10, fe?.Bezeichnung));
            sqlCommands.AddParam(new SqlParameterData("@Feuername", System.Data.DbType.String, 255, fe?.Typbezeichnung));
            sqlCommands.AddParam(new SqlParameterData("@Fangid", System.Data.DbType.Int32, 0, fg?.Id));
            sqlCommands.AddParam(new SqlParameterData("@Feuerid", System.Data.DbType.Int32, 0, fe?.Id));
            sqlCommands.AddParam(new SqlParameterData("@Parteiid", System.Data.DbType.Int32, 0, partei.ExpTyp == ExpTyp.Gemeinsamer ? null : partei.Id));
            sqlCommands.AddParam(new SqlParameterData("@Ftyp", System.Data.DbType.Int16, 0, fg?.Ftyp));
            sqlCommands.AddParam(new SqlParameterData("@Brennstoffart", System.Data.DbType.String, 1, fe?.Brennstoffart));
            sqlCommands.AddParam(new SqlParameterData("@Id", System.Data.DbType.Int32, 0, CurrentRecord.Id));
            sqlCommands.AddParam(new SqlParameterData("@Newfangnr", System.Data.DbType.String, 10, fg?.BezeichnungNeu));
            sqlCommands.AddParam(new SqlParameterData("@Newfeuernr", System.Data.DbType.String, 10, fe?.BezeichnungNeu));

           
            // The factory commands sit at the start of the list: on mobile, indexes 0-1 belong to
            // the flue and 2-3 to the fireplace; otherwise index 0 is the flue and 1 the
            // fireplace. Rename statements are appended after them, so their positions do not
            // shift these indexes.
            if (Controller.DevInfo.DbLoader.DbVersion.Mobile)
            {
                if (String.IsNullOrEmpty(fe?.Bezeichnung))
                {
                    // Removing index 3 before 2, and the fireplace before the flue, keeps the
                    // lower indexes valid; with both numbers empty on mobile, the removals go 3,
                    // 2, 1, 0.
                    sqlCommands.SqlCommands.RemoveAt(3);
                    sqlCommands.SqlCommands.RemoveAt(2);
                }
                if (String.IsNullOrEmpty(fg?.Bezeichnung))
                {
                    sqlCommands.SqlCommands.RemoveAt(1);
                    sqlCommands.SqlCommands.RemoveAt(0);
                }
            }
            else
            {
                if (String.IsNullOrEmpty(fe?.Bezeichnung))
                {
                    sqlCommands.SqlCommands.RemoveAt(1);
                }
                if (String.IsNullOrEmpty(fg?.Bezeichnung))
                {
                    sqlCommands.SqlCommands.RemoveAt(0);
                }
            }
            #endregion

            // Using &= makes the result false when either the party write or this batch reports
            // failure.
            retval &= trans.ExecuteCommand(sqlCommands);
            WriteMobileChanges(trans, "Änderungen am Anlagenexplorer", persistId, UpdateStates.Updated);
         }
         // Reloads the tree after the transaction is disposed, then logs the change.
         Prepare(partei.Objekt, jahr);
         Controller.HandleAction(CommandEvents.WriteAsLog, "Änderung Anlagenexplorer ");
         return retval;
      }

      public IExpFangFeuer FindFang(string fangNr)
      {
         return AnlagenExplorer.FindFang(fangNr);
      }

      public IExpFeuer FindFeuer(string text)
      {
         return AnlagenExplorer.FindFeuer(text);
      }


      /// <summary>
      /// Adds one Mobilechanges row inside the caller's transaction, so it is committed or dropped
      /// together with the data change. Objekt comes from the objektNr field and not from the
      /// changed record.
      /// </summary>
      private void WriteMobileChanges(IDataTransaction trans, string message, int? referenzId, UpdateStates updateState)
      {
         var mobilechanges = new EMobilechanges {Table = TableFactory.GetTableMobilechanges(Controller?.DevInfo.DbLoader.DbVersion)};
         // The row gets its own id from the same id source that Save uses for new entries.
         mobilechanges.Id = Controller?.DevInfo.DbLoader.GetNextId(trans);
         mobilechanges.Datum = DateTime.Now;
         mobilechanges.Idrange = Controller?.DevInfo.DbLoader.DieserAnwender.Idrange;
         mobilechanges.State = (short)updateState;
         // Every entry is filed under the Feuerungsanlage table, whichever table was actually
         // changed.
         mobilechanges.Tabid = (short)Tables.Feuerungsanlage;
         mobilechanges.Objekt = objektNr;
         mobilechanges.Referenzid = referenzId;
         mobilechanges.Msg = message;
         trans.PostUpdates(mobilechanges);
      }




      #endregion
      #endregion
   }
}
