/*
 * Data item with a short Tabid and a Tabname, activity type and content strings, five SQL text
 * properties for select, insert, update, delete and load, the short values Syncwrite and Syncread,
 * and a Taboptions string. Unlike the other data items here, it derives from DiBase rather than
 * DiId.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
  #region DataItem
  public class DiLog_tables : DiBase {

    [DbProperty]
    public short? Tabid { get; set; }

    [DbProperty]
    public string? Tabname { get; set; }

    [DbProperty]
    public string? Activity_typ { get; set; }

    [DbProperty]
    public string? Activity_content { get; set; }

    /// <summary>
    /// Each SQL property only stores statement text as a string; nothing in this class runs or
    /// checks it.
    /// </summary>
    [DbProperty]
    public string? Sql_select { get; set; }

    [DbProperty]
    public string? Sql_insert { get; set; }

    [DbProperty]
    public string? Sql_update { get; set; }

    [DbProperty]
    public string? Sql_delete { get; set; }

    [DbProperty]
    public string? Sql_load { get; set; }

    [DbProperty]
    public short? Syncwrite { get; set; }

    [DbProperty]
    public short? Syncread { get; set; }

    [DbProperty]
    public string? Taboptions { get; set; }

  }
  #endregion


}
