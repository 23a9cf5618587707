/*
 * Database configuration that owns one DbParams instance, with PrepareStart and ReadConfiguration
 * as empty overridable hooks.
 */
using LorleVel;
using BraneRa;

namespace MeldaVex.DBLoader;

public class DbConfiguration : ConfigurationBase, IDbConfiguration
{
  public DbConfiguration()
  {
    DbParams = new DbParams();
  }

  public DbParams DbParams { get; }

  public virtual void PrepareStart()
  {
  }

  protected override void ReadConfiguration()
  {
  }
}
