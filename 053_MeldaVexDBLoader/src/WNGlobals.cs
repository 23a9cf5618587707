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
