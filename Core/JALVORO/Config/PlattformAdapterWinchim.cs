/*
 * Wires the Winchim pieces together: its factory methods create a PdfConfiguration, a DbConnModul
 * over that configuration, and a DbLoaderWinchim given the same configuration as
 * IWinchimConfiguration. Initialize registers the platform extensions before the base
 * initialization runs, and the constructor calls it.
 */
using QuaneNo.Base;

namespace JALVORO.Config
{
	using LorleVel;

	using MeldaVex.DBConnection;
	using MeldaVex.DBLoader;

	public class PlattformAdapterWinchim : PlattformAdapterDb, IWinPlattformAdapter
	{
		public PlattformAdapterWinchim()
		{
			this.Initialize();
		}

		public sealed override void Initialize()
		{
			MeldaVex.PlattformExtensions.PlattformExtensionRegistration.Register();

			base.Initialize();
		}

		protected override IConfiguration CreateConfiguration()
		{
			return new PdfConfiguration();
		}

		protected override IDbConnectionModul CreateDbConnectionModul()
		{
			return new DbConnModul(this.Configuration);
		}

		protected override IDbLoader CreateDbLoader()
		{
			return new DbLoaderWinchim(this.Configuration as IWinchimConfiguration);
		}

		public bool CheckRunningProcess(string processName, UnitTypeDefs.StartingOption option, string path)
		{
			return MeldaVex.PlattformExtensions.ClassProcesses.CheckRunningProcess(processName, option, path);
		}

		public bool CheckRunningProcess(string processName, UnitTypeDefs.StartingOption option)
		{
			// Without a path argument, null is passed as the path.
			return this.CheckRunningProcess(processName, option, null);
		}
	}
}
