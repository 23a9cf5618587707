/*
 * Record wrapper around a DiMangelgruppe item with one text property, Bez. Ditem is created on
 * first access through CreateDataItem, and Id reads and writes go to the item. The Bez setter
 * stores whatever SetPropValue returns. LoadProperty reads a BEZ column straight into the item and
 * passes every other column to the base class.
 */
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {
  #region DataItem
  public class EMangelgruppe : RecordId {
    #region internal fields

    private DiMangelgruppe ditem;
    public DiMangelgruppe Ditem {
      // The cast works only as long as CreateDataItem keeps returning a DiMangelgruppe.
      get { return ditem ??= (CreateDataItem() as DiMangelgruppe)!; }
    }
    #endregion

    #region DataItem Handling
    protected override DiBase CreateDataItem() {
      return new DiMangelgruppe();
    }

    public override T GetData<T>() {
      // Returns null for any T that is not compatible with DiMangelgruppe.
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
    public EMangelgruppe()
      : base() {
    }

    #region public properties

    public string? Bez {
      get { return Ditem.Bez; }
      set { Ditem.Bez = SetPropValue(nameof(Bez), Ditem.Bez, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      switch (CheckPrefix(propName)) {
        case "BEZ":
          Ditem.Bez = reader.ReadStringValue(index);
          return true;
      }

      return base.LoadProperty(reader, propName, index);
    }
    #endregion

  }
}
