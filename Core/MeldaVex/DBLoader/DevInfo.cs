/*
 * Pairs a configuration with a loader. LoadConfiguration reloads the configuration before loading
 * the database settings, timing each step.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
	public class DevInfo : IDevInfo
	{
		public IDbConfiguration Config { get; }

		public IDbLoaderAnwender DbLoader { get; }

		public bool IsServer => DbLoader.IsServer;

		public DevInfo(IDbConfiguration config, IDbLoader dbLoader)
		{
			Config = config;
			// The "as" cast yields null for a loader that does not implement IDbLoaderAnwender.
			DbLoader = dbLoader as IDbLoaderAnwender;
		}

		public void LoadConfiguration(IDbConnectionModul dbConn)
		{
			UiPerfWatch.Step("DevInfo: ReloadConfiguration", Config.ReloadConfiguration);
			UiPerfWatch.Step("DevInfo: LoadDbConfiguration", delegate
			{
				DbLoader.LoadDbConfiguration(dbConn, Config);
			});
		}
	}
}
