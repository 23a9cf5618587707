namespace WNGlobals
{
    /// <summary>
    /// Logins the tools use on the Firebird server itself (gbak, device databases, the master
    /// login of server users): the server's administrator account.
    /// </summary>
    public static class UnitDbConstants
    {
        private const string AdminUser = "SYSDBA";
        private const string AdminPassword = "masterkey";

        public static string GetDbUser() => AdminUser;
        public static string GetDbPw() => AdminPassword;
        public static string GetSysUser() => AdminUser;
        public static string GetSysPw() => AdminPassword;
        public static string GetMasterUser() => AdminUser;
        public static string GetMasterPw() => AdminPassword;

        /// <summary>Name of the region a database is set up for (DbInfo.Land, numbered like FactoryLand).</summary>
        public static string GetBundesland(int land) => land switch
        {
            0 => "Italien",
            1 => "Niederösterreich",
            2 => "Oberösterreich",
            3 => "Salzburg",
            6 => "Burgenland",
            7 => "Steiermark",
            10 => "Salzburg (St. Michael)",
            _ => "Land " + land,
        };
    }

    /// <summary>
    /// Values stored in the database: SolritoStatus of fireplaces and emissions, the yes flag.
    /// </summary>
    public static class Globals
    {
        public const string HDBUNTERSUCHT = "1";
        public const string HDBNIEDERDRUCK = "2";
        public const string HDBMELDUNG_OK = "4";
        public const string JAHRAKTIV = "J";
    }

    public static class DbSql
    {
        public const string FEUERSTAETTENTABLENAME = "FEUERSTAETTE";
    }
}
