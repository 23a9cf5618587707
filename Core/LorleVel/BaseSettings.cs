using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace LorleVel;

public class BaseSettings : ISettings
{
    // Zum Serialisieren der Konfigurationsklasse
    public string XmlFileName {get; set;}

    #region Methods

    /// <summary>
    /// Ermittelt den Wert einer Eigenschaft (dies können System- oder ClassPath-Eigenschaften sein)
    /// </summary>
    /// <param name="propName">Name der Eigenschaft (schließt Nutzereigenschaften ein)</param>
    public object? GetProperty(string propName)
    {
        // The lookup is case-sensitive. An unknown name yields null instead of throwing.
        return GetType().GetProperty(propName)?.GetValue(this, null);
    }
    
    public object? GetPropertyIC(string propName)
    {
    	// Same lookup ignoring case, so "datapath" finds DataPath.
    	var property = GetType().GetProperty(propName, BindingFlags.Public | BindingFlags.Instance| BindingFlags.IgnoreCase);
        return property?.GetValue(this, null);
    }

    /// <summary>
    /// Setzt den Wert einer Eigenschaft (dies können System- oder ClassPath-Eigenschaften sein)
    /// </summary>
    /// <param name="propName">Name der Eigenschaft (schließt Nutzereigenschaften ein)</param>
    /// <param name="value">zugewiesener Wert</param>
    public void SetProperty(string propName, object value)
    {
        // Unknown names are ignored. A value of the wrong type makes SetValue throw.
        GetType().GetProperty(propName)?.SetValue(this, value, null);
    }

    /// <summary>
    /// Speichert die Einstellungen
    /// </summary>
    public void StoreSettings()
    {
    	// Without a file name nothing is written, and serialisation errors are swallowed.
    	if (string.IsNullOrEmpty(XmlFileName))
    		return;
    	try
    	{
    		// The runtime type is used, so properties of derived settings classes are written too.
    		var xmlSerializer = new XmlSerializer(GetType());
    		using (var sw = new StreamWriter(XmlFileName))
    			xmlSerializer.Serialize(sw, this);
    	}
    	catch (Exception)
    	{
    	}
    }
    #endregion
}
