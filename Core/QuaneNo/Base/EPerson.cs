/*
 * Declares the data items behind tenant, person, merged person-address and person-history rows,
 * each a set of DbProperty-tagged columns on top of DiId, plus the EPerson entity that wraps a
 * DiPerson. EPerson creates its DiPerson on first access to Ditem and keeps the record id inside
 * that same item. Every property reads straight from the item, while every write passes through
 * SetPropValue, whose result is what gets stored. LoadProperty is the path from the database: it
 * matches each reader column by its CheckPrefix-normalised name and writes the item directly,
 * handing any name it does not know to the base class.
 */
using System;
using System.Data;
using LorleVel;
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
    /// <summary>
    /// Adresse is an int id. LoadProperty reads it with ReadIntValue and EPerson exposes it as
    /// int?, so a type change here has to be repeated in both places.
    /// </summary>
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
    /// <summary>
    /// Hnr is Int16 here, read with ReadShortValue and exposed as short? on EPerson. Values outside
    /// the Int16 range cannot be held.
    /// </summary>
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
    /// <summary>
    /// The int address id is called Adresseid here, while DiPerson calls it Adresse. Code that
    /// copies between the two items cannot match this field by name.
    /// </summary>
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
    /// <summary>
    /// Hausnr is a string alongside the Int16 Hnr and the string Hnrtxt. Nothing in this item
    /// derives one from the others.
    /// </summary>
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
    /// <summary>
    /// Datum is nullable, so a history row can exist without a date. Person holds the linked person
    /// id as an int.
    /// </summary>
    [DbProperty]
    public DateTime? Datum { get; set; }
    [DbProperty]
    public int? Person { get; set; }
  }

  public partial class EPerson : RecordId
  {
    /// <summary>
    /// The item is created on first read, so callers never see it unset as long as CreateDataItem
    /// returns a DiPerson. If it returned another type, the "as" cast would yield null, the field
    /// would stay null, and the next access would try again.
    /// </summary>
    public DiPerson Ditem => ditem ?? (ditem = CreateDataItem() as DiPerson);
    private DiPerson ditem;
    /// <summary>
    /// Must return a DiPerson, because both Ditem and GetData depend on that cast succeeding.
    /// </summary>
    protected override DiBase CreateDataItem() { return new DiPerson(); }
    /// <summary>
    /// Returns null instead of throwing when T is neither DiPerson nor one of its base types.
    /// </summary>
    public override T GetData<T>() { return Ditem as T; }
    /// <summary>
    /// The id is read and written through the data item, so it moves together with the person
    /// fields whenever the item is handed on through GetData.
    /// </summary>
    protected override int? IdGetter() { return Ditem.Id; }
    protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
    public EPerson()
    {
      // This write goes straight to the item and skips SetPropValue. Reading Ditem here also
      // forces the item to be created, and the other fields keep their auto-property default of
      // null.
      Ditem.Name1 = null;
    }


    public string Name1
    {
      get => Ditem.Name1;
      // The current and new values both go to SetPropValue, and its return value is what gets
      // stored. Every EPerson setter passes true as a fourth argument, while the yearly billing
      // entity calls it with three. What that flag changes is decided in the base class.
      set => Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value, true);
    }

    public string Name2
    {
      get => Ditem.Name2;
      set => Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value, true);
    }

    public string Name3
    {
      get => Ditem.Name3;
      set => Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value, true);
    }

    public int? Adresse
    {
      get => Ditem.Adresse;
      set => Ditem.Adresse = SetPropValue("Adresse", Ditem.Adresse, value, true);
    }

    public string Tel1
    {
      get => Ditem.Tel1;
      set => Ditem.Tel1 = SetPropValue("Tel1", Ditem.Tel1, value, true);
    }

    public string Tel2
    {
      get => Ditem.Tel2;
      set => Ditem.Tel2 = SetPropValue("Tel2", Ditem.Tel2, value, true);
    }

    public string Email
    {
      get => Ditem.Email;
      set => Ditem.Email = SetPropValue("Email", Ditem.Email, value, true);
    }

    public int? Blz
    {
      get => Ditem.Blz;
      set => Ditem.Blz = SetPropValue("Blz", Ditem.Blz, value, true);
    }

    public string Ktonr
    {
      get => Ditem.Ktonr;
      set => Ditem.Ktonr = SetPropValue("Ktonr", Ditem.Ktonr, value, true);
    }

    public string Fax
    {
      get => Ditem.Fax;
      set => Ditem.Fax = SetPropValue("Fax", Ditem.Fax, value, true);
    }

    public string Titel
    {
      get => Ditem.Titel;
      set => Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value, true);
    }

    public string Anrede
    {
      get => Ditem.Anrede;
      set => Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value, true);
    }

    public string Vorname
    {
      get => Ditem.Vorname;
      set => Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value, true);
    }

    /// <summary>
    /// The short? type must match both the Int16? column in DiPerson and the ReadShortValue call in
    /// LoadProperty.
    /// </summary>
    public short? Hnr
    {
      get => Ditem.Hnr;
      set => Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value, true);
    }

    public string Hnrtxt
    {
      get => Ditem.Hnrtxt;
      set => Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value, true);
    }

    public string Www
    {
      get => Ditem.Www;
      set => Ditem.Www = SetPropValue("Www", Ditem.Www, value, true);
    }

    public string Kennwort
    {
      get => Ditem.Kennwort;
      set => Ditem.Kennwort = SetPropValue("Kennwort", Ditem.Kennwort, value, true);
    }

    public int? Lastchangeid
    {
      get => Ditem.Lastchangeid;
      set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
    }

    public string Tel3
    {
      get => Ditem.Tel3;
      set => Ditem.Tel3 = SetPropValue("Tel3", Ditem.Tel3, value, true);
    }

    public short? Smsindex
    {
      get => Ditem.Smsindex;
      set => Ditem.Smsindex = SetPropValue("Smsindex", Ditem.Smsindex, value, true);
    }

    public string Email2
    {
      get => Ditem.Email2;
      set => Ditem.Email2 = SetPropValue("Email2", Ditem.Email2, value, true);
    }

    public short? Emailpermission
    {
      get => Ditem.Emailpermission;
      set => Ditem.Emailpermission = SetPropValue("Emailpermission", Ditem.Emailpermission, value, true);
    }


    /// <summary>
    /// Loaded values are written straight to Ditem, so they never pass through SetPropValue or any
    /// value check. Each case returns true to report that it consumed the column. For example, a
    /// column whose normalised name is "EMAIL2" lands in Email2, not in Email, because the switch
    /// compares whole names.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (CheckPrefix(propName))
      {
        case "NAME1":
          Ditem.Name1 = reader.ReadStringValue(index);
          return true;
        case "NAME2":
          Ditem.Name2 = reader.ReadStringValue(index);
          return true;
        case "NAME3":
          Ditem.Name3 = reader.ReadStringValue(index);
          return true;
        // Adresse, Blz and Lastchangeid are read as ints. The reader method has to agree with the
        // int? type on DiPerson.
        case "ADRESSE":
          Ditem.Adresse = reader.ReadIntValue(index);
          return true;
        case "TEL1":
          Ditem.Tel1 = reader.ReadStringValue(index);
          return true;
        case "TEL2":
          Ditem.Tel2 = reader.ReadStringValue(index);
          return true;
        case "EMAIL":
          Ditem.Email = reader.ReadStringValue(index);
          return true;
        case "BLZ":
          Ditem.Blz = reader.ReadIntValue(index);
          return true;
        case "KTONR":
          Ditem.Ktonr = reader.ReadStringValue(index);
          return true;
        case "FAX":
          Ditem.Fax = reader.ReadStringValue(index);
          return true;
        case "TITEL":
          Ditem.Titel = reader.ReadStringValue(index);
          return true;
        case "ANREDE":
          Ditem.Anrede = reader.ReadStringValue(index);
          return true;
        case "VORNAME":
          Ditem.Vorname = reader.ReadStringValue(index);
          return true;
        // Hnr, Smsindex and Emailpermission are read as shorts, which matches their Int16?
        // columns.
        case "HNR":
          Ditem.Hnr = reader.ReadShortValue(index);
          return true;
        case "HNRTXT":
          Ditem.Hnrtxt = reader.ReadStringValue(index);
          return true;
        case "WWW":
          Ditem.Www = reader.ReadStringValue(index);
          return true;
        case "KENNWORT":
          Ditem.Kennwort = reader.ReadStringValue(index);
          return true;
        case "LASTCHANGEID":
          Ditem.Lastchangeid = reader.ReadIntValue(index);
          return true;
        case "TEL3":
          Ditem.Tel3 = reader.ReadStringValue(index);
          return true;
        case "SMSINDEX":
          Ditem.Smsindex = reader.ReadShortValue(index);
          return true;
        case "EMAIL2":
          Ditem.Email2 = reader.ReadStringValue(index);
          return true;
        case "EMAILPERMISSION":
          Ditem.Emailpermission = reader.ReadShortValue(index);
          return true;
        // Any column not listed above, including the one for Id, is passed to the base class, and
        // its result becomes the return value.
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }
  }
}
