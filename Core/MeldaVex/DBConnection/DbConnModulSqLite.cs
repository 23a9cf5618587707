/*
 * Makes the SQLite connection module constructible from a configuration, which is passed unchanged
 * to the base.
 */
using LorleVel;

namespace MeldaVex.DBConnection;

public class DbConnModul : DbConnectionModulSqLite
{
    public DbConnModul(IDbConfiguration configuration)
        : base(configuration)
    {
    }
}
