/*
 * Declares the explorer node contracts. Flues and fireplaces share a designation, a settable new
 * designation, a type label, a party id and an old-installation flag. Fireplaces add their flue
 * number, fuel and position, and flues add a type code and an exhaust-line flag.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer
{
  public interface IExpFangFeuer : IExpRec
  {
    public string Bezeichnung { get; }
    public string BezeichnungNeu { get; set; }

    public string Typbezeichnung { get; }
    public int? Parteiid { get; }
    public bool Alt { get; }
  }

  public interface IExpFeuer : IExpFangFeuer
  {
    public string Rauchfang { get; }

    public string Brennstoffart { get; }

    public string Lage { get; }
  }
  public interface IExpFang : IExpFangFeuer
  {
    public short? Ftyp { get; set; }

    public bool IstAbgasleitung { get; set; }
  }
  public enum ExpTyp
  {
    Feuerstaette = 0,
    Rauchfang = 1,
    Partei = 2,
    Objekt = 3,
    // installations shared by the whole object (Kennung "O"), not by one party
    Gemeinsamer = Objekt
  }
  public interface IExpRec : ISelectable, IRecObjekt, IRecId
  {
    ExpTyp ExpTyp { get; }

    RecordFeuerungsAnlage FeuerungsAnlage { get; }
    string ZusatzInfo { get; }
  }
}
