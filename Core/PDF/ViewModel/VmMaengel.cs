/*
 * View model for recording defects against the current master record. The current defect is the
 * record of an EditList taken from the data module's exchange object and kept in editList; the
 * edit methods write through CurrentMangel and post that list. Catalog entries come from the
 * controller's exchange object or lazily from the MANGELINHALT table. They supply number, text,
 * suggestion and deadline. It also lists the object's flues and fireplaces for assignment.
 */
using PDF.Parser.Interfaces;
using PDF.ViewModel.ViewModels;
using ScriptEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;


namespace PDF.ViewModel
{
  public class VmMaengel : ViewModelBase
  {
    #region Felder

    private PDF.Records.EntityEnhanced.PMangel curMangel;
    private EditList editList;
    private IList mangelinhalt;
    #endregion

    #region Parameter

    /// <summary>
    /// Evaluated on every access, so it follows the data module currently in use.
    /// </summary>
    private IParserData pdo => Ctrl.DataProvider.UsedDataModul as IParserData;
    protected DbController Controller { get => Ctrl as DbController; }
    protected IDbConnectionModul DbConn { get => Controller?.DbConnection; }

    #endregion Parameter

    #region Initialisierung

    public VmMaengel(ControllerBase controller)
      : base(controller)
    {
      mangelinhalt = controller.ExchangeObject as IList;
    }

    #endregion Initialisierung

    #region Eigenschaften

    public UpdateStates UpdateState
    {
      get
      {
        // The last known edit list is kept when the exchange object is not one; without any list
        // the state is neutral.
        editList = (pdo?.ExchangeObject as EditList) ?? editList;
        return editList?.UpdateState ?? UpdateStates.neutral;
      }
    }
    /// <summary>
    /// Die Datasource des Fensters MängelBesprechung.
    /// </summary>
    public PDF.Records.EntityEnhanced.PMangel CurrentMangel
    {
      get
      {
        editList = (pdo?.ExchangeObject as EditList) ?? editList; 
        if (editList != null) {
          // Without an edit list, the previously returned defect is returned again.
          curMangel = editList.Record as PDF.Records.EntityEnhanced.PMangel;
        }
        return curMangel;
      }
    }

    #endregion Eigenschaften

    #region Methoden

    public void NewMangel(EMangelinhalt pmi)
    {
      CurrentMangel.Nummer = pmi.Nummer;
      CurrentMangel.Erstelldatum = DateTime.Now;
      CurrentMangel.Beanstandung = true;
      CurrentMangel.Mangelid = pmi.Id;
      CurrentMangel.Zusatz = pmi.Vorschlag;
      CurrentMangel.Text = pmi.Inhalt;
      CurrentMangel.Inhalt = pmi;
      CurrentMangel.Status = 1;
      // The most specific id wins: fireplace, else flue, else object.
      CurrentMangel.Datensatz = pdo.MasterRec.FeuerstaetteId ?? pdo.MasterRec.RauchfangId ?? pdo.MasterRec.ObjektId;
      // A Frist of 14 gives today plus 14 days; a null, zero or negative Frist clears the warning
      // date.
      if ((pmi.Frist ?? 0) > 0) {
        CurrentMangel.Warndatum = DateTime.Today.AddDays(pmi.Frist.Value);
      }
      else {
        CurrentMangel.Warndatum = null;
      }
    }

    public void EditMangel(string text, DateTime? warndatum, bool lebensgefahr, string zusatz, short status)
    {
      CurrentMangel.Warndatum = warndatum;
      CurrentMangel.Lebensgefahr = lebensgefahr;
      CurrentMangel.Zusatz = zusatz;
      CurrentMangel.Text = text;      
      CurrentMangel.Status = status;

      editList.Post();
    }

    /// <summary>
    /// Unlike EditMangel, an empty zusatz leaves the existing suggestion in place, and the record
    /// is marked as added before posting.
    /// </summary>
    public void AddMangel(string text, DateTime? warndatum, bool lebensgefahr, string zusatz, short status)
    {
      CurrentMangel.Erstelldatum = DateTime.Now;
      CurrentMangel.Warndatum = warndatum;
      CurrentMangel.Lebensgefahr = lebensgefahr;
      if (!string.IsNullOrEmpty(zusatz))
      {
        CurrentMangel.Zusatz = zusatz;
      }
      CurrentMangel.Text = text;
      CurrentMangel.Beanstandung = true;
      CurrentMangel.Status = status;
      // With danger to life the warning date is capped at today: a date 10 days ahead becomes
      // today, while earlier or null dates stay.
      if (CurrentMangel.Lebensgefahr) {
        if (CurrentMangel.Warndatum > DateTime.Today) {
          CurrentMangel.Warndatum = DateTime.Today;
        }
      }

      CurrentMangel.UpdateState = UpdateStates.added;
      editList.Post();
    }

