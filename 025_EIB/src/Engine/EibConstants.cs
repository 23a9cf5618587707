using System.Text;

namespace EIB.Engine;

public static class EibConstants
{
    internal const string EIBSERVICE_ENDPOINT = "https://txm.portal.at/at.gv.bmf.erb/V2";

    /// <summary>
    /// Used both for the invoice's declared encoding and for the attachment encoding.
    /// </summary>
    internal static Encoding DEFAULT_INVOICE_ENCODING = Encoding.UTF8;
}
