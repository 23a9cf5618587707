/*
 * Device information exposing configuration, loader and a server flag; LoadConfiguration takes a
 * connection module.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public interface IDevInfo
{
  IDbConfiguration Config { get; }
  IDbLoaderAnwender DbLoader { get; }
  bool IsServer { get; }
  void LoadConfiguration(IDbConnectionModul dbConn);
}
