using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
  /// <summary>
  /// Columns of a tenant or unit row. Person links to a person record by its integer id.
  /// </summary>
  public class DiPartei : DiId
  {
    [DbProperty]
    public string Objekt { get; set; }
    [DbProperty]
    public string Wgsnr { get; set; }
    [DbProperty]
    public int? Person { get; set; }
    [DbProperty]
    public string Kunde { get; set; }
    [DbProperty]
    public string Stiege { get; set; }
    [DbProperty]
    public string Geschoss { get; set; }
    /// <summary>
    /// ReadOnly marks Sortwgsnr as a column that is read but not written.
    /// </summary>
    [DbProperty(ReadOnly = true)]
    public string Sortwgsnr { get; set; }
    [DbProperty]
    public string Outlookid { get; set; }
    [DbProperty]
    public Int16? Lfdnr { get; set; }
    /// <summary>
    /// Kehrkarte and Parteinameaufrechnung are tied to MySql through DataBaseTypes.MySql, and
    /// unlike the other fields they are not nullable.
    /// </summary>
    [DbProperty(DataBaseTypes.MySql)]
    public Boolean Kehrkarte { get; set; }
    [DbProperty]
    public int? Lastchangeid { get; set; }
    [DbProperty]
    public string Objekttyp { get; set; }
    [DbProperty]
    public string Freitext { get; set; }
    [DbProperty]
    public int? Gwz1 { get; set; }
    [DbProperty]
    public int? Gwz2 { get; set; }
    [DbProperty]
    public int? Gwz3 { get; set; }
    [DbProperty(DataBaseTypes.MySql)]
    public Boolean Parteinameaufrechnung { get; set; }
    [DbProperty]
    public DateTime? Bearbeitungdatum { get; set; }
    [DbProperty]
    public string Bearbeitungkz { get; set; }
  }

  /// <summary>
  /// Columns of a person row. Adresse holds an address id, not the address text.
  /// </summary>
  public class DiPerson : DiId
  {
    [DbProperty]
    public string Name1 { get; set; }
    [DbProperty]
    public string Name2 { get; set; }
    [DbProperty]
    public string Name3 { get; set; }
    [DbProperty]
    public int? Adresse { get; set; }
    [DbProperty]
    public string Tel1 { get; set; }
    [DbProperty]
    public string Tel2 { get; set; }
    [DbProperty]
    public string Email { get; set; }
    [DbProperty]
    public int? Blz { get; set; }
    [DbProperty]
    public string Ktonr { get; set; }
    [DbProperty]
    public string Fax { get; set; }
    [DbProperty]
    public string Titel { get; set; }
    [DbProperty]
    public string Anrede { get; set; }
    [DbProperty]
    public string Vorname { get; set; }
    [DbProperty]
    public Int16? Hnr { get; set; }
    [DbProperty]
    public string Hnrtxt { get; set; }
    [DbProperty]
    public string Www { get; set; }
    [DbProperty]
    public string Kennwort { get; set; }
    [DbProperty]
    public int? Lastchangeid { get; set; }
    [DbProperty]
    public string Tel3 { get; set; }
    [DbProperty]
    public Int16? Smsindex { get; set; }
    [DbProperty]
    public string Email2 { get; set; }
    [DbProperty]
    public Int16? Emailpermission { get; set; }
  }

  /// <summary>
  /// A person merged with address and place fields in one row. The column set combines fields from
  /// the person and place items.
  /// </summary>
  public class DiPersonendaten : DiId
  {
    [DbProperty]
    public string Titelname { get; set; }
    [DbProperty]
    public string Name1 { get; set; }
    [DbProperty]
    public string Name2 { get; set; }
    [DbProperty]
    public string Name3 { get; set; }
    [DbProperty]
    public string Vorname { get; set; }
    [DbProperty]
    public string Titel { get; set; }
    [DbProperty]
    public string Anrede { get; set; }
    [DbProperty]
    public int? Adresseid { get; set; }
    [DbProperty]
    public string Tel1 { get; set; }
    [DbProperty]
    public string Tel2 { get; set; }
    [DbProperty]
    public string Tel3 { get; set; }
    [DbProperty]
    public string Email { get; set; }
    [DbProperty]
    public string Email2 { get; set; }
    [DbProperty]
    public Int16? Emailpermission { get; set; }
    [DbProperty]
    public Int16? Smsindex { get; set; }
    [DbProperty]
    public string Fax { get; set; }
    [DbProperty]
    public string Strasse { get; set; }
    [DbProperty]
    public Int16? Hnr { get; set; }
    [DbProperty]
    public string Hnrtxt { get; set; }
    [DbProperty]
    public string Hausnr { get; set; }
    [DbProperty]
    public string Anschrift { get; set; }
    [DbProperty]
    public int? Ortid { get; set; }
    [DbProperty]
    public string Plz { get; set; }
    [DbProperty]
    public string Ort { get; set; }
    [DbProperty]
    public string Staat { get; set; }
    [DbProperty]
    public string Bezirk { get; set; }
    [DbProperty]
    public string Vorwahl { get; set; }
    [DbProperty]
    public int? Ortkennziffer { get; set; }
    [DbProperty]
    public int? Strassenkennziffer { get; set; }
    [DbProperty]
    public int? Gemeindenr { get; set; }
  }

  /// <summary>
  /// Links a person id to a date, one row per entry in that person's address history.
  /// </summary>
  public class DiPersonhistory : DiId
  {
    [DbProperty]
    public DateTime? Datum { get; set; }
    [DbProperty]
    public int? Person { get; set; }
  }
}
