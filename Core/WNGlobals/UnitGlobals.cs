namespace WNGlobals
{
    /// <summary>
    /// The key of the transfer archives (LOG zips, device databases, configuration zips) that
    /// server and devices share.
    /// </summary>
    public static class UnitGlobals
    {
        private const string KO_ZIPKEY = "<ZIP_PASSWORD>";

        public static string GetZipKey() => KO_ZIPKEY;
    }
}
