using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using MAILTypes;
using LorleVel;
using MeldaVex.PlattformExtensions;

namespace MAILPlattformAdapter
{
	/// <summary>
	/// Klasse zum Lesen der Konfigurationsdateien auf Standard-Netbooks (Built on 14.07.2009 / 16:13:45)
	/// </summary>
	class MailConfiguration : ConfigurationBase
	{
		#region Internal constant variable(s)
		private const string EMAILSETTINGS = "email.xml";
		#endregion Internal constant variable(s)

		#region Internal class member(s)
		private EmailSettings settings;
		#endregion Internal class member(s)

		#region Configuration 'implementation'

		protected override ISettings GetSettings()
		{
			return settings;
		}

		protected override void ReadConfiguration()
		{
			SetIsPc(true);
			//	When someone calles this plattformadapter with a commandline argument
			//	try to reach the corresponding registry entry
			string[] args = Environment.GetCommandLineArgs();
			// Argument 0 is the program path, so a config name given on the command line is
			// args[1]; without one the "Standard" key is opened.
			RegistryKey regKey = (args.Length > 1) ?
				MHWinExtensions.Open32Key(Registry.LocalMachine, @"SOFTWARE\Beldadex\Config\" + args[1]) :
				MHWinExtensions.Open32Key(Registry.LocalMachine, @"SOFTWARE\Beldadex\Config\Standard");

			//	Sometimes parameter is not valid, try to open standard entry within registry
			string configName = (args.Length > 1) ?
				args[1] : "Standard";
			// A name given on the command line that has no registry key falls back to "Standard",
			// but configName keeps the given name.
			if (regKey == null)
			{
				regKey = MHWinExtensions.Open32Key(Registry.LocalMachine, @"SOFTWARE\Beldadex\Config\Standard");
			}

			//	Test for mobilesync or checkin sync processes
			if (regKey == null)
			{
				// Only reached when neither the named key nor "Standard" exists; the name is
				// switched to match the key opened.
				configName = "MobileSync";
				regKey = MHWinExtensions.Open32Key(Registry.LocalMachine, @"SOFTWARE\Beldadex\Config\MobileSync");
			}

			//	Store current configuration name
			SetUserProperty("RegistryConfiguration", configName);

			//	Read registry configuration
			if (regKey != null)
			{
				SetIniPath(regKey.GetValue("IniPath").ToString().EnsureDelimiter(@"\"));
				string iniFile = IniPath + "Beldadex.ini";
				MhIniReader reader = new MhIniReader(iniFile, 
					new MhIniReader.IniEntryDelegate(this.ReadIniEntry));

				// DataPath is only set here when the ini file has no PDFPFAD entry; the reader's
				// callback runs before this check.
				if (string.IsNullOrEmpty(DataPath))
				{
					//	Open path from ProgData
					regKey = MHWinExtensions.Open32Key(Registry.LocalMachine, @"SOFTWARE\Beldadex\ProgData");
					// If ProgData is missing, the PDF folder is built in the folder holding
					// Beldadex.ini.
					iniFile = IniPath.TrimEnd('\\');
					if (regKey != null)
						iniFile = regKey.GetValue("ProgPath").ToString();
					// For example, ProgPath "C:\Prog" gives "C:\Prog\PDF\".
					SetDataPath(((iniFile + @"\PDF").EnsureDelimiter(@"\")));
				}

				//	Check for ini path, datapath and all logfile paths
				CheckStartupConfiguration();

                // Device and application names are set only after the folders are checked, so a
                // failed check leaves them unset.
                SetDeviceName(System.Environment.MachineName);
                SetApplicationName("BeldadexMAILSender");
                LoadSettings();
			}
			else
				throw (new Exception("Kein Standard-Eintrag in der Registry! - Fehler beim Lesen der Konfiguration"));
		}

		/// <summary>
		/// Internal helper function to check Startup configuration
		/// </summary>
		private void CheckStartupConfiguration()
		{
			if (string.IsNullOrEmpty(IniPath))
				throw new Exception("Ini-Pfad wurde nicht gefunden!");
			if (string.IsNullOrEmpty(DataPath))
				throw new Exception("PDF-Pfad wurde nicht gefunden!");

			//	Check directories
			if (!Directory.Exists(DataPath))
				Directory.CreateDirectory(DataPath);

			// Created, sent and failed documents each get their own subfolder under DataPath.
			if (!Directory.Exists(Path.Combine(DataPath, "ERSTELLT")))
				Directory.CreateDirectory(Path.Combine(DataPath, "ERSTELLT"));

			if (!Directory.Exists(Path.Combine(DataPath, "GESENDET")))
				Directory.CreateDirectory(Path.Combine(DataPath, "GESENDET"));

			if (!Directory.Exists(Path.Combine(DataPath, "ERR")))
				Directory.CreateDirectory(Path.Combine(DataPath, "ERR"));
		}

		/// <summary>
		/// Internal function to read Inientries
		/// </summary>
		private void ReadIniEntry(string name, string value)
		{
			// The name is compared case-sensitively, and every other ini entry is ignored.
			if(name.Equals("PDFPFAD"))
			{
				SetDataPath(value.EnsureDelimiter(@"\"));
			}
		}

        /// <summary>
        /// LoadSettings.
        /// </summary>
        private void LoadSettings()
        {
            string eMailSettingsPath = Path.Combine(this.IniPath, MailConfiguration.EMAILSETTINGS);

            // A missing email.xml gives default settings rather than an error.
            if (!File.Exists(eMailSettingsPath))
            {
                this.settings = new EmailSettings();
            }
            else
            {
				XmlSerializer serializer = new XmlSerializer(typeof(EmailSettings));
                using(StreamReader reader = new StreamReader(eMailSettingsPath))
                {
                    this.settings = (EmailSettings)serializer.Deserialize(reader);
                }
            }
            // These are set after loading, so values for them in the XML file are always
            // overwritten.
            this.settings.XmlFileName = eMailSettingsPath;
            this.settings.PdfPfad = this.DataPath;
        }

		#endregion
	}
}
