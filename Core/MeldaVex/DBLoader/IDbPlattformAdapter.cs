/*
 * Platform adapter that also exposes the database connection module, device info and
 * configuration.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public interface IDbPlattformAdapter : IPlattformAdapter
{
  IDbConnectionModul DbConn { get; }
  IDevInfo DevInfo { get; }
  IDbConfiguration Configuration { get; }
}
