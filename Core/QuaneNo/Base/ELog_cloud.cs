/*
 * Record wrapper around a DiLog_cloud data item that exposes Lastsync, Msg and Success. The item
 * is created on first access to Ditem through CreateDataItem, and the Id accessors read and write
 * the item's Id. Property setters store whatever SetPropValue returns, while LoadProperty writes
 * reader columns into the item directly by name. InternalCheckValue rejects Lastsync dates before
 * 1940.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {

  #region DataItem
  public class ELog_cloud : RecordId {
    #region internal fields

    private DiLog_cloud ditem;
    public DiLog_cloud Ditem {
      // The ??= creates the item only once and later calls reuse that instance; the null-forgiving
      // cast relies on CreateDataItem returning a DiLog_cloud.
      get { return ditem ??= (CreateDataItem() as DiLog_cloud)!; }
    }
    #endregion

    #region DataItem Handling
    protected override DiBase CreateDataItem() {
      return new DiLog_cloud();
    }

    public override T GetData<T>() {
      // Because of the as cast, the result is null when T is neither DiLog_cloud nor one of its
      // base types.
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
    public ELog_cloud()
      : base() { }

    #region public properties

    public DateTime? Lastsync {
      get { return Ditem.Lastsync; }
      set { Ditem.Lastsync = SetPropValue(nameof(Lastsync), Ditem.Lastsync, value, true); }
    }

    public string? Msg {
      get { return Ditem.Msg; }
      set { Ditem.Msg = SetPropValue(nameof(Msg), Ditem.Msg, value, true); }
    }

    public string? Success {
      get { return Ditem.Success; }
      set { Ditem.Success = SetPropValue(nameof(Success), Ditem.Success, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      // The CheckPrefix result is matched against upper-case column names. Values are stored on
      // Ditem directly, which bypasses SetPropValue, and any name not listed here falls through to
      // the base loader.
      switch (CheckPrefix(propName)) {
        case "LASTSYNC":
          Ditem.Lastsync = reader.TryGetDateTime(index);
          return true;
        case "MSG":
          Ditem.Msg = reader.ReadStringValue(index);
          return true;
        case "SUCCESS":
          Ditem.Success = reader.ReadStringValue(index);
          return true;
      }

      return base.LoadProperty(reader, propName, index);
    }
    #endregion

    #region Check Values
    protected override bool InternalCheckValue(object? value, string paramName) {
      try {
        // Null is accepted for every parameter before any field rule runs.
        if (value == null)
          return true;

        switch (paramName.ToUpper()) {
          case "LASTSYNC":
            // Example: 1939-12-31 fails and 1940-01-01 passes. A value that Convert cannot turn
            // into a date throws, and the catch below reports it as invalid.
            if (Convert.ToDateTime(value).Year >= 1940)
              return true;
            else
              return false;

        }
        return base.InternalCheckValue(value, paramName);
      }
      catch (Exception) {
        return false;
      }
    }
    #endregion

  }
}
