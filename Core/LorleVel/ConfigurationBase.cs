/*
 * Abstract holder for platform and installation values: paths, application name, user and device
 * identity, and a PC flag. Each value has a public read-only property backed by a private field.
 * Only a derived class can set that field, through its protected setter, typically inside its
 * ReadConfiguration implementation. ReloadConfiguration simply re-runs ReadConfiguration.
 * Free-form user properties live in a list created in the constructor, and SetUserProperty also
 * copies two of them into the typed fields.
 */
namespace LorleVel;

/// <summary>
/// "Base für die Verwaltung plattform-, branchen- und installationsabhängige Parameter"
/// </summary>
public abstract class ConfigurationBase : IConfiguration
{
        #region Fields and Properties

        private readonly UserPropertyList userProperties;

        public string DataPath { get => dataPath; }
        
        protected void SetDataPath(string dataPathValue)  { dataPath = dataPathValue; }
        private string dataPath;

        public string PdfVorlagenPath { get => GetPdfVorlagenPath(); }
        
        /// <summary>
        /// Derived from DataPath on every read, so it follows later SetDataPath calls; e.g.
        /// DataPath "C:\Data" gives "C:\Data\FRM". Path.Combine throws if DataPath is still null.
        /// </summary>
        protected virtual string GetPdfVorlagenPath()
        {
	        return Path.Combine(DataPath, "FRM");
        } 

        public string IniPath { get => iniPath; }
        
        protected void SetIniPath(string iniPathValue)  { iniPath = iniPathValue; }
        private string iniPath;

        public string TempPath { get => tempPath; }
        
        protected void SetTempPath(string tempPathValue)  { tempPath = tempPathValue; }
        private string tempPath;

        public string ApplicationName { get => applicationName; }
        
        protected void SetApplicationName(string applicationNameValue)  { applicationName = applicationNameValue; }
        private string applicationName;

        public string UserId { get => userId; }
        
        protected void SetUserId(string userIdValue)  { userId = userIdValue; }
        private string userId;


        public string DeviceId { get => deviceId; }
        
        protected void SetDeviceId(string deviceIdValue)  { deviceId = deviceIdValue; }
        private string deviceId;

        public string DeviceName { get => deviceName; }
        
        protected void SetDeviceName(string deviceNameValue)  { deviceName = deviceNameValue; }
        private string deviceName;

        public bool IsPc { get => isPc; }
        
        protected void SetIsPc(bool isPcValue)  { isPc = isPcValue; }
        private bool isPc;

		#endregion

        public ConfigurationBase()
        {
            userProperties = new UserPropertyList();
        }

        public ISettings Settings { get => GetSettings(); }
        
        /// <summary>
        /// Returns null unless overridden, so Settings is null for any subclass that does not
        /// supply one.
        /// </summary>
        protected virtual ISettings GetSettings()
        {
        	return null;
        } 
        
		public virtual void ReloadConfiguration()
		{
			ReadConfiguration();
		}

        protected abstract void ReadConfiguration();
		
        public virtual object? GetUserProperty(string propName)
        {
            return userProperties.GetValue(propName);
        }

        public void SetUserProperty(string propName, object? propValue)
        {
            // The names are compared case-sensitively; a matching value is stored as a string in
            // its typed field and is still added to the user property list below.
            if (propName.Equals("UserId"))
                SetUserId(propValue?.ToString());
            else if (propName.Equals("DeviceName"))
                SetDeviceName(propValue?.ToString());
            userProperties.SetValue(propName, propValue);
        }
}
