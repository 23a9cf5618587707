using PDF.Parser.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LorleVel;
	
namespace PDF.Parser.Configs
{
	public abstract class ConfigFilesHolder : IConfigFilesHolder
	{
		private const string KO_USERCONFIG = "UserConfig.xml";
		private readonly string configDir;
		private UserConfig userConfig;

		private LorleVel.PropertyList properties;
		// The form's own values of the keys a user override replaced, and the override values.
		private readonly LorleVel.PropertyList ownValues = new(), userValues = new();

		protected abstract LorleVel.PropertyList GetProperties();

		public abstract List<IParserPage> Tabs { get; }

		public abstract List<string> GetSplittedStringProperty(string propertyname);

		public string ConfigDir { get { return configDir; } }
		protected UserConfig UserConfig { get { return userConfig; } }

		protected List<string> configNames = new();

		/// <summary>
		/// A missing, empty or unreadable UserConfig.xml leaves UserConfig null and the form runs
		/// with its own properties only.
		/// </summary>
		protected ConfigFilesHolder(FileInfo fileInfo, string configDir)
		{
			FileInfo = fileInfo;
			this.configDir = configDir;
			if (string.IsNullOrEmpty(configDir)) return;
			var filename = Path.Combine(configDir, KO_USERCONFIG);
			if (!File.Exists(filename)) return;
			try
			{
				using var streamReader = new StreamReader(filename);
				var serializer = new XmlSerializer(typeof(UserConfig));
				userConfig = (UserConfig)serializer.Deserialize(streamReader);
			}
			catch
			{
				userConfig = null;
			}
		}

		public LorleVel.PropertyList Properties
		{
			// Built once on first access; user overrides are merged into that cached list, which
			// GetOwnProperties undoes for saving.
			get { return properties ?? (properties = LoadUserProperties()); }
			set { properties = value; }
		}

		private LorleVel.PropertyList LoadUserProperties()
		{
			var result = GetProperties();
			if (UserConfig != null)
			{
				// Overrides are chosen by form file name, ignoring case. Their items are added
				// after the form's own, so whether they replace or duplicate keys depends on
				// PropertyList.Add.
				var up = UserConfig.UserProperties.FirstOrDefault(p => p.FormularName.Equals(FileInfo.Name, System.StringComparison.CurrentCultureIgnoreCase));
				if (up != null)
					foreach (var prop in up.Properties.Items)
					{
						if (!userValues.TryGetValue(prop.Key, out _) && result.TryGetValue(prop.Key, out var own))
							ownValues.Add(prop.Key, own);
						userValues.Add(prop.Key, prop.Value);
						result.Add(prop.Key, prop.Value);
					}
			}
			return result;
		}

		/// <summary>
		/// The properties to save with the form: an override still holding the user's value gives
		/// way to the form's own value, or is left out when the form had none; edits are kept.
		/// </summary>
		protected LorleVel.PropertyList GetOwnProperties()
		{
			var result = new LorleVel.PropertyList();
			foreach (var prop in Properties.Items)
			{
				if (!userValues.TryGetValue(prop.Key, out var user) || prop.Value != user)
					result.Items.Add(prop);
				else if (ownValues.TryGetValue(prop.Key, out var own))
					result.Add(prop.Key, own);
			}
			return result;
		}

		public LorleVel.PropertyItem GetProperty(string key)
		{
			return Properties.Items.FirstOrDefault(x => x.Key.ToUpper().Equals(key.ToUpper()));
		}

		public FileInfo FileInfo { get; }

		public IParserMainConfig MainConfig { get; private set; }

		public string TemplateFilename => FileInfo.FullName;

		/// <summary>
		/// The position argument is not used; the first page holding the name decides.
		/// </summary>
		public TemplateField GetTemplateField(string name, int pos = 0)
		{
			return MainConfig.GetTemplateFeld(name);
		}

		/// <summary>
		/// MainConfig stays null until this is called, so GetTemplateField throws if it is used
		/// before then.
		/// </summary>
		protected void DefineConfigFiles()
		{
			MainConfig = new MainConfig(this);
		}
	}
}
