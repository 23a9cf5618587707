/*
 * Record wrapper around a DiLog_fields item that exposes Fieldname, Oldvalue and Newvalue. Ditem
 * is created on first use, Id reads and writes go to the item, and setters store whatever
 * SetPropValue returns. LoadProperty fills the item from reader columns by name without going
 * through those setters. The class does not override InternalCheckValue, so value checks rest with
 * the base class.
 */
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {
  #region DataItem
  public class ELog_fields : RecordId {
    #region internal fields

    private DiLog_fields ditem;
    public DiLog_fields Ditem {
      // The cast relies on CreateDataItem returning a DiLog_fields; otherwise the as cast would
      // give null despite the ! operator.
      get { return ditem ??= (CreateDataItem() as DiLog_fields)!; }
    }
    #endregion

    #region DataItem Handling
    protected override DiBase CreateDataItem() {
      return new DiLog_fields();
    }

    public override T GetData<T>() {
      // Returns null when T is not compatible with DiLog_fields.
      return Ditem as T;
    }
    #endregion

    #region Id Handling
    protected override int? IdGetter() {
      return Ditem.Id;
    }

    protected override void IdSetter(int? value) {
      Ditem.Id = value;
    }

    #endregion
    #endregion

    /// <summary>
    /// Default Method, just for inheritance
    /// </summary>
    public ELog_fields()
      : base() {
      //Initialisation der standardwerte von Datenbankfeldern, manuell einzufügen!
      Ditem.Fieldname = null;
    }

    #region public properties

    /// <summary>
    /// The setter passes the current and the new value to SetPropValue and keeps whatever it
    /// returns.
    /// </summary>
    public string? Fieldname {
      get { return Ditem.Fieldname; }
      set { Ditem.Fieldname = SetPropValue(nameof(Fieldname), Ditem.Fieldname, value, true); }
    }

    public string? Oldvalue {
      get { return Ditem.Oldvalue; }
      set { Ditem.Oldvalue = SetPropValue(nameof(Oldvalue), Ditem.Oldvalue, value, true); }
    }

    public string? Newvalue {
      get { return Ditem.Newvalue; }
      set { Ditem.Newvalue = SetPropValue(nameof(Newvalue), Ditem.Newvalue, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      // Only the three field columns are handled here, each read as a string; any other column is
      // handed to the base class.
      switch (CheckPrefix(propName)) {
        case "FIELDNAME":
          Ditem.Fieldname = reader.ReadStringValue(index);
          return true;
        case "OLDVALUE":
          Ditem.Oldvalue = reader.ReadStringValue(index);
          return true;
        case "NEWVALUE":
          Ditem.Newvalue = reader.ReadStringValue(index);
          return true;
      }

      // For columns this class does not know, the result is whatever the base loader reports.
      return base.LoadProperty(reader, propName, index);
    }
    #endregion

  }
}
