/*
 * Builds a database-backed platform adapter for Google sync. NewInstance creates and initializes
 * it: extensions are registered, base setup runs, then the configuration is reloaded. The
 * overrides supply a GoogleConfiguration, a DbConnModul and a DbLoaderWinchim, the latter two
 * built from Configuration.
 */
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using LorleVel;
using JALVORO.Config;

namespace GOOGLESync.PlattformAdapter
{
    public sealed class PlattformAdapterGoogle : PlattformAdapterDb
    {
        /// <summary>
        /// Returns an adapter that is already initialized, so callers need not call Initialize.
        /// </summary>
        public static PlattformAdapterGoogle NewInstance()
        {
            PlattformAdapterGoogle adapter = new PlattformAdapterGoogle();
            adapter.Initialize();
            return adapter;
        }

        public override void Initialize()
        {
            //all PlattformExtensions
            MeldaVex.PlattformExtensions.PlattformExtensionRegistration.Register();
            //Registration done
            base.Initialize();

            Configuration.ReloadConfiguration();
        }

        protected override IConfiguration CreateConfiguration()
        {
            return new GoogleConfiguration();
        }

        protected override IDbConnectionModul CreateDbConnectionModul()
        {
            return new DbConnModul(this.Configuration);
        }

        protected override IDbLoader CreateDbLoader()
        {
            // The as cast gives null when Configuration does not implement IWinchimConfiguration,
            // and the loader then receives that null.
            return new DbLoaderWinchim(this.Configuration as IWinchimConfiguration);
        }
    }
}
