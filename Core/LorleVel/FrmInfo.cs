using System.Xml.Serialization;
using System.Collections.Generic;

namespace LorleVel;

/// <summary>
/// Eintrag im Formularverzeichnis
/// </summary>
[Serializable]
public class FrmInfo
{
    /// <summary>
    /// Konstruktor ohne Angabe des Dateinamens für XML
    /// </summary>
    public FrmInfo()
    {
    }

    /// <summary>
    /// Konstruktor mit Angabe des Dateinamens für XML
    /// </summary>
    public FrmInfo(FileInfo fileInfo)
    {
    	// Name starts out equal to the file name, extension included.
    	FileName = fileInfo.Name;
    	Name = FileName;
    }

    public string Name
    {
    	get;
    	set;
    }

    /// <summary>
    /// Formularname ohne Pfad
    /// </summary>
    public string FileName
    {
    	get;
    	set;
    }

    /// <summary>
    /// Liste aller zum Formular gehörende Dateien ohne Pfad
    /// </summary>
    public List<string> FileNames
    {
    	get;
    	set;
    }

    public bool Installed
    {
    	get;
    	set;
    }

    /// <summary>
    /// Version des Formulars
    /// </summary>
    public int Version
    {
    	get;
    	set;
    }

    /// <summary>
    /// Früherer Dateiname als Verweis auf Abläufe die den alten Namen noch verwenden
    /// </summary>
    public string FormerName
    {
    	get;
    	set;
    }
    
    /// <summary>
    /// Waere optional eine Belratra Applications-Version, die benötigt wird (Unterschriften-App) 
    /// </summary>
    public string AppVersion
    {
    	get;
    	set;
    }
    
    public PropertyList? Properties
    {
    	get;
    	set;
    }

    /// <summary>
    /// Ermittelt Inhalt einer Eigentschaft
    /// </summary>
    /// <param name="propName">Name der Eigentschaft. Groß- und Kleinschreibung spielt keine Rolle</param>
    /// <returns>Wert der Eigenschaft oder null, falls es diese nicht gibt</returns>
	public string? GetProperty(string propName)
	{
		// Keys are compared ignoring case, and the first match wins. A missing item or a null
		// Properties gives null.
		PropertyItem? p = Properties?.Items.FirstOrDefault(x => x.Key.ToUpper().Equals(propName, StringComparison.InvariantCultureIgnoreCase));
		return p?.Value;
	}

    /// <summary>
    /// Ermittelt Inhalt einer Bool'sche Eigenschaft.
    /// </summary>
    /// <param name="propName">Name der Eigentschaft. Groß- und Kleinschreibung spielt keine Rolle</param>
    /// <param name="defaultValue">Standardwert, wenn es keine Eigenschaft mit dem Namen gibt.</param>
    /// <returns>Wert der Eigenschaft. true, wenn der String mit "TRUE" beginnt</returns>
	public bool GetBoolProperty(string propName, bool defaultValue = false)
	{
		PropertyItem? p = Properties?.Items.FirstOrDefault(x => x.Key.ToUpper().Equals(propName, StringComparison.InvariantCultureIgnoreCase));
		if (p?.Value == null)
			return defaultValue;
		// Only a value starting with "TRUE" after trimming counts. So " true " and "TRUEX" are
		// true, "1" and "yes" are false, and a null value gives defaultValue.
		return p.Value.Trim().StartsWith("TRUE", StringComparison.CurrentCultureIgnoreCase);
	}

    /// <summary>
    /// Ermittelt die Punkt-Komma-separierte Liste aller Strings einer Eigenschaft.
    /// </summary>
    /// <param name="propName">Name der Eigentschaft. Groß- und Kleinschreibung spielt keine Rolle</param>
    /// <returns>Liste der Werte der Eigentschaft oder null, falls es diese nicht gibt.</returns>
	public List<string>? GetPropertyList(string propName)
	{
		PropertyItem? p = Properties?.Items.FirstOrDefault(x => x.Key.ToUpper().Equals(propName, StringComparison.InvariantCultureIgnoreCase));
		if (p == null)
			return null;
		// Empty entries are kept. For example, "a;;b" gives [a, "", b], and an empty value gives
		// one empty string.
		return (p.Value.Split(';')).ToList();
	}

	/// <summary>
	/// Name des Formulars mit Versionsnummer
	/// </summary>
    public override string ToString()
    {
	    // Falls back to FileName when Name is null, for example "X.frm (3)".
	    return (Name??FileName) + " (" + Version.ToString() + ")";
    }
}
