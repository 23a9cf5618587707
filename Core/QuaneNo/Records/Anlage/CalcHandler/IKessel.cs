/*
 * Declares the contracts that calculation code works with. A measurement links to its IKessel and
 * fuel coefficients. It exposes two reading sets, Em_ and Tl_, each with flue and room
 * temperature, CO2, O2, CO and NOx, plus an O2 reference value. IKessel carries fuel, rating,
 * schedule and emission-limit data and, through ISolrito, three status fields, which
 * ISolritoChanges extends with a change time and two flags.
 */
using System.Runtime.Versioning;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.CalcHandler
{
  /// <summary>
  /// The members have no explicit values, so Siegert is 0 and is the value of an unset field.
  /// </summary>
  public enum Berechnungsformel
  {
    Siegert,
    M7510A,
    M7510B
  }
  public interface IMessung
  {
    IKessel Kessel { get; }
    BrennstoffKoeffizienten Koeffizienten { get; }

    float? Em_abgastemp { get; }
    float? Em_heizraumtemp { get; }
    float? Em_co2 { get; }
    float? Em_o2 { get; }
    /// <summary>
    /// In each reading set, only CO and NOx can be written through this interface; the
    /// temperatures, CO2 and O2 are read-only.
    /// </summary>
    float? Em_co { get; set; }
    float? Em_nox { get; set; }

    float? Tl_abgastemp { get; }
    float? Tl_heizraumtemp { get; }
    float? Tl_co2 { get; }
    float? Tl_o2 { get; }
    float? Tl_co { get; set; }
    float? Tl_nox { get; set; }

    float? O2_bezug { get; }
    string? B05 { get; }
  }
  public interface IKessel : IRecBase, ISolrito
  {
    BrennstoffKoeffizienten Koeffizienten { get; }
    EmissionGrenzHandler GrenzValue { get; }

    string Brennstoffart { get; }
    string Brennstofftyp { get; }
    string Fav { get; }
    float? Nennleistung_max { get; }
    string Warmwasser { get; }
    string Heizung { get; }
    string Beschickungsart { get; }
    string Hdbbetrieb { get; }
    bool AlleMessungenOk { get; }
    short? W_baujahr { get; }
    DateTime? LetzteMessung { get; set; }
    DateTime? NaechsteMessung { get; set; }

    // Anzahl in Intervallen
    short? Intervall { get; set; }

    bool Fossil { get; }

  }
  public enum Brennstofftyp
  {
    Fest,
    Öl,
    Gas,
    Sonst
  }


  /// <summary>
  /// Adds change tracking to the Solrito status fields.
  /// </summary>
  public interface ISolritoChanges : ISolrito
  {
    DateTime? SolritoLastChange { get; }
    bool Error { get; }
    bool AnlageGefunden { get; }
  }
  public interface ISolrito
  {
    DateTime? Hdbdatum { get; }
    string Hdbstatus { get; }
    string Hdberrmess { get; }
  }
}
