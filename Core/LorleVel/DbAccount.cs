/*
 * Plain settable holder for database connection settings; unlike DbParams, every value, the
 * database system included, is stored exactly as given.
 */
using LorleVel.Interfaces;

namespace LorleVel
{
    public class DbAccount : IDbAccount
    {
        public DbSystem DatabaseSystem { get; set; }
        public string Server { get; set; }
        public string DbConnection { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
        public string Port { get; set; }
    }
}
