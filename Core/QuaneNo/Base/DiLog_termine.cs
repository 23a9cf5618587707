/*
 * Data item with three integer ids (Transid, Kbid, Terminid), a DateTime Datum, the strings
 * Mitarbeiter, Kehrsymbol, Infosymbol, Tarif and Zusatzsymbol, and the short values Statusid,
 * Optionen, Kehrmonat, Vonmonat and Nachmonat. Every property is nullable and mapped through
 * DbProperty.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
  #region DataItem
  public class DiLog_termine : DiId {

    [DbProperty]
    public int? Transid { get; set; }

    [DbProperty]
    public int? Kbid { get; set; }

    [DbProperty]
    public int? Terminid { get; set; }

    [DbProperty]
    public DateTime? Datum { get; set; }

    [DbProperty]
    public string? Mitarbeiter { get; set; }

    [DbProperty]
    public string? Kehrsymbol { get; set; }

    [DbProperty]
    public string? Infosymbol { get; set; }

    [DbProperty]
    public short? Statusid { get; set; }

    [DbProperty]
    public short? Optionen { get; set; }

    /// <summary>
    /// Kehrmonat, Vonmonat and Nachmonat are stored as short, and nothing in this item limits their
    /// range.
    /// </summary>
    [DbProperty]
    public short? Kehrmonat { get; set; }

    [DbProperty]
    public short? Vonmonat { get; set; }

    [DbProperty]
    public short? Nachmonat { get; set; }

    [DbProperty]
    public string? Tarif { get; set; }

    [DbProperty]
    public string? Zusatzsymbol { get; set; }

  }
  #endregion


}
