/*
 * Plain data holder for one place record, where each [DbProperty] property carries one column
 * value and the nullable fields stay null until assigned.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
  public class DiOrt : DiId
  {
    [DbProperty]
    public string Plz { get; set; }
    [DbProperty]
    public string Staat { get; set; }
    [DbProperty]
    public string Ort { get; set; }
    [DbProperty]
    public int? Gemeindenr { get; set; }
    [DbProperty]
    public int? Lastchangeid { get; set; }
    [DbProperty]
    public string Vorwahl { get; set; }
    [DbProperty]
    public int? Ortkennziffer { get; set; }
    [DbProperty]
    public string Bezirk { get; set; }
  }
}
