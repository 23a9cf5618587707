using System;

namespace LorleVel;

/// <summary>
/// Bereitstellung von Informationen für eine Datei
/// </summary>
public class FileInformation
{
    /// <summary>
    /// Ruft den Namen der Datei ab oder legt ihn fest
    /// </summary>
    public string Filename { get; set; }


    /// <summary>
    /// Ruft den vollständigen Pfad der Datei ab oder legt ihn fest
    /// </summary>
    public string FullName { get; set; }

    /// <summary>
    /// Ruft die Größe der Datei in Bytes ab oder legt sie fest
    /// </summary>
    public long Size { get; set; }

    /// <summary>
    /// Ruft das Änderungsdatum der Datei ab oder legt es fest
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    /// Ruft den Wert ab bzw. gibt in an, ob der Eintrag ein Verzeichnis beschreibt
    /// </summary>
    public bool IsDirectory { get; set; }
}
