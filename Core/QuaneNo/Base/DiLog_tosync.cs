/*
 * Data item holding Idrange, a Status string and Chainedid; ELog_tosync wraps it and validates
 * Status.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
  #region DataItem
  public class DiLog_tosync : DiId {

    [DbProperty]
    public short? Idrange { get; set; }

    [DbProperty]
    public string? Status { get; set; }

    [DbProperty]
    public int? Chainedid { get; set; }

  }
  #endregion


}
