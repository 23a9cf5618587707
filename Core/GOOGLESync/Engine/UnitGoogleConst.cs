/*
 * Holds the module name used for the licence check and a version string.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace GOOGLESync.Engine
{
  public class UnitGoogleConst
  {
    #region String consts

    internal const string KO_MODULENAME = "GoogleEventSync";
    public const string GOOGLE_VERSION = "2.2.5";
    #endregion

  }
}
