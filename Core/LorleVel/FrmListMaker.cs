using System.Text;
using System.Xml.Serialization;
using RalbeDor;
using FileInfo = System.IO.FileInfo;

namespace LorleVel;

/// <summary>
/// Erstellt und verwaltet Formular-Listen und Formular-Informationen.
/// </summary>
public class FrmListMaker
{
    private readonly IDataModulProvider dataProvider;
    private readonly IParserFileSelector? parserSelector;

    /// <summary>
    /// Konstruktor für die FrmListMaker-Klasse.
    /// </summary>
    /// <param name="dataProvider">Datenprovider für den Zugriff auf Module.</param>
    public FrmListMaker(IDataModulProvider dataProvider)
    {
        this.dataProvider = dataProvider;
        // Looked up once. If the module is missing or of another type this stays null, and
        // CreateFrmInfo then returns entries holding only the file name.
        this.parserSelector = dataProvider.GetDataModul("FormularSelector") as IParserFileSelector;
    }

    /// <summary>
    /// Speichert die FormularListe in die angegebene Datei.
    /// </summary>
    /// <param name="fileName">Dateiname, in den gespeichert werden soll.</param>
    public FrmList? StoreFrmList(string fileName, bool checkFileExists = false)
    {
        try
        {
            // The list is built from the folder that also receives the list file.
            var frmList = CreateFrmList(Path.GetDirectoryName(fileName));
            if (checkFileExists)
                frmList.CheckFilesExists(Path.GetDirectoryName(fileName));
            SaveFrmList(fileName, frmList);
            return frmList;
        }
        catch (Exception)
        {
            // Any failure while building, checking or saving returns null, and the exception is
            // not passed on.
            return null;
        }
    }

    /// <summary>
    /// Schreibt eine Nutzerkonfigurationsdatei für eine gegebene Datei.
    /// </summary>
    /// <param name="fileInfo">Informationen zur Datei.</param>
    /// <param name="destName">Zieldateiname für die Konfiguration.</param>
    public void WriteUserConfig(FileInfo fileInfo, string destName)
    {
        var frmInfo = CreateFrmInfo(fileInfo);
        var configuration = new UserConfig();
        // Always the literal "Username".
        configuration.BetriebName = "Username";
        var userProperties = new UserProperties();
        userProperties.FormularName = fileInfo.Name;
        userProperties.Properties = frmInfo.Properties;
        configuration.UserProperties.Add(userProperties);

        var xmlSerializer = new XmlSerializer(configuration.GetType());

        // File.Create replaces an existing file. The content is written as UTF-16 with a byte
        // order mark.
        using (var fs = File.Create(destName))
        using (var streamWriter = new StreamWriter(fs, System.Text.Encoding.Unicode))
        {
            xmlSerializer.Serialize(streamWriter, configuration);
        }
    }

    /// <summary>
    /// Lädt eine FormularListe aus einer Datei.
    /// </summary>
    /// <param name="fileName">Dateiname, aus dem geladen werden soll.</param>
    /// <returns>Geladene FormularListe.</returns>
    public static FrmList? LoadFrmList(string fileName)
    {
        // The reader detects the byte order mark, so UTF-16 files written by SaveFrmList load as
        // well. Errors are not caught.
        using (var reader = new StreamReader(fileName))
        {
            var xmlSerializer = new XmlSerializer(typeof(FrmList));
            return (FrmList?)xmlSerializer.Deserialize(reader);
        }
    }

    /// <summary>
    /// Erstellt ein FrmInfo-Objekt basierend auf einer Datei.
    /// </summary>
    /// <param name="fi">Datei, für die das FrmInfo-Objekt erstellt werden soll.</param>
    /// <returns>Erstelltes FrmInfo-Objekt.</returns>
    public FrmInfo CreateFrmInfo(FileInfo fi)
    {
        var fri = new FrmInfo(fi);

        // Fields set before a failing step are kept and later ones stay at their defaults. The
        // entry is returned either way.
        try
        {
            var parser = parserSelector.GetParserModul(fi);
            fri.FileNames = parser.GetRequiredFileNames(fi);
            // The form file itself always comes first, ahead of the files the parser reports.
            fri.FileNames.Insert(0, fi.Name);
            fri.Properties = parser.GetProperties();
            var properties = parser.GetProperty(fi, "/VERSION");
            if (properties != null && properties.Any())
            {
                // Only the major part is kept, so "4.2.1" gives 4. A non-numeric major gives 0,
                // and without /VERSION the value stays 0.
                var s = properties[0].Split('.');
                if (!int.TryParse(s[0], out var ver))
                    ver = 0;
                fri.Version = ver;
            }

            properties = parser.GetProperty(fi, "/APPVERSION");
            if (properties != null && properties.Any())
            {
                fri.AppVersion = properties[0];
            }
            else
            {
                // Forms without an /APPVERSION entry get this default.
                fri.AppVersion = UnitTypeDefs.KO_REQUIRED_APPVERSION; // standardmässig diese nehmen
            }

            properties = parser.GetProperty(fi, "/FORMERNAME");
            if (properties != null && properties.Any())
            {
                fri.FormerName = properties[0];
            }

        }
        catch
        {
        }

        return fri;
    }

    #region Serializing

    /// <summary>
    /// Serialisiert eine FormularListe in eine Datei.
    /// </summary>
    /// <param name="fileName">Dateiname, in den serialisiert werden soll.</param>
    /// <param name="frmList">Serialisierte FormularListe.</param>
    private static void SaveFrmList(string fileName, FrmList frmList)
    {
        // The old file is removed first, so a failure below leaves no list file behind.
        if (File.Exists(fileName))
            File.Delete(fileName);

        //Serializer instatiieren
        var xmlSerializer = new XmlSerializer(frmList.GetType());

        using (var fs = File.Create(fileName))
        using (var streamWriter = new StreamWriter(fs, Encoding.Unicode))
        {
            xmlSerializer.Serialize(streamWriter, frmList);
        }
    }

    #endregion

    private FrmList CreateFrmList(string frmPath)
    {
        var frmList = new FrmList(frmPath);
        var dirInfo = new DirectoryInfo(frmPath);
        var fileInfos = new List<FileInfo>();
        // Only .frm and .pdf files are taken, ignoring case. The order is whatever GetFiles
        // returns.
        fileInfos.AddRange(dirInfo.GetFiles("*.*")
            .Where(p => string.Equals(p.Extension, ".frm", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(p.Extension, ".pdf", StringComparison.CurrentCultureIgnoreCase)));

        foreach (var fi in fileInfos)
        {
            frmList.Formulars.Add(CreateFrmInfo(fi));
        }

        return frmList;
    }
}
