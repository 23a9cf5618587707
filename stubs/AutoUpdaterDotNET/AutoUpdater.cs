// Stand-in for AutoUpdater.NET (not served by any registry here): only AutoUpdater.Start(url), which the programs call.
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    /// <summary>
    /// Checks in the background whether the update XML at the address names a newer version than the
    /// running program, and tells the user so. A failed check (no network, bad XML) stays silent.
    /// </summary>
    public static class AutoUpdater
    {
        public static void Start(string appCastUrl)
        {
            var current = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            Task.Run(() =>
            {
                var newer = CheckForUpdate(appCastUrl, current);
                if (newer != null)
                    MessageBox.Show($"Eine neue Version ({newer}) ist verfügbar. Installiert ist Version {current}.",
                        "Update verfügbar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
        }

        /// <summary>
        /// The version in the update XML when it is newer than current; null when it isn't or the check failed.
        /// </summary>
        internal static Version CheckForUpdate(string appCastUrl, Version current)
        {
            try
            {
                using var client = new WebClient();
                var xml = XDocument.Parse(client.DownloadString(appCastUrl));
                var text = xml.Descendants().FirstOrDefault(e => e.Name.LocalName.Equals("version", StringComparison.OrdinalIgnoreCase))?.Value;
                return Version.TryParse(text?.Trim(), out var version) && version > current ? version : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
