using System.Text;

namespace EIB.Engine;

public static class EibConstants
{
    internal const string EIBSERVICE_ENDPOINT = "https://txm.portal.at/at.gv.bmf.erb/V2";

    /// <summary>
    /// The portal address: the setting EIB_ENDPOINT (environment) when given, else the portal's own.
    /// </summary>
    internal static string ServiceEndpoint => Environment.GetEnvironmentVariable("EIB_ENDPOINT") ?? EIBSERVICE_ENDPOINT;

    /// <summary>
    /// Used both for the invoice's declared encoding and for the attachment encoding.
    /// </summary>
    internal static Encoding DEFAULT_INVOICE_ENCODING = Encoding.UTF8;
}
