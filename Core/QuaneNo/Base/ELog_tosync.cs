/*
 * Record wrapper around a DiLog_tosync item that exposes Idrange, Status and Chainedid. The
 * constructor sets Idrange to 0 and Status to null directly on the item. LoadProperty fills the
 * item from reader columns by name, bypassing the setters. InternalCheckValue accepts null, and
 * for Status it requires a value that converts to a short between 0 and 9.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {

  #region DataItem
  public class ELog_tosync : RecordId {
    #region internal fields

    private DiLog_tosync ditem;
    public DiLog_tosync Ditem {
      // The item is built once by CreateDataItem, and every property reads and writes this same
      // instance.
      get { return ditem ??= (CreateDataItem() as DiLog_tosync)!; }
    }
    #endregion

    #region DataItem Handling
    protected override DiBase CreateDataItem() {
      return new DiLog_tosync();
    }

    public override T GetData<T>() {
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
    public ELog_tosync()
      : base() {
      //Initialisation der standardwerte von Datenbankfeldern, manuell einzufügen!
      Ditem.Idrange = 0;
      // Like the Idrange default above, this value goes straight to the item and so skips
      // SetPropValue and its checks.
      Ditem.Status = null;
    }

    #region public properties

    public short? Idrange {
      get { return Ditem.Idrange; }
      set { Ditem.Idrange = SetPropValue(nameof(Idrange), Ditem.Idrange, value, true); }
    }

    public string? Status {
      get { return Ditem.Status; }
      set { Ditem.Status = SetPropValue(nameof(Status), Ditem.Status, value, true); }
    }

    public int? Chainedid {
      get { return Ditem.Chainedid; }
      set { Ditem.Chainedid = SetPropValue(nameof(Chainedid), Ditem.Chainedid, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      switch (CheckPrefix(propName)) {
        case "IDRANGE":
          // ReadShortValue and ReadIntValue match the short and int types of the item's Idrange
          // and Chainedid properties.
          Ditem.Idrange = reader.ReadShortValue(index);
          return true;
        case "STATUS":
          Ditem.Status = reader.ReadStringValue(index);
          return true;
        case "CHAINEDID":
          Ditem.Chainedid = reader.ReadIntValue(index);
          return true;
      }

      return base.LoadProperty(reader, propName, index);
    }
    #endregion

    #region Check Values
    protected override bool InternalCheckValue(object? value, string paramName) {
      try {
        if (value == null)
          return true;

        switch (paramName.ToUpper()) {
          case "STATUS":
            // Although Status is a string property, the check only passes text that
            // Convert.ToInt16 can parse: "3" passes, "12" fails the range check, and "x" throws
            // and is caught below as invalid.
            short statusId = Convert.ToInt16(value);
            if (statusId >= 0 && statusId <= 9)
              return true;
            else
              return false;

        }
        // Other parameters, Idrange and Chainedid among them, fall back to the base rules.
        return base.InternalCheckValue(value, paramName);
      }
      catch (Exception) {
        return false;
      }
    }
    #endregion

  }
}
