/*
 * Controller that gives callers the database platform adapter's device info and connection, plus a
 * freely settable Objekt value.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;

public class DbController : ControllerBase
{
  public DbController(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) :
    base(pfAdapter, viewGen)
  {
    // A locked database triggers SRV_NOTIFYDBCHANGEREQUEST while the controller is still being constructed.
    if (pfAdapter.DbConn.DataBaseLocked)
    {
      HandleAction(UnitTypeDefs.SRV_NOTIFYDBCHANGEREQUEST);
    }
  }

  /// <summary>
  /// If the adapter is not an IDbPlattformAdapter, this returns null, and so do DevInfo and
  /// DbConnection.
  /// </summary>
  protected IDbPlattformAdapter? PlattformAdapter => base.PlattformAdapter as IDbPlattformAdapter;

  public IDevInfo? DevInfo => PlattformAdapter?.DevInfo;

  public IDbConnectionModul? DbConnection => PlattformAdapter?.DbConn;

  public string? Objekt { get; set; }
}
