/*
 * Adds PC-specific data modules by checking their names before falling back to the base provider.
 * Some names, such as "SyncLogExchange", "DataModulPdf" and "DataModulFormular", get PC variants
 * here instead of the base types. Names not matched here, such as "DBSchema", still come from the
 * base switch.
 */
using DBLoader;
using DBLoader.PDF;
using BraneRa;
using PDF.Engine;
using LorleVel;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine.SyncHandler;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Controller
{
    internal class JalvoroDataProviderPc : JalvoroDataProviderBase
    {
        public JalvoroDataProviderPc(DbController controller) : base(controller) { }

        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                // The name "SyncDbFileHandler" gives a SyncDbCreator instance.
                case "SyncDbFileHandler": return new SyncDbCreator(Controller);
                case "DataTransferPdf": return new DataModulTransferPdf(Controller);
                case "SyncCleanup": return new SyncCleanup(Controller);
                case "SyncPdfHandler": return new SyncPdfHandler(Controller);
                case "SyncLogExchange": return new SyncLogExchangePc(Controller);
                case "DataModulPdf": return new DataModulPdfCreator(Controller);
                case "DataModulFormular": return new DataModulFormularCreator(Controller);
                case "PdfVorlagenHandler": return new PdfVorlagenHandler(Controller);
                // This is the module that ControllerServer requests for the cloud data pump and
                // data sync actions.
                case "CloudSync": return new CSEngine.DataModulCloudSync(Controller);
                case "CSFullCopy": return new WNDataPump.DataPumpCloud(Controller);
            }
            // Unmatched names go to the base switch, which returns null for names it does not know
            // either.
            return base.CreateDataModul(moduleName);
        }
    }
}
