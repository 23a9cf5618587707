/*
 * Maps one row of a table's sync settings between a data reader and a DiLog_tables item. Each
 * property reads from and writes to that item, with writes routed through SetPropValue under the
 * property's own name. LoadProperty fills the item straight from reader columns, and
 * InternalCheckValue holds the value rules for each property; only Activity_typ has one here. The
 * item is created the first time Ditem is touched, which for a new record is the constructor's
 * default assignments.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base {

  #region DataItem
  /// <summary>
  /// Record for a table's sync settings; based on RecordBase, so it has no Id handling, unlike the
  /// other log records.
  /// </summary>
  public class ELog_tables : RecordBase {
    #region internal fields

    /// <summary>
    /// Stays null until Ditem is first read; nothing else in this class assigns it.
    /// </summary>
    private DiLog_tables ditem;
    public DiLog_tables Ditem {
      // Uses the virtual CreateDataItem, so an override decides the item, and the as cast requires
      // that item to be a DiLog_tables.
      get { return ditem ??= (CreateDataItem() as DiLog_tables)!; }
    }
    #endregion

    #region DataItem Handling
    /// <summary>
    /// Reached through the Ditem getter, which caches the result, so it runs once for each record.
    /// </summary>
    protected override DiBase CreateDataItem() {
      return new DiLog_tables();
    }

    public override T GetData<T>() {
      // Hands out the cached item itself; a T the item does not convert to by reference gives
      // null.
      return Ditem as T;
    }
    #endregion

    #endregion

    /// <summary>
    /// Default Method, just for inheritance
    /// </summary>
    public ELog_tables()
      : base() {
      //Initialisation der standardwerte von Datenbankfeldern, manuell einzufügen!
      Ditem.Tabid = 0;
      // Only Tabid gets a non-null default; the text columns start as null.
      Ditem.Tabname = null;
      Ditem.Activity_typ = null;
      Ditem.Activity_content = null;
    }

    #region public properties

    public short? Tabid {
      get { return Ditem.Tabid; }
      set { Ditem.Tabid = SetPropValue(nameof(Tabid), Ditem.Tabid, value, true); }
    }

    public string? Tabname {
      get { return Ditem.Tabname; }
      set { Ditem.Tabname = SetPropValue(nameof(Tabname), Ditem.Tabname, value, true); }
    }

    public string? Activity_typ {
      get { return Ditem.Activity_typ; }
      // nameof gives "Activity_typ", which InternalCheckValue upper-cases to "ACTIVITY_TYP" to
      // find the letter rule; every setter here links to the check the same way.
      set { Ditem.Activity_typ = SetPropValue(nameof(Activity_typ), Ditem.Activity_typ, value, true); }
    }

    public string? Activity_content {
      get { return Ditem.Activity_content; }
      set { Ditem.Activity_content = SetPropValue(nameof(Activity_content), Ditem.Activity_content, value, true); }
    }

    /// <summary>
    /// The five Sql_ properties get no default in the constructor and no value check of their own,
    /// so any text, including empty text, is judged only by the base rule.
    /// </summary>
    public string? Sql_select {
      get { return Ditem.Sql_select; }
      set { Ditem.Sql_select = SetPropValue(nameof(Sql_select), Ditem.Sql_select, value, true); }
    }

    public string? Sql_insert {
      get { return Ditem.Sql_insert; }
      set { Ditem.Sql_insert = SetPropValue(nameof(Sql_insert), Ditem.Sql_insert, value, true); }
    }

    public string? Sql_update {
      get { return Ditem.Sql_update; }
      set { Ditem.Sql_update = SetPropValue(nameof(Sql_update), Ditem.Sql_update, value, true); }
    }

    public string? Sql_delete {
      get { return Ditem.Sql_delete; }
      set { Ditem.Sql_delete = SetPropValue(nameof(Sql_delete), Ditem.Sql_delete, value, true); }
    }

    public string? Sql_load {
      get { return Ditem.Sql_load; }
      set { Ditem.Sql_load = SetPropValue(nameof(Sql_load), Ditem.Sql_load, value, true); }
    }

    /// <summary>
    /// Syncwrite and Syncread have no range check here, so values such as 0, 1 or -1 are all left
    /// to the base rule.
    /// </summary>
    public short? Syncwrite {
      get { return Ditem.Syncwrite; }
      set { Ditem.Syncwrite = SetPropValue(nameof(Syncwrite), Ditem.Syncwrite, value, true); }
    }

    public short? Syncread {
      get { return Ditem.Syncread; }
      set { Ditem.Syncread = SetPropValue(nameof(Syncread), Ditem.Syncread, value, true); }
    }

    public string? Taboptions {
      get { return Ditem.Taboptions; }
      set { Ditem.Taboptions = SetPropValue(nameof(Taboptions), Ditem.Taboptions, value, true); }
    }

    #endregion

    #region load data from reader
    public override bool LoadProperty(IDataReader reader, string propName, int index) {

      // Each matched case stores the reader value straight into the item and returns true, so
      // SetPropValue and InternalCheckValue are skipped for loaded rows; for example, an
      // Activity_typ of "x" loads without being refused.
      switch (CheckPrefix(propName)) {
        case "TABID":
          // Short columns are read with ReadShortValue and text columns with ReadStringValue,
          // matching the data item types.
          Ditem.Tabid = reader.ReadShortValue(index);
          return true;
        case "TABNAME":
          Ditem.Tabname = reader.ReadStringValue(index);
          return true;
        case "ACTIVITY_TYP":
          Ditem.Activity_typ = reader.ReadStringValue(index);
          return true;
        case "ACTIVITY_CONTENT":
          Ditem.Activity_content = reader.ReadStringValue(index);
          return true;
        case "SQL_SELECT":
          Ditem.Sql_select = reader.ReadStringValue(index);
          return true;
        case "SQL_INSERT":
          Ditem.Sql_insert = reader.ReadStringValue(index);
          return true;
        case "SQL_UPDATE":
          Ditem.Sql_update = reader.ReadStringValue(index);
          return true;
        case "SQL_DELETE":
          Ditem.Sql_delete = reader.ReadStringValue(index);
          return true;
        case "SQL_LOAD":
          Ditem.Sql_load = reader.ReadStringValue(index);
          return true;
        case "SYNCWRITE":
          Ditem.Syncwrite = reader.ReadShortValue(index);
          return true;
        case "SYNCREAD":
          Ditem.Syncread = reader.ReadShortValue(index);
          return true;
        case "TABOPTIONS":
          Ditem.Taboptions = reader.ReadStringValue(index);
          return true;
      }

      // Columns not listed here are left to the base record to load.
      return base.LoadProperty(reader, propName, index);
    }
    #endregion

    #region Check Values
    /// <summary>
    /// Answers whether value may be stored under paramName; null passes for every property, and any
    /// exception inside, including one from the base rule, yields false.
    /// </summary>
    protected override bool InternalCheckValue(object? value, string paramName) {
      try {
        if (value == null)
          return true;

        // The object.Equals calls compare the value with a string, so only a string that is
        // exactly one listed character passes: "T" passes, while "TK", " T" and the char 'T' fail.
        switch (paramName.ToUpper()) {
          case "ACTIVITY_TYP":
            // Activity_typ accepts only the single characters T, K, D, C, R, A, M, B, E, O, F, S
            // and the digits 1 to 5; the comparison is case-sensitive, so lower case is refused.
            if (Equals(value, "T"))
              return true;
            else if (Equals(value, "K"))
              return true;
            else if (Equals(value, "D"))
              return true;
            else if (Equals(value, "C"))
              return true;
            else if (Equals(value, "R"))
              return true;
            else if (Equals(value, "A"))
              return true;
            else if (Equals(value, "M"))
              return true;
            else if (Equals(value, "B"))
              return true;
            else if (Equals(value, "E"))
              return true;
            else if (Equals(value, "O"))
              return true;
            else if (Equals(value, "F"))
              return true;
            else if (Equals(value, "S"))
              return true;
            else if (Equals(value, "1"))
              return true;
            else if (Equals(value, "2"))
              return true;
            else if (Equals(value, "3"))
              return true;
            else if (Equals(value, "4"))
              return true;
            else if (Equals(value, "5"))
              return true;
            else
              return false;
        }
        // Other properties have no check of their own here and use the base rule.
        return base.InternalCheckValue(value, paramName);
      }
      catch (Exception) {
        // Turns any failure into a plain refusal instead of passing the exception to the caller.
        return false;
      }
    }
    #endregion

  }
}
