/*
 * Supplies the data module for the name "FTP", which ControllerFtpTransfer fetches and casts to
 * DataModulFtpTransfer; any other name yields null.
 */
using LorleVel;
using MeldaVex.DBLoader;

namespace FTPTransfer.Engine
{
    public class FtpTransferDataProvider : DataModulProviderBase
    {
        public FtpTransferDataProvider(DbController controller)
            : base(controller)
        {
        }

        public override IDataModul CreateDataModul(string moduleName)
        {
            return moduleName == "FTP" ? new DataModulFtpTransfer(Controller) : null;
        }
    }
}
