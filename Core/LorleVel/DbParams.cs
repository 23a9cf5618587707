/*
 * Extends the account settings with a Firebird server and database file: SetConnection splits a
 * connection string into Server and DbFile, the Server setter derives ServerName and ServerPort,
 * and FbConnection joins them back for the IDbAccount members.
 */
using LorleVel.Interfaces;

namespace LorleVel
{
    public class DbParams : AccountParams, IDbAccount
    {
        public const string DEFAULT_FB30_PORT = "3060";

        private string server;
        private string machineName;
        
        private string serverName;
        private string serverPort;

        public DbSystem DatabaseSystem => DbSystem.Firebird;

        public string Server
        {
            get { return server; }
            // A "host/3050" value gives ServerName "host" and ServerPort "3050"; without a slash
            // the whole value is the name and the port is null; null sets the port to
            // DEFAULT_FB30_PORT.
            set
            {
                server = value;
                if (server != null)
                {
                    string[] split = Server.Split('/');
                    serverName = split.Length > 1 ? split[0] : Server;
                    serverPort = split.Length > 1 ? split[1] : null;
                }
                else
                    serverPort = DEFAULT_FB30_PORT;
            }
        }

        public string MachineName => machineName;
        public string DbFile { get; set; }
        public bool CheckDbFile { get; set; }
        public bool DatabaseInPreparation { get; set; }

        public string ServerName => serverName;
        public string ServerPort => serverPort;

        public string FbConnection =>
            !string.IsNullOrEmpty(Server) ? Server + ":" + DbFile : DbFile;

        public void SetConnection(string connectionString, string machinename)
        {
            machineName = machinename;

            // Splits on every colon: "srv:C:\data\x.fdb" gives three parts, Server "srv" and
            // DbFile "C:\data\x.fdb"; two parts are read as a drive path with no server; one part
            // is a bare file.
            string[] splitted = connectionString.Split(':');
            if (splitted.Length == 3)
            {
                Server = splitted[0];
                DbFile = splitted[1] + ":" + splitted[2];
            }
            else if (splitted.Length == 2)
            {
                Server = null;
                DbFile = splitted[0] + ":" + splitted[1];
            }
            else
            {
                Server = null;
                DbFile = splitted[0];
            }
        }

        public void Clone(DbParams source)
        {
            base.Clone(source);

            CheckDbFile = source.CheckDbFile;
            // Set through the property so ServerName and ServerPort are derived again from the
            // copied value.
            Server = source.Server;
            DbFile = source.DbFile;
        }

        public string DbConnection => FbConnection;
        public string Port => ServerPort;
    }
}
