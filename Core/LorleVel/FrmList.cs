using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

namespace LorleVel;

/// <summary>
/// Eine Liste aller Formularvorlagen
/// </summary>
[Serializable]
public class FrmList
{
    /// <summary>
    /// Stays null until first read; the getter then creates the list, so Formulars never returns
    /// null.
    /// </summary>
    private List<FrmInfo>? formulars;

	/// <summary>
    /// Standardkonstruktor für die XML-Serialisierung
    /// </summary>
    public FrmList()
    {
	}
	
	/// <summary>
	/// Konstruktor, der eine leere Formularliste anlegt
	/// </summary>
	public FrmList(string frmPath)
	{
		Formulars = new List<FrmInfo>();
	}

	/// <summary>
	/// Liste der Formularvorlagen
	/// </summary>
	public List<FrmInfo> Formulars
	{
		get => formulars ??= new List<FrmInfo>();
		set => formulars = value;
	}

	/// <summary>
	/// Extraktion der überholten Formularnamen aus allen Formularen
	/// </summary>
	public List<string> DeprecatedFiles
	{
		get
		{
			List<string> result = new List<string>();
			foreach (FrmInfo info in Formulars)
			{
				// Forms without a former name are skipped, and duplicate names are kept.
				if (info.FormerName != null)
					result.Add(info.FormerName);
			}
			return result;
		}
	}

	/// <summary>
	/// Prüfung, ob es in dem angegebenen Verzeichnis
	/// eine Datei für alle in der Formularliste enthaltenen Formularen
	/// gibt.
	/// Falls es diese Datei gibt, wird der Dateiname (xxx.frm) korrigiert.
	/// </summary>
    public void CheckFilesExists(string path)
    {
		foreach (FrmInfo info in Formulars)
		{
			if (info.FileNames == null)
				continue;
			for (int i = 0; i < info.FileNames.Count; i++)
			{
				// The stored name is used as a search pattern and only the first hit is taken. On
				// a case-insensitive file system, "a.FRM" is replaced by the on-disk spelling
				// "a.frm".
				var results = Directory.GetFiles(path, info.FileNames[i]);
                if (results.Any())
                {
                    var name = Path.GetFileName(results[0]);
                    if (name != info.FileNames[i])
                        info.FileNames[i] = name;
                }
			}
		}
    }

	/// <summary>
	/// Diese Methode dient dazu die Instanz der Klasse FrmList in ein XML-Format umzuwandeln
	/// und in eine Datei zu sichern
	/// </summary>
	public void SaveToFile(string filePath)
	{
		try
		{
			// Serializer-Instanz erstellen
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(FrmList));

			// StreamWriter erstellt eine leere Datei im angegebenem Dateipfad
			using (StreamWriter streamWriter = new StreamWriter(filePath))
			{
				// in den "streamWriter" serialisieren
				xmlSerializer.Serialize(streamWriter, this);
			}
		}
		catch (Exception ex)
		{
			// Any failure, including creating the serializer, is rethrown with the path added and
			// the original as inner exception.
			throw new InvalidOperationException($"Fehler beim Speichern der FrmList in die Datei '{filePath}'.", ex);
		}
	}
}
