/*
 * Maps module names to the Google sync's data modules: "Optionen" to DataModulOptionen and
 * "GOOGLESync" to DataModuleGoogleSync.
 */
using GOOGLESync.Engine;
using LorleVel;
using MeldaVex.DBLoader;

namespace GOOGLESync.Controller
{
    public class GoogleSyncDataProvider : DataModulProviderBase
    {
        public GoogleSyncDataProvider(DbController controller)
            : base(controller)
        {
        }

        public override IDataModul CreateDataModul(string moduleName)
        {
            // The controller fetches "GOOGLESync" and casts it to DataModuleGoogleSync.
            switch (moduleName)
            {
                case "Optionen": return new DataModulOptionen(Controller);
                case "GOOGLESync": return new DataModuleGoogleSync(Controller);
                // An unknown name gives null, which the controller's as-cast passes on as a null
                // data module.
                default: return null;
            }
        }
    }
}
