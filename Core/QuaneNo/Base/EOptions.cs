/*
 * Stores a single option as a name and string value. DiOptions holds the two columns, and EOptions
 * wraps it with a lazily created item and setters that go through SetPropValue. LoadProperty reads
 * NAME and WERT as strings and passes other columns to the base. With no InternalCheckValue
 * override, value checks come only from the base class.
 */
using System;
using MeldaVex.DBConnection;
using System.Data;
using LorleVel;

namespace QuaneNo.Base
{
  /// <summary>
  /// Data Items
  /// </summary>
  public class DiOptions : DiId
  {
    [DbProperty]
    public string Name { get; set; }
    [DbProperty]
    public string Wert { get; set; }
  }

  public class EOptions : RecordId
  {
    private DiOptions ditem;
    public DiOptions Ditem
    {
      get
      {
        // Created on first access, so the constructor's write below already uses a live item.
        if(ditem== null) ditem = CreateDataItem() as DiOptions;
        return ditem;
      }
    }
    protected override DiBase CreateDataItem() { return new DiOptions(); }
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

    /// <summary>
    /// Name is set directly and skips SetPropValue.
    /// </summary>
    public EOptions()
    {
      Ditem.Name = null;
    }
    #region *** Properties ***
    public String Name
    {
      get { return Ditem.Name; }
      set { Ditem.Name = SetPropValue("Name", Ditem.Name, value); }
    }
    public String Wert
    {
      get { return Ditem.Wert; }
      set { Ditem.Wert = SetPropValue("Wert", Ditem.Wert, value); }
    }
    #endregion

    /// <summary>
    /// Both columns are read with ReadStringValue, and any other name goes to the base loader.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (CheckPrefix(propName))
      {
        case "NAME": Ditem.Name = reader.ReadStringValue(index); return true;
        case "WERT": Ditem.Wert = reader.ReadStringValue(index); return true;
        default: return base.LoadProperty(reader, propName, index);
      }
    }
  }
}
