/*
 * Maps data-module names to new module instances for a controller. The schema module is the one
 * exception: it is created once in the constructor and returned for every "DBSchema" request. Each
 * other known name gives a fresh instance bound to the same controller. Unknown names give null,
 * and subclasses can override CreateDataModul to replace or add names before falling back here.
 */
using DBLoader;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using DBLoader.PDF;
using JALVORO.Engine.SyncHandler;
using PDF.Engine;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Controller
{
    public class JalvoroDataProviderBase : DataModulProviderBase
    {
        /// <summary>
        /// Shared by every "DBSchema" request made to this provider.
        /// </summary>
        readonly DbSchema dataSchema;

        public JalvoroDataProviderBase(DbController controller) : base(controller)
        {
            dataSchema = new DbSchema(controller);
        }

        public override IDataModul? CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                // Every other case creates a new module on each call, so two requests return two
                // separate instances.
                case "CommunicationHandler": return new CommunicationHandler(Controller);
                case "DBSchema": return dataSchema;
                case "StatusEventHandler": return new StatusEventHandler(Controller);
                case "StatusEntryLogger": return new ModulStatusLog(Controller);
                case "PdfVorlagenHandler": return new PdfVorlagenHandler(Controller);
                case "SyncUpdater": return new SyncUpdater(Controller);
                case "SyncBroadcaster": return new SyncBroadcaster(Controller);
                case "SyncDbPrepare": return new SyncDbPrepare(Controller);
                case "SyncLogExchange": return new SyncLogExchange(Controller);
                case "SyncWriteLogFiles": return new SyncWriteLogFiles(Controller);
                case "SyncApplyChanges": return new SyncApplyChanges(Controller);
                case "SyncCommunicator": return new SyncCommunicator(Controller);
                case "SyncPdfHandler": return new SyncPdfHandler(Controller);
                case "FormularSelector": return new FormularSelector(Controller);
                case "DataModulPdf": return new DataModulPdf(Controller);
                case "DataModulFormular": return new DataModulFormular(Controller);
                // Unknown names return null, including the PC-only names such as "CloudSync".
                default: return null;
            }
        }
    }
}
