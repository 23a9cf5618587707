/*
 * Loads one object's parties for a given year from two table queries, then flattens the party tree
 * into Feuerungsanlagen. The flat list holds each party, then its flues, each followed by that
 * flue's fireplaces, then the party's own fireplaces. The Faenge and Feuerstaetten properties
 * rebuild flattened views on every read. The Find methods search those views, then each party, by
 * Bezeichnung. All these lists stay empty until Fill has run.
 */
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.TableEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer
{
  public class ExpObjekt : RecordBase
  {
    private readonly RecordList<ExpPartei> parteien = [];
    private readonly RecordList<RecordFeuerungsAnlage> feuerungsanlagen = [];
    public RecordList<ExpPartei> Parteien
    {
      get { return parteien; }
    }
    public RecordList<RecordFeuerungsAnlage> Feuerungsanlagen
    {
      get { return feuerungsanlagen; }
    }
    /// <summary>
    /// Builds a new list on every access, so adding to or removing from it leaves the parties
    /// unchanged.
    /// </summary>
    public RecordList<ExpFang> Faenge
    {
      get
      {
        RecordList<ExpFang> list = [];

        foreach (ExpPartei partei in Parteien)
        {
          foreach (ExpFang fang in partei.Faenge)
            list.Add(fang);
        }
        return list;
      }
    }
    /// <summary>
    /// Within each party, fireplaces under its flues come before the party's own fireplaces, the
    /// same order that Fill uses for Feuerungsanlagen.
    /// </summary>
    public RecordList<ExpFeuer> Feuerstaetten
    {
      get
      {
        RecordList<ExpFeuer> list = [];

        foreach (ExpPartei partei in Parteien)
        {
          foreach (ExpFang fang in partei.Faenge)
          {
            foreach (ExpFeuer fe in fang.Feuerstaetten)
              list.Add(fe);
          }
          foreach (ExpFeuer fe in partei.Feuerstaetten)
            list.Add(fe);
        }
        return list;
      }
    }
    public void Fill(IDataTransaction transaction, DbInfo dbInfo, string objekt, short jahr)
    {
      Parteien.Clear();

      var td = TableFactoryFeuerungsAnlage.GetTableExplorerObjekt(dbInfo);
      td.GetParameterByName("@Objekt").Value = objekt;
      // The year parameter may be missing from the table definition, and then no year value is
      // set.
      var jp = td.GetParameterByName("@Jahr");
      if (jp != null)
        jp.Value = jahr;

      transaction.Fill(td, Parteien);

      // This second query fills the same Parteien list and is given only the object number.
      td = TableFactoryFeuerungsAnlage.GetTableExplorerParteien(dbInfo);
      td.GetParameterByName("@Objekt").Value = objekt;

      transaction.Fill(td, Parteien);

      Feuerungsanlagen.Clear();
      // Each party is filled before its flues and fireplaces are walked, so the rows added below
      // reflect the state that call leaves.
      foreach (var part in Parteien)
      {
        part.Fill(transaction, dbInfo);
        Feuerungsanlagen.Add(new(part));
        foreach (var fang in part.Faenge)
        {
          Feuerungsanlagen.Add(new(fang));
          foreach (var feu in fang.Feuerstaetten)
            Feuerungsanlagen.Add(new(feu));
        }
        foreach (var feu in part.Feuerstaetten)
          Feuerungsanlagen.Add(new(feu));
      }
    }

    public IExpFangFeuer? FindFang(string fangNr)
    {
      // Returns the first match by Bezeichnung, or null if there is none. If the same number
      // appears under several parties, the earliest party in list order wins.
      ExpFang? fang = Faenge.Find(f => f.Bezeichnung == fangNr);
      if (fang != null)
        return fang;
      foreach (var part in Parteien)
      {
        fang = part.Faenge.Find(f => f.Bezeichnung == fangNr);
        if (fang != null)
          return fang;
      }
      return null;
    }
    public IExpFeuer? FindFeuer(string feuerNr)
    {
      ExpFeuer? feuer = Feuerstaetten.Find(f => f.Bezeichnung == feuerNr);
      if (feuer != null)
        return feuer;
      foreach (var part in Parteien)
      {
        feuer = part.Feuerstaetten.Find(f => f.Bezeichnung == feuerNr);
        if (feuer != null)
          return feuer;

        foreach (var fang in part.Faenge)
        {
          feuer = fang.Feuerstaetten.Find(f => f.Bezeichnung == feuerNr);
          if (feuer != null)
            return feuer;
        }
      }
      return null;
    }

  }
}
