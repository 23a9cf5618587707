/*
 * Exposes one year row of an object as a record by wrapping a DiObjekt_jahr_rech data item that is
 * created on first access to Ditem. Public properties read straight from that item and send every
 * write through SetPropValue with the property name. LoadProperty fills the item from a data
 * reader one column at a time and hands unknown names to the base class. InternalCheckValue
 * range-checks the year and month fields. The constructor seeds Objekt and the five short fields
 * before any load or assignment.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;


namespace QuaneNo.Base
{
  public class EObjekt_jahr_rech : RecordId
  {
    /// <summary>
    /// Backing field for Ditem; null until the getter first runs.
    /// </summary>
    private DiObjekt_jahr_rech ditem;
    public DiObjekt_jahr_rech Ditem
    {
      get
      {
        // Creating the item here means every property, id and load access works without a prior
        // init call, and the same instance is reused from then on.
        if (ditem == null) ditem = CreateDataItem() as DiObjekt_jahr_rech;
        return ditem;
      }
    }
    /// <summary>
    /// Supplies the concrete item type that the Ditem getter casts to.
    /// </summary>
    protected override DiBase CreateDataItem() { return new DiObjekt_jahr_rech(); }
    /// <summary>
    /// The as-cast yields null rather than throwing when T is not a type the data item can be cast
    /// to.
    /// </summary>
    public override T GetData<T>()
    {
      return Ditem as T;
    }
    /// <summary>
    /// The record id lives on the data item, so the record's id and Ditem.Id are always the same
    /// value.
    /// </summary>
    protected override int? IdGetter()
    {
      return Ditem.Id;
    }
    protected override void IdSetter(int? value)
    {
      Ditem.Id = value;
    }

    /// <summary>
    /// Writes go straight to Ditem and skip SetPropValue, so these starting values do not go
    /// through the setter path.
    /// </summary>
    public EObjekt_jahr_rech()
    {
      Ditem.Objekt = null;
      Ditem.Jahr = 0;
      Ditem.Vonmonat = 0;
      Ditem.Abrmonat = 0;
      Ditem.Abrmonatmax = 0;
      Ditem.Objgebmonat = 0;
    }
    #region *** Properties ***
    /// <summary>
    /// Each setter passes the name, the current value and the new value to SetPropValue and stores
    /// whatever it returns, so that call decides the final value.
    /// </summary>
    public String Objekt
    {
      get { return Ditem.Objekt; }
      set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
    }
    public Int16? Jahr
    {
      get { return Ditem.Jahr; }
      set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
    }
    public Int16? Vonmonat
    {
      get { return Ditem.Vonmonat; }
      set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value); }
    }
    public Int16? Abrmonat
    {
      get { return Ditem.Abrmonat; }
      set { Ditem.Abrmonat = SetPropValue("Abrmonat", Ditem.Abrmonat, value); }
    }
    public Int16? Abrmonatmax
    {
      get { return Ditem.Abrmonatmax; }
      set { Ditem.Abrmonatmax = SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value); }
    }
    public Int16? Objgebmonat
    {
      get { return Ditem.Objgebmonat; }
      set { Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value); }
    }
    public int? Lastchangeid
    {
      get { return Ditem.Lastchangeid; }
      set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
    }
    /// <summary>
    /// Netto and the numbered Netto1 to Netto12 are separate nullable doubles that follow the same
    /// get/set pattern.
    /// </summary>
    public Double? Netto
    {
      get { return Ditem.Netto; }
      set { Ditem.Netto = SetPropValue("Netto", Ditem.Netto, value); }
    }
    public Double? Netto1
    {
      get { return Ditem.Netto1; }
      set { Ditem.Netto1 = SetPropValue("Netto1", Ditem.Netto1, value); }
    }
    public Double? Netto2
    {
      get { return Ditem.Netto2; }
      set { Ditem.Netto2 = SetPropValue("Netto2", Ditem.Netto2, value); }
    }
    public Double? Netto3
    {
      get { return Ditem.Netto3; }
      set { Ditem.Netto3 = SetPropValue("Netto3", Ditem.Netto3, value); }
    }
    public Double? Netto4
    {
      get { return Ditem.Netto4; }
      set { Ditem.Netto4 = SetPropValue("Netto4", Ditem.Netto4, value); }
    }
    public Double? Netto5
    {
      get { return Ditem.Netto5; }
      set { Ditem.Netto5 = SetPropValue("Netto5", Ditem.Netto5, value); }
    }
    public Double? Netto6
    {
      get { return Ditem.Netto6; }
      set { Ditem.Netto6 = SetPropValue("Netto6", Ditem.Netto6, value); }
    }
    public Double? Netto7
    {
      get { return Ditem.Netto7; }
      set { Ditem.Netto7 = SetPropValue("Netto7", Ditem.Netto7, value); }
    }
    public Double? Netto8
    {
      get { return Ditem.Netto8; }
      set { Ditem.Netto8 = SetPropValue("Netto8", Ditem.Netto8, value); }
    }
    public Double? Netto9
    {
      get { return Ditem.Netto9; }
      set { Ditem.Netto9 = SetPropValue("Netto9", Ditem.Netto9, value); }
    }
    public Double? Netto10
    {
      get { return Ditem.Netto10; }
      set { Ditem.Netto10 = SetPropValue("Netto10", Ditem.Netto10, value); }
    }
    public Double? Netto11
    {
      get { return Ditem.Netto11; }
      set { Ditem.Netto11 = SetPropValue("Netto11", Ditem.Netto11, value); }
    }
    public Double? Netto12
    {
      get { return Ditem.Netto12; }
      set { Ditem.Netto12 = SetPropValue("Netto12", Ditem.Netto12, value); }
    }
    /// <summary>
    /// Betrag0 to Betrag5 are nullable doubles and are loaded with ReadDoubleValue.
    /// </summary>
    public Double? Betrag0
    {
      get { return Ditem.Betrag0; }
      set { Ditem.Betrag0 = SetPropValue("Betrag0", Ditem.Betrag0, value); }
    }
    public Double? Betrag1
    {
      get { return Ditem.Betrag1; }
      set { Ditem.Betrag1 = SetPropValue("Betrag1", Ditem.Betrag1, value); }
    }
    public Double? Betrag2
    {
      get { return Ditem.Betrag2; }
      set { Ditem.Betrag2 = SetPropValue("Betrag2", Ditem.Betrag2, value); }
    }
    public Double? Betrag3
    {
      get { return Ditem.Betrag3; }
      set { Ditem.Betrag3 = SetPropValue("Betrag3", Ditem.Betrag3, value); }
    }
    public Double? Betrag4
    {
      get { return Ditem.Betrag4; }
      set { Ditem.Betrag4 = SetPropValue("Betrag4", Ditem.Betrag4, value); }
    }
    public Double? Betrag5
    {
      get { return Ditem.Betrag5; }
      set { Ditem.Betrag5 = SetPropValue("Betrag5", Ditem.Betrag5, value); }
    }
    /// <summary>
    /// Anz0 to Anz5 are Single, not Double, so LoadProperty reads them with ReadFloatValue.
    /// </summary>
    public Single? Anz0
    {
      get { return Ditem.Anz0; }
      set { Ditem.Anz0 = SetPropValue("Anz0", Ditem.Anz0, value); }
    }
    public Single? Anz1
    {
      get { return Ditem.Anz1; }
      set { Ditem.Anz1 = SetPropValue("Anz1", Ditem.Anz1, value); }
    }
    public Single? Anz2
    {
      get { return Ditem.Anz2; }
      set { Ditem.Anz2 = SetPropValue("Anz2", Ditem.Anz2, value); }
    }
    public Single? Anz3
    {
      get { return Ditem.Anz3; }
      set { Ditem.Anz3 = SetPropValue("Anz3", Ditem.Anz3, value); }
    }
    public Single? Anz4
    {
      get { return Ditem.Anz4; }
      set { Ditem.Anz4 = SetPropValue("Anz4", Ditem.Anz4, value); }
    }
    public Single? Anz5
    {
      get { return Ditem.Anz5; }
      set { Ditem.Anz5 = SetPropValue("Anz5", Ditem.Anz5, value); }
    }
    #endregion

    /// <summary>
    /// Returns true when the column was taken here. The key comes from CheckPrefix(propName) and is
    /// matched against upper-case names. Values go straight into Ditem and not through the setters,
    /// and any unmatched name is passed to the base implementation, whose result is returned.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (CheckPrefix(propName))
      {
        case "OBJEKT": Ditem.Objekt = reader.ReadStringValue(index); return true;
        // Each reader call matches the property's type: ReadShortValue for the Int16 fields,
        // ReadIntValue for Lastchangeid and ReadDoubleValue for the doubles.
        case "JAHR": Ditem.Jahr = reader.ReadShortValue(index); return true;
        case "VONMONAT": Ditem.Vonmonat = reader.ReadShortValue(index); return true;
        case "ABRMONAT": Ditem.Abrmonat = reader.ReadShortValue(index); return true;
        case "ABRMONATMAX": Ditem.Abrmonatmax = reader.ReadShortValue(index); return true;
        case "OBJGEBMONAT": Ditem.Objgebmonat = reader.ReadShortValue(index); return true;
        case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
        // String cases match exactly, so NETTO does not catch NETTO1 or NETTO10; each numbered
        // column needs its own case.
        case "NETTO": Ditem.Netto = reader.ReadDoubleValue(index); return true;
        case "NETTO1": Ditem.Netto1 = reader.ReadDoubleValue(index); return true;
        case "NETTO2": Ditem.Netto2 = reader.ReadDoubleValue(index); return true;
        case "NETTO3": Ditem.Netto3 = reader.ReadDoubleValue(index); return true;
        case "NETTO4": Ditem.Netto4 = reader.ReadDoubleValue(index); return true;
        case "NETTO5": Ditem.Netto5 = reader.ReadDoubleValue(index); return true;
        case "NETTO6": Ditem.Netto6 = reader.ReadDoubleValue(index); return true;
        case "NETTO7": Ditem.Netto7 = reader.ReadDoubleValue(index); return true;
        case "NETTO8": Ditem.Netto8 = reader.ReadDoubleValue(index); return true;
        case "NETTO9": Ditem.Netto9 = reader.ReadDoubleValue(index); return true;
        case "NETTO10": Ditem.Netto10 = reader.ReadDoubleValue(index); return true;
        case "NETTO11": Ditem.Netto11 = reader.ReadDoubleValue(index); return true;
        case "NETTO12": Ditem.Netto12 = reader.ReadDoubleValue(index); return true;
        case "BETRAG0": Ditem.Betrag0 = reader.ReadDoubleValue(index); return true;
        case "BETRAG1": Ditem.Betrag1 = reader.ReadDoubleValue(index); return true;
        case "BETRAG2": Ditem.Betrag2 = reader.ReadDoubleValue(index); return true;
        case "BETRAG3": Ditem.Betrag3 = reader.ReadDoubleValue(index); return true;
        case "BETRAG4": Ditem.Betrag4 = reader.ReadDoubleValue(index); return true;
        case "BETRAG5": Ditem.Betrag5 = reader.ReadDoubleValue(index); return true;
        case "ANZ0": Ditem.Anz0 = reader.ReadFloatValue(index); return true;
        case "ANZ1": Ditem.Anz1 = reader.ReadFloatValue(index); return true;
        case "ANZ2": Ditem.Anz2 = reader.ReadFloatValue(index); return true;
        case "ANZ3": Ditem.Anz3 = reader.ReadFloatValue(index); return true;
        case "ANZ4": Ditem.Anz4 = reader.ReadFloatValue(index); return true;
        case "ANZ5": Ditem.Anz5 = reader.ReadFloatValue(index); return true;
        default: return base.LoadProperty(reader, propName, index);
      }
    }

    /// <summary>
    /// A null value is always accepted. Any other value is converted with Convert.ToInt16 for the
    /// listed names. A conversion error, such as a non-numeric string or 40000, which overflows
    /// Int16, lands in the catch and gives false instead of throwing.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName)
    {
      try
      {
        if (value == null) return true;
        // Upper-casing makes the name match case-insensitive. A null paramName with a non-null
        // value throws here, and the catch turns that into false.
        switch (paramName.ToUpper())
        {
          case ("JAHR"):
            // Inclusive bounds: 1800 and 2200 pass, 1799 and 2201 fail.
            if (Convert.ToInt16(value) >= 1800 && Convert.ToInt16(value) <= 2200) return true;
            return false;
          case ("VONMONAT"):
            // Month fields accept 0 through 12 inclusive, so the constructor's 0 is in range and
            // 13 returns false.
            if (Convert.ToInt16(value) >= 0 && Convert.ToInt16(value) <= 12) return true;
            return false;
          case ("ABRMONAT"):
            if (Convert.ToInt16(value) >= 0 && Convert.ToInt16(value) <= 12) return true;
            return false;
          case ("ABRMONATMAX"):
            if (Convert.ToInt16(value) >= 0 && Convert.ToInt16(value) <= 12) return true;
            return false;
          case ("OBJGEBMONAT"):
            if (Convert.ToInt16(value) >= 0 && Convert.ToInt16(value) <= 12) return true;
            return false;
          default:
            // Fields without a range here, such as the Netto, Betrag and Anz values, are checked
            // only by the base.
            return base.InternalCheckValue(value, paramName);
        }
      }
      catch (Exception)
      {
        // Every exception raised while checking counts as an invalid value.
        return false;
      }
    }
  }
}
