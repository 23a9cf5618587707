/*
 * Data item holding a field name with its old and new text values, each mapped through DbProperty.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
  #region DataItem
  public class DiLog_fields : DiId {

    [DbProperty]
    public string? Fieldname { get; set; }

    [DbProperty]
    public string? Oldvalue { get; set; }

    [DbProperty]
    public string? Newvalue { get; set; }

  }
  #endregion


}
