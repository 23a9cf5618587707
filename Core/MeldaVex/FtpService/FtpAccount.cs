using System.Collections.Generic;
using LorleVel;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// Base of the FTP services: the account settings and the last remote file list. Built like
    /// MeldaVex.GZip.AccountBase, from an XML file or from given settings.
    /// </summary>
    public class FtpAccount
    {
        /// <summary>
        /// password decrypts the credentials of a file with FtpKey set.
        /// </summary>
        public FtpAccount(string configFile, string password)
        {
            Ftp = new FtpParams(configFile, password);
        }

        /// <summary>
        /// Anything but FtpParams leaves Ftp null, and then the services create no client.
        /// </summary>
        public FtpAccount(AccountParams accountParams)
        {
            Ftp = accountParams as FtpParams;
        }

        public FtpParams Ftp { get; }

        public List<FileInformation> FileList { get; } = new List<FileInformation>();

        public static string EnsureDelimiter(string s, string delimiter)
        {
            return CommonExtensions.EnsureDelimiter(s, delimiter);
        }
    }
}
