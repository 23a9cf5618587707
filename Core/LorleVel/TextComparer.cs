/*
 * Compares texts loosely by reducing each one to its letters and digits, optionally lower-cased,
 * and scores near matches with a Levenshtein ratio. NormalizeText is the shared step behind both
 * the equality check and the similarity score.
 */
using System.Text;

namespace LorleVel;

public static class TextComparer
{
    /// <summary>
    /// Vergleicht zwei Texte ignorierend Sonderzeichen wie Punkte
    /// </summary>
    public static bool CompareIgnoringSpecialChars(string? text1, string? text2, bool ignoreCase = true)
    {
        if (text1 == null && text2 == null)
            return true;
        
        if (text1 == null || text2 == null)
            return false;
        
        // Identical strings skip normalisation entirely.
        if (text1 == text2)
            return true;
        
        // Normalisiere beide Texte
        string normalizedText1 = NormalizeText(text1, ignoreCase);
        string normalizedText2 = NormalizeText(text2, ignoreCase);
        
        // E.g. "Nr. 5" and "nr5" both normalise to "nr5" and compare equal when ignoreCase is
        // true.
        return normalizedText1 == normalizedText2;
    }
    
    /// <summary>
    /// Normalisiert einen Text durch Entfernen von Sonderzeichen und optionaler Kleinschreibung
    /// </summary>
    public static string NormalizeText(string text, bool ignoreCase = true)
    {
        if (string.IsNullOrEmpty(text))
            return text;
            
        // Lower-casing happens before RemoveDiacritics; with ignoreCase false the case is kept,
        // but German umlauts and ß are still dropped.
        if (ignoreCase)
            text = text.ToLowerInvariant();
            
        // Entferne Aumlaut, Umlaut und andere diakritische Zeichen
        return RemoveDiacritics(text);
    }
    
    /// <summary>
    /// Entfernt diakritische Zeichen (Accents, Umlauts etc.)
    /// </summary>
    private static string RemoveDiacritics(string text)
    {
        // These characters are deleted outright rather than decomposed, so "Müller" becomes
        // "Mller".
        text = text.Replace("ä", "").Replace("Ä", "")
            .Replace("ö", "").Replace("Ö", "")
            .Replace("ü", "").Replace("Ü", "")
            .Replace("ß", "");

        // FormD splits other accented letters into a base letter plus a combining mark. The filter
        // below keeps only letters and decimal digits, so it drops those marks along with spaces
        // and punctuation, and "Café-2" becomes "Cafe2".
        var normalizedString = text.Normalize(NormalizationForm.FormD);
        var stringBuilder = new StringBuilder();

        foreach (var c in normalizedString)
        {
            var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
            if (unicodeCategory == System.Globalization.UnicodeCategory.UppercaseLetter ||
                unicodeCategory == System.Globalization.UnicodeCategory.LowercaseLetter ||
                unicodeCategory == System.Globalization.UnicodeCategory.DecimalDigitNumber)
            {
                stringBuilder.Append(c);
            }
        }

        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
    }
    
    /// <summary>
    /// Berechnet einen Ähnlichkeitswert zwischen zwei Texten
    /// </summary>
    public static double CalculateSimilarity(string text1, string text2, bool ignoreCase = true)
    {
        if (text1 == null && text2 == null)
            return 1.0;
            
        if (text1 == null || text2 == null)
            return 0.0;
            
        // Normalisiere beide Texte
        string t1 = NormalizeText(text1, ignoreCase);
        string t2 = NormalizeText(text2, ignoreCase);
        
        if (t1 == t2)
            return 1.0;
        
        if (t1.Length == 0 && t2.Length == 0)
            return 1.0;
            
        // A text made only of punctuation or spaces normalises to empty and scores 0 against any
        // text that has letters or digits.
        if (t1.Length == 0 || t2.Length == 0)
            return 0.0;
        
        // Levenshtein-Distanz berechnen
        int distance = LevenshteinDistance(t1, t2);
        int maxLength = Math.Max(t1.Length, t2.Length);
        
        // Dividing the distance by the longer length gives a ratio in 0..1; e.g. "kitten" vs
        // "sitting": distance 3, length 7, score about 0.571.
        return 1.0 - ((double)distance / maxLength);
    }
    
    /// <summary>
    /// Berechnet die Levenshtein-Distanz zwischen zwei Strings
    /// </summary>
    private static int LevenshteinDistance(string s1, string s2)
    {
        // Cell [i, j] holds the edit distance between the first i characters of s1 and the first j
        // of s2; row 0 and column 0 are the costs of building from an empty prefix.
        int[,] matrix = new int[s1.Length + 1, s2.Length + 1];
        
        // Initialisierung der Matrix
        for (int i = 0; i <= s1.Length; i++)
            matrix[i, 0] = i;
            
        for (int j = 0; j <= s2.Length; j++)
            matrix[0, j] = j;
        
        // Berechnung der Distanz
        for (int i = 1; i <= s1.Length; i++)
        {
            for (int j = 1; j <= s2.Length; j++)
            {
                int cost = (s2[j - 1] == s1[i - 1]) ? 0 : 1;
                
                matrix[i, j] = Math.Min(
                    Math.Min(
                        matrix[i - 1, j] + 1,     // Löschung
                        matrix[i, j - 1] + 1),    // Einfügung
                    matrix[i - 1, j - 1] + cost); // Ersetzung
            }
        }
        
        return matrix[s1.Length, s2.Length];
    }
}
