/*
 * Four data items, DiMangel, DiMangelgruppe, DiMangelinhalt and DiMangelkatalog, all derive from
 * DiId and mark their properties with DbProperty. Most properties are nullable, but the bool ones
 * are non-nullable and carry DbProperty(DataBaseTypes.SqLite), which tags them with the SqLite
 * database type. DiMangelgruppe is the item that EMangelgruppe wraps.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
  #region DataItem
  public class DiMangel : DiId {

    [DbProperty]
    public int? Datensatz { get; set; }

    [DbProperty]
    public string? Objekt { get; set; }

    [DbProperty]
    public DateTime? Erstelldatum { get; set; }

    [DbProperty]
    public DateTime? Warndatum { get; set; }

    [DbProperty]
    public DateTime? Behebungsdatum { get; set; }

    /// <summary>
    /// As a plain bool, Beanstandung defaults to false and cannot hold null.
    /// </summary>
    [DbProperty(DataBaseTypes.SqLite)]
    public bool Beanstandung { get; set; }

    [DbProperty]
    public int? Tabelle { get; set; }

    [DbProperty]
    public string? Zusatz { get; set; }

    [DbProperty]
    public string? Nummer { get; set; }

    [DbProperty]
    public string? Text { get; set; }

    /// <summary>
    /// Lebensgefahr uses the same SqLite-typed mapping as Beanstandung.
    /// </summary>
    [DbProperty(DataBaseTypes.SqLite)]
    public bool Lebensgefahr { get; set; }

    [DbProperty]
    public int? Terminid { get; set; }

    [DbProperty]
    public int? Parteiid { get; set; }

    [DbProperty]
    public int? Lastchangeid { get; set; }

    [DbProperty]
    public string? Stringfeld { get; set; }

    [DbProperty]
    public short? Lfdnr { get; set; }

    [DbProperty]
    public int? Mangelid { get; set; }

    [DbProperty]
    public int? Erledigtid { get; set; }

    [DbProperty]
    public short? Erfassung { get; set; }

    [DbProperty]
    public short? Status { get; set; }

  }
  #endregion

  #region DataItem
  /// <summary>
  /// Apart from the inherited Id, this item holds only Bez, which EMangelgruppe reads and writes.
  /// </summary>
  public class DiMangelgruppe : DiId {

    [DbProperty]
    public string? Bez { get; set; }

  }
  #endregion

  #region DataItem
  public class DiMangelinhalt : DiId {

    [DbProperty]
    public string? Nummer { get; set; }

    [DbProperty]
    public string? Titel { get; set; }

    [DbProperty]
    public string? Inhalt { get; set; }

    [DbProperty]
    public string? Vorschlag { get; set; }

    [DbProperty]
    public short? Gruppe { get; set; }

    [DbProperty]
    public short? Frist { get; set; }

    /// <summary>
    /// Feuerbeschau, Mobile, Befund, Hinweis and Aktiv all use the SqLite-typed DbProperty and
    /// default to false.
    /// </summary>
    [DbProperty(DataBaseTypes.SqLite)]
    public bool Feuerbeschau { get; set; }

    /// <summary>
    /// Lastchangeid also appears on DiMangel and DiMangelkatalog with the same int? type.
    /// </summary>
    [DbProperty]
    public int? Lastchangeid { get; set; }

    [DbProperty]
    public string? Sortnr { get; set; }

    [DbProperty]
    public string? Gesetz { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Mobile { get; set; }

    /// <summary>
    /// Katalogid is a plain int?, and this class declares no reference to DiMangelkatalog.
    /// </summary>
    [DbProperty]
    public int? Katalogid { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Befund { get; set; }

    [DbProperty]
    public string? Kategorie { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Hinweis { get; set; }

    [DbProperty]
    public string? Zuordnung { get; set; }

    [DbProperty]
    public string? Textchkliste { get; set; }

    [DbProperty]
    public string? Filterchkliste { get; set; }

    [DbProperty]
    public int? Sortierung { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Aktiv { get; set; }

  }
  #endregion

  #region DataItem
  /// <summary>
  /// Item with Bezeichnung, Datum and Lastchangeid, plus two SqLite-typed bool properties, Aktiv
  /// and Inverwendung.
  /// </summary>
  public class DiMangelkatalog : DiId {

    [DbProperty]
    public string? Bezeichnung { get; set; }

    [DbProperty]
    public DateTime? Datum { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Aktiv { get; set; }

    [DbProperty]
    public int? Lastchangeid { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Inverwendung { get; set; }

  }
  #endregion


}
