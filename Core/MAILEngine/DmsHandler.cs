/*
 * Configures FtpHandlerBase for PDFs in the DMS data subfolder. It names the folder, the *.pdf
 * mask and the config file Dms.xml, and wraps each file in a PdfInfo. The config counts as valid
 * only when Dms.xml deserializes as FtpParams and names one fixed FTP server; otherwise the base
 * class rewrites Dms.xml from its embedded resource.
 */
using System.IO;
using System.Xml.Serialization;
using MAILTypes;
using LorleVel;
using MeldaVex.FtpService;

namespace MAILEngine
{
    public class DmsHandler : FtpHandlerBase
    {
        public DmsHandler(ControllerBase cont) : base(cont) { }

        protected override string GetSubPath()
        {
            return "DMS"; // Muss für die Fileliste überschrieben werden
        }

        protected override string GetSubFileMask()
        {
            return "*.pdf"; // Muss für die Fileliste überschrieben werden
        }

        protected override IFtpItem CreateFtpItem(FileInfo fileInfo)
        {
            return new PdfInfo(fileInfo);
        }

        protected override string GetConfigFileName()
        {
            return "Dms.xml";
        }

        protected override bool IsConfigValid
        {
            get
            {
                // Any exception while reading or deserializing counts as an invalid config instead
                // of propagating.
                try
                {
                    var configFile = GetConfigFile();
                    if (!File.Exists(configFile)) return false;
                    using (var reader = new StreamReader(configFile))
                    {
                        var configDms = (new XmlSerializer(typeof (FtpParams)).Deserialize(reader)) as FtpParams;
                        return configDms != null && configDms.FtpServer == "data.dmsworld.at";
                    }
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