    public List<MangelInhaltListModel> Mangelsuche(string nummer, string titel)
    {
      try {
        if (mangelinhalt == null) {
          mangelinhalt = pdo.GetTable("MANGELINHALT");
        }
        if (mangelinhalt == null) {
          return null;
        }

        // Both filters are substring matches, so empty strings match every entry; entries with a
        // null Titel never match. Any exception, for example a null argument, leads to a null
        // result.
        var ret = from EMangelinhalt o in mangelinhalt
                  where o.Nummer.Contains(nummer) && (o.Titel is not null && o.Titel.Contains(titel))
                  select new MangelInhaltListModel(o);
        return ret.ToList();
      }
      catch {
      }
      return null;
    }

    public void LoadFromKatalog(PDF.Records.EntityEnhanced.PMangel rm)
    {
      if (mangelinhalt == null) {
        mangelinhalt = pdo.GetTable("MANGELINHALT");
      }
      if (mangelinhalt == null) {
        return;
      }

      // The defect is left unchanged when no catalog entry has its Mangelid. Unlike NewMangel, a
      // missing Frist keeps the existing warning date, and Status is set only when it is null.
      var rec = (from EMangelinhalt p in mangelinhalt where p.Id == rm.Mangelid select p).FirstOrDefault();
      if (rec != null) {
        rm.Erstelldatum = DateTime.Now;
        rm.Inhalt = rec;
        rm.Nummer = rec.Nummer;
        rm.Text = rec.Inhalt;
        rm.Zusatz = rec.Vorschlag;
        if (rm.Status == null) {
          rm.Status = 1;
        }
        if ((rec.Frist ?? 0) > 0) {
          rm.Warndatum = DateTime.Today.AddDays(rec.Frist.Value);
        }
      }
    }

    public RecordList<RecordKennung> GetFangFeuerZuordnung()
    {
      // Both queries run in one transaction. The first entry, with a null Id, stands for no
      // assignment; flues follow, then fireplaces.
      RecordList<RecordKennung> list = new RecordList<RecordKennung>();
      using (var conn = DbConn.OpenDataConnection()) {
        using (var trans = conn.GetDataTransaction(false)) {
          RecordList<QuaneNo.Records.RecordFang> fang = new RecordList<QuaneNo.Records.RecordFang>();
          var table = QuaneNo.Records.Anlage.TableEnhanced.TableFactoryAnlage.GetFaenge();
          table.GetParameterByName("@Objekt").Value = pdo.MasterRec.Objekt;
          trans.Fill(table, fang);
          RecordList<QuaneNo.Records.RecordFeuer> feuer = new RecordList<QuaneNo.Records.RecordFeuer>();
          table = QuaneNo.Records.Anlage.TableEnhanced.TableFactoryAnlage.GetFeuer();
          table.GetParameterByName("@Objekt").Value = pdo.MasterRec.Objekt;
          trans.Fill(table, feuer);

          list.Add(new RecordKennung() { Id = null, Kennung = "", Name = "" });
          foreach (QuaneNo.Records.RecordFang p in fang) {
            list.Add(new RecordKennung() { Id = p.Id, Kennung = "Fang: ", Name = p.ToDetailString() });
          }
          foreach (QuaneNo.Records.RecordFeuer p in feuer) {
            list.Add(new RecordKennung() { Id = p.Id, Kennung = "Feuerstätte: ", Name = p.ToDetailString() });
          }
        }
      }
      return list;
    }

    public bool PrepareCurrentMangel()
    {
      // Only an added defect with no number yet and a positive Mangelid is filled from the
      // catalog; true means values were loaded.
      if (CurrentMangel != null && CurrentMangel.UpdateState == UpdateStates.added && string.IsNullOrEmpty(CurrentMangel.Nummer)) {
        if ((CurrentMangel.Mangelid ?? 0) > 0) {
          // Aus Katalog laden, sonst werden Werte nicht überschrieben.
          LoadFromKatalog(CurrentMangel);
          return true;
        }
      }
      return false;
    }

    public void Post()
    {
      // editList is set only after UpdateState or CurrentMangel has been read.
      editList.Post();
    }
    #endregion Methoden
  }

  /// <summary>
  /// Wraps a catalog entry for result lists, exposing Nummer and Titel; GetRecord returns the
  /// wrapped entry itself.
  /// </summary>
  public class MangelInhaltListModel
  {
    private readonly EMangelinhalt rmi;

    public MangelInhaltListModel(EMangelinhalt rmi)
    {
      this.rmi = rmi;
    }
    public string Nummer => rmi.Nummer;
    public string Titel => rmi.Titel;
    public EMangelinhalt GetRecord()
    {
      return rmi;
    }
  }
}
