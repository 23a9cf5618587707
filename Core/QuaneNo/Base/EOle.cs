/*
 * Describes a record that DiOle holds as typed column values and EOle wraps with the same pattern
 * as the other record classes. The data item is created on first access to Ditem, property writes
 * go through SetPropValue, and LoadProperty copies reader columns straight into the item.
 * InternalCheckValue adds a single rule, a lower bound on the year of Datum. With no constructor,
 * every field starts null.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;
using System.Data;

namespace QuaneNo.Base
{
  public class DiOle : DiId
  {
    [DbProperty]
    public string Name { get; set; }
    [DbProperty]
    public string Objekt { get; set; }
    [DbProperty]
    public DateTime? Datum { get; set; }
    [DbProperty]
    public Int16? Typ { get; set; }
    [DbProperty]
    public int? Lastchangeid { get; set; }
    [DbProperty]
    public Int16? Archivid { get; set; }
    [DbProperty]
    public Int16? Formulartyp { get; set; }
    [DbProperty]
    public int? Referenzid { get; set; }
  }

  public class EOle : RecordId
  {
    /// <summary>
    /// Null until Ditem is first read; after that, every member uses this one instance.
    /// </summary>
    private DiOle ditem;
    public DiOle Ditem
    {
      get
      {
        if (ditem == null) ditem = CreateDataItem() as DiOle;
        return ditem;
      }
    }
    protected override DiBase CreateDataItem() { return new DiOle(); }
    public override T GetData<T>()
    {
      return Ditem as T;
    }
    protected override int? IdGetter()
    {
      return Ditem.Id;
    }
    protected override void IdSetter(int? value)
    {
      Ditem.Id = value;
    }

    #region *** Properties ***
    public String Name
    {
      get { return Ditem.Name; }
      set { Ditem.Name = SetPropValue("Name", Ditem.Name, value); }
    }
    public String Objekt
    {
      get { return Ditem.Objekt; }
      set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
    }
    public DateTime? Datum
    {
      get { return Ditem.Datum; }
      set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
    }
    public Int16? Typ
    {
      get { return Ditem.Typ; }
      set { Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value); }
    }
    public int? Lastchangeid
    {
      get { return Ditem.Lastchangeid; }
      set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
    }
    public Int16? Archivid
    {
      get { return Ditem.Archivid; }
      set { Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value); }
    }
    public Int16? Formulartyp
    {
      get { return Ditem.Formulartyp; }
      set { Ditem.Formulartyp = SetPropValue("Formulartyp", Ditem.Formulartyp, value); }
    }
    public int? Referenzid
    {
      get { return Ditem.Referenzid; }
      set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value); }
    }
    #endregion

    /// <summary>
    /// The key from CheckPrefix is compared with upper-case names. Matched columns are stored
    /// directly on Ditem and return true, and all others go to the base.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (CheckPrefix(propName))
      {
        case "NAME": Ditem.Name = reader.ReadStringValue(index); return true;
        case "OBJEKT": Ditem.Objekt = reader.ReadStringValue(index); return true;
        // Datum is the only column read with TryGetDateTime; the other columns use the Read*Value
        // helpers.
        case "DATUM": Ditem.Datum = reader.TryGetDateTime(index); return true;
        case "TYP": Ditem.Typ = reader.ReadShortValue(index); return true;
        case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
        case "ARCHIVID": Ditem.Archivid = reader.ReadShortValue(index); return true;
        case "FORMULARTYP": Ditem.Formulartyp = reader.ReadShortValue(index); return true;
        case "REFERENZID": Ditem.Referenzid = reader.ReadIntValue(index); return true;
        default: return base.LoadProperty(reader, propName, index);
      }
    }


    /// <summary>
    /// A null value is accepted. For Datum, the value must convert to a DateTime whose year is 1940
    /// or later, so a year of 1939 fails and 1940 passes. A value that cannot convert throws inside
    /// the try and returns false.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
      try
      {
        if (value == null) return true;
        // Upper-casing lets "Datum" and "DATUM" hit the same case.
        switch (paramName.ToUpper())
        {
          case ("DATUM"):
            if (Convert.ToDateTime(value).Year >= 1940) return true;
            return false;
          default:
            // Every name other than Datum is left to the base check.
            return base.InternalCheckValue(value, paramName);
        }
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
