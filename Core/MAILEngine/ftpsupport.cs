/*
 * Supplies a support upload handler that fills in the folder, file mask, item type and
 * configuration file name for the FTP base handler. It also adds a validity check on the stored
 * FTP parameters. FtpInfo wraps a file as an FTP item and marks it as sent when its folder path
 * does not contain ERSTELLT. The two small interfaces let UI code reach the file of the selected
 * item without knowing its concrete type.
 */
using System.IO;
using LorleVel;
using BraneRa;
using System.Xml.Serialization;
using MeldaVex.FtpService;

namespace MAILEngine
{
    #region FtpHandler

    

    public class SupportHandler : FtpHandlerBase
    {
        public SupportHandler(ControllerBase cont) : base(cont)
        {
        }

        protected override string GetSubPath()
        {
            return "SUPPORT";
        }

        protected override string GetSubFileMask()
        {
            return "*.*";
        }

        protected override IFtpItem CreateFtpItem(FileInfo fileInfo)
        {
            return new FtpInfo(fileInfo);
        }

        protected override string GetConfigFileName()
        {
            return "BeldadexSupport.xml";
        }

        protected override bool IsConfigValid
        {
            get
            {
                // The base check must pass first; the configuration file is only deserialised
                // after that.
                if (!base.IsConfigValid)
                    return false;

                FtpParams ftpParam = null;
                var xs = new XmlSerializer(typeof(FtpParams));

                // The reader is closed before the server name is checked; a deserialisation error
                // is thrown to the caller rather than returning false.
                using (var reader = new StreamReader(GetConfigFile()))
                {
                    ftpParam = xs.Deserialize(reader) as FtpParams;
                }

                if (ftpParam == null)
                    return false;

                // A configuration whose server name contains "alfa" is treated as invalid even
                // though it deserialised.
                if (ftpParam.FtpServer.Contains("alfa"))
                    return false;

                return true;
            }

        }
    }



    #endregion


    #region FtpItem

    public interface IFtpItem
    {
        FileInfo FileInfo { get; }
    }

    public interface IPdfHolder
    {
        IFtpItem CurrentItem { get; }
    }

    #region FtpInfo

    public class FtpInfo : IFtpItem
    {
        private readonly FileInfo fileInfo;
        private bool gesendet;

        public FileInfo FileInfo => fileInfo;

        public bool Gesendet => gesendet;

        public FtpInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;

            if (fileInfo.DirectoryName != null)
            {
                // The upper-cased path is checked, so the folder name matches in any case; a file
                // with no directory name keeps the default false.
                gesendet = (fileInfo.DirectoryName.ToUpper().Contains("ERSTELLT") == false);
            }
        }

        public override string ToString()
        {
            return FileInfo.Name;
        }

    }
    #endregion

    #endregion

}
