namespace SOLRITO.Engine;

/// <summary>
/// The address a client calls for one of the real service addresses (SolritoConstants). The setting
/// SOLRITO_SERVICE_URL (environment) puts a local service in their place: https://HOST/PATH becomes
/// SOLRITO_SERVICE_URL/HOST/PATH, so one local service answers every region and test server by its path.
/// </summary>
internal static class SolritoEndpoint
{
    private static string Setting => Environment.GetEnvironmentVariable("SOLRITO_SERVICE_URL");

    public static string Address(string url) =>
        string.IsNullOrEmpty(Setting) ? url : Setting.TrimEnd('/') + "/" + url.Substring(url.IndexOf("//", StringComparison.Ordinal) + 2);

    /// <summary>The setting names a plain http address: the binding then takes the http transport.</summary>
    public static bool Plain => Setting?.StartsWith("http:", StringComparison.OrdinalIgnoreCase) == true;
}
