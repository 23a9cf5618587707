using System.IO;
using System.Xml.Serialization;
using LorleVel;
using MeldaVex.GZip;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// Settings of one FTP/SFTP account, stored as XML (ftp.xml, Dms.xml, BeldadexSupport.xml).
    /// </summary>
    public class FtpParams : AccountParams
    {
        public FtpParams()
        {
        }

        /// <summary>
        /// Reads the XML file like AccountBase does; a missing file leaves the settings empty.
        /// </summary>
        public FtpParams(string xmlPath) : this(xmlPath, UnitLogin.GetPw(""))
        {
        }

        internal FtpParams(string xmlPath, string password)
        {
            if (!File.Exists(xmlPath))
                return;

            using (var reader = new StreamReader(xmlPath))
                Clone((FtpParams)new XmlSerializer(typeof(FtpParams)).Deserialize(reader));

            if (string.IsNullOrEmpty(Clientname))
                Clientname = Path.GetFileNameWithoutExtension(xmlPath);

            // FtpKey marks a file whose credentials are encrypted. The loaded values are plain, so the
            // key is dropped: whoever serializes these settings again writes them plain (see ChangeFtpDir).
            if (string.IsNullOrEmpty(FtpKey))
                return;
            var crypto = new CryptoService(password);
            Username = crypto.Decrypt(Username);
            Password = crypto.Decrypt(Password);
            Role = crypto.Decrypt(Role);
            FtpKey = null;
        }

        /// <summary>
        /// Host name or URL, e.g. "ftp.example.at" or "ftp://ftp.example.at".
        /// </summary>
        public string FtpServer { get; set; }

        /// <summary>
        /// FtpServer without scheme and path: "ftp://ftp.example.at/x" gives "ftp.example.at".
        /// </summary>
        [XmlIgnore]
        public string FtpHost
        {
            get
            {
                var host = FtpServer;
                if (string.IsNullOrEmpty(host))
                    return host;
                var i = host.IndexOf("://");
                if (i >= 0)
                    host = host.Substring(i + 3);
                i = host.IndexOf('/');
                return i >= 0 ? host.Substring(0, i) : host;
            }
        }

        /// <summary>
        /// Null uses the protocol's default port (21 for FTP, 22 for SFTP).
        /// </summary>
        public int? Port { get; set; }

        public string FtpRootDir { get; set; }

        /// <summary>
        /// True: SFTP (SFtpService), false: FTP (FtpService).
        /// </summary>
        public bool Ssh { get; set; }

        /// <summary>
        /// Set when Username, Password and Role in the file are encrypted.
        /// </summary>
        public string FtpKey { get; set; }

        public void Clone(FtpParams source)
        {
            base.Clone(source);

            FtpServer = source.FtpServer;
            Port = source.Port;
            FtpRootDir = source.FtpRootDir;
            Ssh = source.Ssh;
            FtpKey = source.FtpKey;
        }
    }
}
