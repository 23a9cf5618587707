/*
 * Maps one logged appointment-change row between a data reader and a DiLog_termine item, with the
 * int Id kept in the same item. Each setter passes the new value and the old one to SetPropValue
 * under the property's name. LoadProperty writes reader columns straight into the item, and
 * InternalCheckValue refuses Datum values before 1940 while leaving the other properties to the
 * base rule. The constructor's zero defaults are the first touch of Ditem, so they create the
 * item.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {

  #region DataItem
  /// <summary>
  /// Record for a logged appointment change; only Datum is checked when set.
  /// </summary>
  public class ELog_termine : RecordId {
    #region internal fields

    private DiLog_termine ditem;
    public DiLog_termine Ditem {
      // The first read calls the virtual CreateDataItem and caches the result, which the as cast
      // requires to be a DiLog_termine.
      get { return ditem ??= (CreateDataItem() as DiLog_termine)!; }
    }
    #endregion

    #region DataItem Handling
    protected override DiBase CreateDataItem() {
      return new DiLog_termine();
    }

    public override T GetData<T>() {
      // Returns the cached item itself; a T the item does not convert to by reference gives null.
      return Ditem as T;
    }
    #endregion

    #region Id Handling
    protected override int? IdGetter() {
      // The Id is read from and written to the item, so the Id and the columns share one storage.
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
    public ELog_termine()
      : base() {
      //Initialisation der standardwerte von Datenbankfeldern, manuell einzufügen!
      Ditem.Transid = 0;
      // New records start with zero keys, status and options instead of null.
      Ditem.Kbid = 0;
      Ditem.Terminid = 0;
      Ditem.Statusid = 0;
      Ditem.Optionen = 0;
    }

    #region public properties

    public int? Transid {
      get { return Ditem.Transid; }
      set { Ditem.Transid = SetPropValue(nameof(Transid), Ditem.Transid, value, true); }
    }

    public int? Kbid {
      get { return Ditem.Kbid; }
      set { Ditem.Kbid = SetPropValue(nameof(Kbid), Ditem.Kbid, value, true); }
    }

    public int? Terminid {
      get { return Ditem.Terminid; }
      set { Ditem.Terminid = SetPropValue(nameof(Terminid), Ditem.Terminid, value, true); }
    }

    /// <summary>
    /// Setting 1939-12-31 fails the check below, while 1940-01-01 passes; null always passes, so
    /// the date can be cleared.
    /// </summary>
    public DateTime? Datum {
      get { return Ditem.Datum; }
      set { Ditem.Datum = SetPropValue(nameof(Datum), Ditem.Datum, value, true); }
    }

    public string? Mitarbeiter {
      get { return Ditem.Mitarbeiter; }
      set { Ditem.Mitarbeiter = SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value, true); }
    }

    public string? Kehrsymbol {
      get { return Ditem.Kehrsymbol; }
      set { Ditem.Kehrsymbol = SetPropValue(nameof(Kehrsymbol), Ditem.Kehrsymbol, value, true); }
    }

    public string? Infosymbol {
      get { return Ditem.Infosymbol; }
      set { Ditem.Infosymbol = SetPropValue(nameof(Infosymbol), Ditem.Infosymbol, value, true); }
    }

    public short? Statusid {
      get { return Ditem.Statusid; }
      set { Ditem.Statusid = SetPropValue(nameof(Statusid), Ditem.Statusid, value, true); }
    }

    public short? Optionen {
      get { return Ditem.Optionen; }
      set { Ditem.Optionen = SetPropValue(nameof(Optionen), Ditem.Optionen, value, true); }
    }

    /// <summary>
    /// The three month columns have no range check here, so a value such as 13 is left to the base
    /// rule.
    /// </summary>
    public short? Kehrmonat {
      get { return Ditem.Kehrmonat; }
      set { Ditem.Kehrmonat = SetPropValue(nameof(Kehrmonat), Ditem.Kehrmonat, value, true); }
    }

    public short? Vonmonat {
      get { return Ditem.Vonmonat; }
      set { Ditem.Vonmonat = SetPropValue(nameof(Vonmonat), Ditem.Vonmonat, value, true); }
    }

    public short? Nachmonat {
      get { return Ditem.Nachmonat; }
      set { Ditem.Nachmonat = SetPropValue(nameof(Nachmonat), Ditem.Nachmonat, value, true); }
    }

    public string? Tarif {
      get { return Ditem.Tarif; }
      set { Ditem.Tarif = SetPropValue(nameof(Tarif), Ditem.Tarif, value, true); }
    }

    public string? Zusatzsymbol {
      get { return Ditem.Zusatzsymbol; }
      set { Ditem.Zusatzsymbol = SetPropValue(nameof(Zusatzsymbol), Ditem.Zusatzsymbol, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      // Each match returns true at once; a column with no case here goes to the base loader.
      switch (CheckPrefix(propName)) {
        case "TRANSID":
          // Key columns use ReadIntValue and the status, option and month columns use
          // ReadShortValue, matching the int? and short? item types.
          Ditem.Transid = reader.ReadIntValue(index);
          return true;
        case "KBID":
          Ditem.Kbid = reader.ReadIntValue(index);
          return true;
        case "TERMINID":
          Ditem.Terminid = reader.ReadIntValue(index);
          return true;
        case "DATUM":
          // Loading Datum bypasses the 1940 check that applies when the property is set.
          Ditem.Datum = reader.TryGetDateTime(index);
          return true;
        case "MITARBEITER":
          Ditem.Mitarbeiter = reader.ReadStringValue(index);
          return true;
        case "KEHRSYMBOL":
          Ditem.Kehrsymbol = reader.ReadStringValue(index);
          return true;
        case "INFOSYMBOL":
          Ditem.Infosymbol = reader.ReadStringValue(index);
          return true;
        case "STATUSID":
          Ditem.Statusid = reader.ReadShortValue(index);
          return true;
        case "OPTIONEN":
          Ditem.Optionen = reader.ReadShortValue(index);
          return true;
        case "KEHRMONAT":
          Ditem.Kehrmonat = reader.ReadShortValue(index);
          return true;
        case "VONMONAT":
          Ditem.Vonmonat = reader.ReadShortValue(index);
          return true;
        case "NACHMONAT":
          Ditem.Nachmonat = reader.ReadShortValue(index);
          return true;
        case "TARIF":
          Ditem.Tarif = reader.ReadStringValue(index);
          return true;
        case "ZUSATZSYMBOL":
          Ditem.Zusatzsymbol = reader.ReadStringValue(index);
          return true;
      }

      return base.LoadProperty(reader, propName, index);
    }
    #endregion

    #region Check Values
    /// <summary>
    /// Null passes for every property, including Datum, so clearing a date is never refused here.
    /// </summary>
    protected override bool InternalCheckValue(object? value, string paramName) {
      try {
        if (value == null)
          return true;

        // Convert.ToDateTime returns a DateTime value as it is and parses a string with the
        // current culture, so text that does not parse throws into the catch.
        switch (paramName.ToUpper()) {
          case "DATUM":
            // Dates before 1940 are refused; values that cannot be converted to a date throw and
            // are refused by the catch.
            if (Convert.ToDateTime(value).Year >= 1940)
              return true;
            else
              return false;

        }
        // Every name other than DATUM, such as TARIF or KEHRMONAT, gets only the base check.
        return base.InternalCheckValue(value, paramName);
      }
      catch (Exception) {
        // Exceptions from the date conversion and from the base rule both become a refusal.
        return false;
      }
    }
    #endregion

  }
}
