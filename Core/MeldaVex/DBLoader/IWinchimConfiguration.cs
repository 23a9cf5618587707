/*
 * Extends the database configuration with a name, blob connection parameters, client flags, a
 * port, and licence lookups per module name, where IsLicenced also accepts a count.
 */
using LorleVel;
using RalbeDor;

namespace MeldaVex.DBLoader;
public interface IWinchimConfiguration : IDbConfiguration
{
  string ConfigurationName { get; }
  DbParams BlobParams { get; }
  bool UseRemoteLap { get; }
  bool IsPcClient { get; }
  string GetLicence(string moduleName);
  bool IsLicenced(string moduleName, bool includedInAllIn, int cnt = 1);
  int JalvoroPort { get; }
}
