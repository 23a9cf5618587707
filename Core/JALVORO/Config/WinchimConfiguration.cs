/*
 * Builds the Winchim configuration from several sources in a fixed order. A registry key chosen by
 * the first command-line argument gives the ini folder; Winchim.ini is then fed line by line into
 * ReadIniEntry, after which program and data folders are settled, folders created, and the
 * MEISTER.xml account overrides the database credentials. jalvoro.xml and CloudSettings.xml are
 * read last. The constructor also decrypts the licence file into the licences dictionary that
 * GetLicence and IsLicenced query, and derives BlobParams from DbParams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaneNo.Base;

namespace JALVORO.Config
{
	using System.Collections.Generic;
	using System.IO;
	using System.Security.Cryptography;
	using System.Xml.Serialization;

	using CSController;

	using Microsoft.Win32;

	using BraneRa;

	using LorleVel;
	using LorleVel.Interfaces;

	using MeldaVex;
	using MeldaVex.DBConnection;
	using MeldaVex.DBLoader;
	using MeldaVex.GZip;
	using MeldaVex.PlattformExtensions;

	/// <summary>
	/// Reads the registry, Winchim.ini, the licence file, jalvoro.xml and CloudSettings.xml, and
	/// creates the data folders.
	/// </summary>
	public class WinchimConfiguration : DbConfiguration, IWinchimConfiguration, IBeldadexConfiguration, ICloudConfiguration
	{
		private const string KO_PWLICENCE = "<LICENCE_PASSWORD>";

		private const string WRSSETTINGS = "jalvoro.xml";

		private const string KO_CLOUDCONFIG = "CloudSettings.xml";

		#region Fields

		/// <summary>
		/// Set by LoadSettings; stays null on the Demoversion path, which returns before loading
		/// settings.
		/// </summary>
		private JalvoroSettings settings;

		private bool useRemoteLap;

		private string configurationName;

		private readonly DbParams blobParams;

		public bool UseRemoteLap => this.useRemoteLap;

		public string ConfigurationName => this.configurationName;

		public bool IsPcClient { get; private set; }

		public int JalvoroPort { get; private set; }

		public DbParams BlobParams => this.blobParams;

		public string WinchimDatenDir { get; private set; }

		public string WinchimProgDir { get; private set; }

		#endregion

		#region Constructors and Destructors

		public WinchimConfiguration()
		{
			// The default port is set before ReadConfiguration so that a numeric WRSPORT entry can
			// override it.
			this.JalvoroPort = 3065;
			// Must exist before ReadConfiguration, because the BLOBDATA ini entry writes into it.
			this.blobParams = new DbParams();
			this.ReadConfiguration();
			ReadWinchimLicense();

			// Only the DbFile from BLOBDATA survives the clone; all other values come from
			// DbParams. Example: if BLOBDATA names blob.fdb and DATENBANK names main.fdb on server
			// S, BlobParams uses server S with blob.fdb.
			string dbFile = this.blobParams.DbFile;
			this.blobParams.Clone(this.DbParams);
			this.blobParams.DbFile = dbFile;
		}

		public override void ReloadConfiguration()
		{
			// Only the configuration is reread; the licence and BlobParams are left as the
			// constructor set them.
			this.ReadConfiguration();
		}

		#endregion

		#region Public Methods and Operators

		public string GetLicence(string moduleName)
		{
			// Keys are stored upper-cased, so lookups ignore case; Trim also removes a carriage
			// return left from splitting the licence text on '\n'.
			if (this.licences.TryGetValue(moduleName.ToUpper(), out string licence))
			{
				return licence.Trim();
			}

			return null;
		}

		public bool IsLicenced(string moduleName, bool isIncludedInAllIn, int cnt = 1)
		{
			// Checked in order: LIZENZ=ALLIN (only when isIncludedInAllIn) or LIZENZ=TEST grants
			// everything, then the module's own value: missing false, VOLL true, otherwise a count
			// compared with cnt. Example: value "3" gives true for cnt 1 and false for cnt 5; a
			// non-numeric value gives false.
			string licence = this.GetLicence("LIZENZ");
			if (isIncludedInAllIn && "ALLIN".Equals(licence))
			{
				return true;
			}

			if ("TEST".Equals(licence))
			{
				return true;
			}

			licence = this.GetLicence(moduleName);
			if (string.IsNullOrEmpty(licence))
			{
				return false;
			}

			if (licence.Equals("VOLL"))
			{
				return true;
			}

			try
			{
				return int.Parse(licence) >= cnt;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region Methods

		protected override ISettings GetSettings()
		{
			return this.settings;
		}

		protected virtual RegistryKey GetRegistryKey(out string confName)
		{
			// Index 0 holds the program path, so index 1 is the first real argument naming the
			// configuration.
			string[] commandLine = Environment.GetCommandLineArgs();

			RegistryKey key = commandLine.Length > 1 ? Registry.LocalMachine.Open32Key($@"SOFTWARE\Winchim\Config\{commandLine[1]}") : Registry.LocalMachine.Open32Key(@"SOFTWARE\Winchim\Config\Standard");
			confName = commandLine.Length > 1 ? commandLine[1] : "Standard";
			// A missing named key falls back to Standard, and a missing Standard key to
			// MobileSync; the result may still be null.
			if (key == null) key = Registry.LocalMachine.Open32Key(@"SOFTWARE\Winchim\Config\Standard");
			if (key == null)
			{
				confName = "MobileSync";
				key = Registry.LocalMachine.Open32Key(@"SOFTWARE\Winchim\Config\MobileSync");
			}
			return key;
		}

		protected override void ReadConfiguration()
		{
			this.SetIsPc(true);

			string applicationPath = MHWinExtensions.GetApplicationPath();
			// The Demoversion path skips the registry, folder checks, the MEISTER account and all
			// settings files, reading Winchim.ini from the application folder itself.
			if (applicationPath.Contains("Demoversion"))
			{
				this.SetIniPath(applicationPath.EnsureDelimiter("\\"));

				new MhIniReader(this.IniPath + "Winchim.ini", this.ReadIniEntry);
				this.DbParams.Clientname = this.DbParams.Username;
				return;
			}

			string confName;
			RegistryKey key = this.GetRegistryKey(out confName);
			this.SetUserProperty("RegistryConfiguration", confName);
			this.configurationName = confName;
			if (key != null)
			{
				this.SetIniPath(key.GetValue(CNINIPATH).ToString().EnsureDelimiter("\\"));
				string iniPath = this.IniPath + @"Winchim.ini";

				new MhIniReader(iniPath, this.ReadIniEntry);

				// If the ProgData key is missing, the program and data directories fall back to
				// the folder holding Winchim.ini.
				iniPath = this.IniPath;
				key = Registry.LocalMachine.Open32Key(@"SOFTWARE\Winchim\ProgData");
				if (key != null)
				{
					iniPath = (key.GetValue("ProgPath").ToString());
				}

				this.WinchimProgDir = iniPath;
				// An ini PDAPFAD entry wins; otherwise the data path is the DATA folder below the
				// program folder.
				if (string.IsNullOrEmpty(this.DataPath))
				{
					this.SetDataPath(Path.Combine(iniPath, "DATA").EnsureDelimiter("\\"));
				}

				if (key != null)
				{
					iniPath = (key.GetValue(CNDATAPATH).ToString());
				}

				this.WinchimDatenDir = iniPath;

				// Runs only after both Winchim folders are set, since overrides such as the PDF
				// one build default paths from them.
				this.CheckStartupConfiguration();

				if (string.IsNullOrEmpty(this.DeviceName))
				{
					// Example: an empty server or "localhost" gives LOCALHOST; any other server
					// gives the machine name.
					this.SetDeviceName(string.IsNullOrEmpty(this.DbParams.Server)
													 || "LOCALHOST".Equals(this.DbParams.Server, StringComparison.CurrentCultureIgnoreCase) 
													 ? "LOCALHOST" 
													 : Environment.MachineName);
				}

				this.SetApplicationName("WinchimRemoteService");

				// Non-empty account fields from MEISTER.xml replace the username, client name,
				// role and password read from Winchim.ini.
				AccountBase accBase = new AccountBase(Path.Combine(this.IniPath, "MEISTER.xml"), UnitLogin.GetPw(""));
				if (!string.IsNullOrEmpty(accBase.Account?.Username))
				{
					this.DbParams.Username = accBase.Account.Username;
					this.DbParams.Clientname = accBase.Account.Username;
				}

				if (!string.IsNullOrEmpty(accBase.Account?.Role))
				{
					this.DbParams.Role = accBase.Account.Role;
				}

				if (!string.IsNullOrEmpty(accBase.Account?.Password))
				{
					this.DbParams.Password = accBase.Account.Password;
				}

				this.LoadSettings();
			}
			else
			{
				// Thrown when none of the named, Standard or MobileSync keys exists.
				throw new Exception("Kein Standard/MobileSync-Eintrag in der Registry! - Fehler beim Lesen der Konfiguration");
			}
		}

		protected virtual void CheckStartupConfiguration()
		{
			if (string.IsNullOrEmpty(this.IniPath))
			{
				throw new Exception("Ini-Pfad wurde nicht gefunden!");
			}
			if (string.IsNullOrEmpty(this.DataPath))
			{
				throw new Exception("DATA-Pfad wurde nicht gefunden!");
			}

			// Missing ftp.xml and MEISTER.xml are copied from the Default_ files in the
			// application folder; copy errors are only logged, while the folder creations below
			// are not caught.
			try
			{
				if (!File.Exists(Path.Combine(this.IniPath, "ftp.xml")))
				{
					FileInfo fi = new FileInfo(Path.Combine(MHWinExtensions.GetApplicationPath(), "Default_ftp.xml"));
					fi.CopyTo(Path.Combine(this.IniPath, "ftp.xml"));
				}

				if (!File.Exists(Path.Combine(this.IniPath, "MEISTER.xml")))
				{
					FileInfo fi = new FileInfo(Path.Combine(MHWinExtensions.GetApplicationPath(), "Default_MEISTER.xml"));
					fi.CopyTo(Path.Combine(this.IniPath, "MEISTER.xml"));
				}
			}
			catch (Exception exception)
			{
				SingletonProvider<ErrorList>.Instance.Add(exception);
			}

			if (!Directory.Exists(this.DataPath))
			{
				Directory.CreateDirectory(this.DataPath);
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "LOG")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "LOG"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "BAK")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "BAK"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "TMP")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "TMP"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "ERR")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "ERR"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "SDF")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "SDF"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "INF")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "INF"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "UPD")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "UPD"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "EXC")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "EXC"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "DAT")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "DAT"));
			}

			if (!Directory.Exists(Path.Combine(this.DataPath, "DAT", "TMP")))
			{
				Directory.CreateDirectory(Path.Combine(this.DataPath, "DAT", "TMP"));
			}
		}

		protected virtual void ReadIniEntry(string name, string value)
		{
			// Names are matched exactly and case-sensitively; the else-if chain handles at most
			// one of these keys per entry.
			if (name.Equals("DATENBANK"))
			{
				this.DbParams.SetConnection(value, Environment.MachineName);
			}
			else if (name.Equals("USERNAME"))
			{
				this.DbParams.Username = value;
			}
			else if (name.Equals("PASSWORT"))
			{
				this.DbParams.Password = value;
			}
			else if (name.Equals("ROLLE"))
			{
				this.DbParams.Role = value;
			}
			else if (name.Equals("BLOBDATA"))
			{
				this.BlobParams.SetConnection(value, Environment.MachineName);
			}
			else if (name.Equals("PDAPFAD"))
			{
				this.SetDataPath(value.EnsureDelimiter("\\"));
			}
			else if (name.Equals("REMOTELAP"))
			{
				this.useRemoteLap = value != null && value.Equals("JA", StringComparison.InvariantCultureIgnoreCase);
			}
			else if (name.Equals("ISTSERVER"))
			{
				// Only NEIN, in any case, marks a PC client; any other value or no value clears
				// both flags.
				this.DbParams.CheckDbFile = value != null && value.Equals("NEIN", StringComparison.InvariantCultureIgnoreCase);
				this.IsPcClient = this.DbParams.CheckDbFile;
			}
			else if (name.Equals("TEMP"))
			{
				this.SetTempPath(value.EnsureDelimiter("\\"));
			}
			else if (name.Equals("ERECHNUNG"))
			{
				this.SetUserProperty(name, value);
			}
			else if (name.Equals("DEVICENAME"))
			{
				this.SetUserProperty("DeviceName", value);
			}

			int num;
			// Checked outside the chain; a non-numeric WRSPORT keeps the current port.
			if (name.Equals("WRSPORT") && int.TryParse(value, out num))
			{
				this.JalvoroPort = num;
			}
			}

		/// <summary>
		/// Value names read from the Winchim registry keys.
		/// </summary>
		const string CNINIPATH = "IniPath";
		const string CNDATAPATH = "DataPath";

		/// <summary>
		///   Winchim Lizenz einlesen
		/// </summary>
		private void ReadWinchimLicense()
		{
			try
			{
				using (FileStream fs = new FileStream(Path.Combine(MHWinExtensions.GetWinchimPath(), "Winchim.lic"), FileMode.Open, FileAccess.Read))
				{
					// Lines without '=' are skipped; a key is upper-cased and its value is the
					// text between the first and second '='. Example: "lizenz=VOLL" stores LIZENZ
					// → VOLL.
					byte[] licenceData = fs.ReadToArray();
					CryptoService crypto = new CryptoService(KO_PWLICENCE);
					byte[] decData = crypto.Decrypt(licenceData);
					if (decData != null)
					{
						string[] lines = Encoding.ASCII.GetString(decData).Split('\n');
						foreach (var line in lines)
						{
							if (!string.IsNullOrEmpty(line) && line.Contains("="))
							{
								var split = line.Split('=');
								this.licences.Add(split[0].ToUpper(), split[1]);
								// The USER line also sets the user id, trimmed.
								if (split[0].Equals("USER", StringComparison.CurrentCultureIgnoreCase))
								{
									this.SetUserId(split[1].Trim());
								}
							}
						}
					}
				}
			}
			catch
			{
				// ignored
			}
        }
		private void LoadSettings()
		{
			string settingsPath = Path.Combine(this.IniPath, WRSSETTINGS);
			// Without jalvoro.xml, default settings are used, with a commit interval of 500.
			if (!File.Exists(settingsPath))
				this.settings = new JalvoroSettings();
			else
			{
				using (StreamReader reader = new StreamReader(settingsPath))
				{
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(JalvoroSettings));
					this.settings = (JalvoroSettings)xmlSerializer.Deserialize(reader);
				}
			}

			// The path is recorded even when the file was missing and defaults were used.
			this.settings.XmlFileName = settingsPath;

			this.LoadCloudDbSettings();
        }

		/// <summary>
		/// Initialised with its declaration so the cloud settings, loaded while the constructor
		/// runs, have an object to fill.
		/// </summary>
		private LorleVel.DbAccount dbDestParams = new LorleVel.DbAccount();

		public LorleVel.Interfaces.IDbAccount DbDestParams => this.dbDestParams;

		private void LoadCloudDbSettings()
		{
			try
			{
				CloudSettings dbAccount;
				string settingsPath = Path.Combine(this.IniPath, KO_CLOUDCONFIG);
				// Without CloudSettings.xml the destination account gets the values of a new
				// CloudSettings; read errors are logged as warnings.
				if (!File.Exists(settingsPath))
					dbAccount = new CloudSettings();
				else
				{
					using (StreamReader reader = new StreamReader(settingsPath))
					{
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(CloudSettings));
						dbAccount = (CloudSettings)xmlSerializer.Deserialize(reader);
					}
				}

				this.dbDestParams.Server = dbAccount.Server;
				this.dbDestParams.DatabaseSystem = dbAccount.DatabaseSystem;
				this.dbDestParams.DbConnection = dbAccount.Database;
				this.dbDestParams.Username = dbAccount.Username;
				this.dbDestParams.Password = dbAccount.Password;
				this.dbDestParams.Role = dbAccount.Role;
				this.dbDestParams.Port = dbAccount.Port;
			}
			catch (Exception e)
			{
				SingletonProvider<ErrorList>.Instance.Add(e,DalnoNor.MessageStatus.Warning);
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// A field initializer, so the dictionary exists before the constructor reads the licence.
		/// </summary>
		private readonly Dictionary<string, string> licences = new Dictionary<string, string>();

		#endregion
	}

	[Serializable]
	public class JalvoroSettings : BaseSettings
	{
		public int MobileTimeIntervall { get; set; }

		public int GoogleTimeIntervall { get; set; }

		public int CloudTimeIntervall { get; set; }

		/// <summary>
		/// XmlSerializer keeps this default when jalvoro.xml has no CommitIntervall element.
		/// </summary>
		public int CommitIntervall { get; set; } = 500;
	}
}
