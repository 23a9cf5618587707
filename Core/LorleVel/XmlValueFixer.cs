using System.Text;
using System.Text.RegularExpressions;

namespace LorleVel;

/// <summary>
/// Hilfsklasse zum Bereinigen von XML-Werten, speziell für PropertyList-Werte in FRM-Dateien.
/// </summary>
public class XmlValueFixer
{
    /// <summary>
    /// Bereinigt XML-Werte in einem zu parsenden String.
    /// </summary>
    /// <param name="xmlInput">XML-Input mit potenziell unsicheren Werten.</param>
    /// <returns>Bereinigtes XML-String.</returns>
    public static string FixXmlValues(string xmlInput)
    {
        // Null, empty or whitespace-only input is returned as is.
        if (string.IsNullOrWhiteSpace(xmlInput))
        {
            return xmlInput;
        }

        // Teilen der Eingabe in die einzelnen Eigenschaftsfelder basierend auf <property
        string[] properties = xmlInput.Split(new[] { "<property" }, StringSplitOptions.None);
        StringBuilder correctedXml = new StringBuilder();

        foreach (string property in properties)
        {
            // Sicherstellen, dass das Präfix für den nächsten Ausgabeeintrag enthalten ist.
            string tempProperty = property + "<property";
            try
            {
                // Regex-Pattern für Wert
                string pattern = @"(.*?Value="")(.*?)(?=""\s*/?>)";
                Match match = Regex.Match(tempProperty, pattern, RegexOptions.Singleline);

                if (match.Success)
                {
                    string prefix = match.Groups[1].Value; // Alles bis zu 'Value='
                    string valueContent = match.Groups[2].Value; // Der Wert
                    // The suffix starts at the closing quote, because the lookahead is not part of
                    // the match.
                    string suffix = tempProperty.Substring(match.Index + match.Length); // Rest des Eintrags

                    // Bereinige den Wert
                    string cleanedValue = CleanValue(valueContent);

                    // Hinzufügen des bereinigten Eintrags
                    correctedXml.Append(prefix + cleanedValue + suffix);
                }
                else
                {
                    // Keine Übereinstimmung gefunden, Eintrag bleibt unverändert
                    correctedXml.Append(tempProperty);
                }
            }
            catch (Exception ex)
            {
                // Fehlerbehandlung für fehlerhafte XMLs oder andere Ausnahmen
                Console.WriteLine("Fehler beim Bereinigen des XML: " + ex.Message);
                // Any exception discards all work and returns the whole input unchanged, never a
                // partly processed result.
                return xmlInput; // Gib den ursprünglichen XML-Inhalt zurück, wenn eine Ausnahme auftritt
            }
        }

        return correctedXml.ToString().RemoveEndingString("<property");
    }

    /// <summary>
    /// Bereinigt den Inhalt eines Wertes in einem PropertyItem.
    /// </summary>
    /// <param name="value">Zeichenkette, die bereinigt werden soll.</param>
    /// <returns>Bereinigte Zeichenkette.</returns>
    private static string CleanValue(string value)
    {
        // "&" is replaced first so the entities added afterwards are not escaped again. An "&" that
        // already starts a valid entity is kept, so "&lt;" stays "&lt;".
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        // Maskieren von &, <, >, " und evtl. weiteren gefährlichen XML-Zeichen
        value = Regex.Replace(value, @"&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;")
            .Replace("<", "&lt;")
            .Replace(">", "&gt;")
            .Replace("\"", "&quot;");
        // entfernen von nicht erlaubten Steuerzeichen
        value = RemoveInvalidXmlChars(value);

        return value;
    }

    /// <summary>
    /// Tab, LF and CR are kept because XML 1.0 allows them. All other characters below 0x20 are
    /// removed.
    /// </summary>
    private static string RemoveInvalidXmlChars(string input)
    {
        // Entfernt alle Zeichen im Bereich 0x00-0x1F, außer den erlaubten XML-Whitespace-Zeichen
        return Regex.Replace(input, @"[\x00-\x08\x0B\x0C\x0E-\x1F]", string.Empty);
    }
}
