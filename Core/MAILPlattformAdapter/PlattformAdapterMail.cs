using Win32=Microsoft.Win32;
using LorleVel;

using MeldaVex.PlattformExtensions;

namespace MAILPlattformAdapter
{
	/// <summary>
	/// Plattformadapter für Standard-Notebook Umgebung (Built on 14.07.2009 / 16:13:45)
	/// </summary>
	public sealed class PlattformAdapterMail : AbstractPlattformAdapter
	{
		/// <summary>
		/// Erstellt eine neues Plattformadapterobjekt mit der Standard
		/// NOTEBOOK-Konfiguration 
		/// </summary>
        public static PlattformAdapterMail NewInstance()
        {
            PlattformAdapterMail plattformAdapter = new PlattformAdapterMail();
            plattformAdapter.Initialize();

            return plattformAdapter;
        }

        /// <summary>
        /// Instances are only created through NewInstance, which makes sure Initialize has run.
        /// </summary>
        private PlattformAdapterMail()
        { }

        /// <summary>
        /// Initializes this instance
        /// </summary>
        public override void Initialize()
        {
			// Extensions are registered before base initialization, which may create the
			// configuration through CreateConfiguration.
			PlattformExtensionRegistration.Register();
            base.Initialize();
            // Reading the registry and ini happens here, so any missing-configuration exception
            // comes out of NewInstance.
            Configuration.ReloadConfiguration();
        }

		#region Abstract implementation 

		protected override IConfiguration CreateConfiguration()
		{
			return new MailConfiguration();
		}

		#endregion
	}
}
