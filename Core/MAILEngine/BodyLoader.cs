/*
 * Builds mail subject, body and attachment names from template files and bracketed placeholders.
 * LoadBodyFile picks a template from the CONFIG folder under PdfPfad by Ertragsgruppe and Firma,
 * falling back in steps to Default. It caches the chosen file in bodyFile together with the last
 * key pair. GetBodyLine then fills [Name] placeholders through PdfInfo.GetZusatzParameter and
 * resolves {condition|then|else} blocks, recursing until no marker is left. When no template
 * exists, the configured settings Body is used instead.
 */
using System;
using System.IO;
using System.Text;
using MAILTypes;
using LorleVel;

namespace MAILEngine
{
    public class BodyLoader
    {
        public enum BodyType
        {
            NotAvailable,
            Text,
            Html
        }

        private readonly DirectoryInfo baseDir;
        private FileInfo bodyFile;
        private readonly string defaultText;
        private string lastErtragsGruppe;
        private string lastFirma;

        public BodyLoader(EmailSettings settings)
        {
            string fullPath = Path.Combine(settings.PdfPfad, "CONFIG");
            baseDir = new DirectoryInfo(fullPath);
            if (!baseDir.Exists) baseDir.Create();

            defaultText = settings.Body;
        }

        /// <summary>
        /// For group A and firma 2 the search order is A_2.*, then A.*, then Default_2.*, then
        /// Default.*. The first file of the first pattern that matches is used. The result,
        /// including a miss, is cached for the next call with the same key.
        /// </summary>
        private bool LoadBodyFile(string firma, string ertragsGruppe)
        {
            // Dateiname ergiebt 
            // - Ertragsgruppe_Firma.Type
            // - Ertragsgruppe.Type
            // - Default_Firma.Type
            // - Default.Type

            if (string.IsNullOrEmpty(ertragsGruppe)) ertragsGruppe = "Default";
            // An empty Firma is treated as firma 1.
            if (string.IsNullOrEmpty(firma)) firma = "1";

            // A cached group-level file such as A.html is reused only while the firma matches the
            // last call, because a different firma could have its own A_firma file.
            if (bodyFile != null) //gefunden, egal welches Dokumentmuster
                if (bodyFile.Name.StartsWith(ertragsGruppe + ".") && firma.Equals(lastFirma)) //Ertragsgruppe.*
                    return true;

            // A cached file already named for this exact group and firma is reused regardless of
            // the last key.
            if (bodyFile != null) //gefunden, egal welches Dokumentmuster
                if (bodyFile.Name.StartsWith(ertragsGruppe + "_" + firma + ".")) //Ertragsgruppe_FFM.*
                    return true;

            // With the same key as last time, the earlier result is returned, even when nothing
            // was found, so the directory is not scanned again.
            if (ertragsGruppe.Equals(lastErtragsGruppe) && firma.Equals(lastFirma))
                return bodyFile != null;

            bodyFile = null;

            var files = baseDir.GetFiles(ertragsGruppe + "_" + firma + ".*"); // Ertagsgruppe_Firma
            if (files.Length > 0)
            {
                bodyFile = files[0];
            }
            else
            {
                files = baseDir.GetFiles(ertragsGruppe + ".*"); //Ertragsgruppe
                if (files.Length > 0)
                {
                    bodyFile = files[0];
                }

                // This folder is searched even when a group file was found, but its result is used
                // only if bodyFile is still null, so a group template wins over a firma default.
                files = baseDir.GetFiles("Default_" + firma + ".*"); //Default_Firma
                if (bodyFile == null && files.Length > 0)
                {
                    bodyFile = files[0];
                }

                if (bodyFile == null)
                {
                    files = baseDir.GetFiles("Default.*"); //Default
                    if (files.Length > 0)
                    {
                        bodyFile = files[0];
                    }
                }
            }

            lastErtragsGruppe = ertragsGruppe;
            lastFirma = firma;
            return bodyFile != null;
        }

        public BodyType GetBodyType(string firma, string ertragsGruppe)
        {
            if (!LoadBodyFile(firma, ertragsGruppe)) return BodyType.NotAvailable;
            // Only a lowercase .txt extension yields Text; every other extension, including .TXT
            // or .htm, is treated as Html.
            if (bodyFile.Extension.Equals(".txt")) return BodyType.Text;
            return BodyType.Html;
        }

        public string GetBodyText(PdfInfo pdfInfo)
        {
            // Without a template the settings Body is returned as it is, with no placeholder
            // replacement.
            if (!LoadBodyFile(pdfInfo.Firma, pdfInfo.Ertragsgruppe)) return defaultText;

            var lines = MhFunctions.ReadToList(bodyFile);
            var sb = new StringBuilder();

            // The whole file is processed as one string, so a {...} block or a [..] placeholder
            // can be matched across line breaks.
            foreach (string line in lines)
            {
                sb.AppendLine(line);
            }

            return GetBodyLine(sb.ToString(), pdfInfo);
        }

        public string GetAttachmentName(string settingsAttachmentName, PdfInfo pdfInfo)
        {
            // A per-PDF Dateiname overrides everything else. Otherwise the settings name is used
            // as a prefix to the PDF's file name, so prefix RE_ and file x.pdf give RE_x.pdf.
            if (!string.IsNullOrEmpty(pdfInfo.Dateiname))
            {
                return GetBodyLine(pdfInfo.Dateiname, pdfInfo);
            }

            string fn =string.IsNullOrEmpty(settingsAttachmentName)
                ? pdfInfo.FileInfo.Name
                : settingsAttachmentName + pdfInfo.FileInfo.Name;

            return GetBodyLine(!string.IsNullOrEmpty(pdfInfo.Dateiname) ? pdfInfo.Dateiname : fn, pdfInfo);
        }

        public string GetSubjectText(string settingsSubject, PdfInfo pdfInfo)
        {
            if (!string.IsNullOrEmpty(pdfInfo.Betreff)) return GetBodyLine(pdfInfo.Betreff, pdfInfo);

            // A settings subject without placeholders gets the PDF's Filename appended after a
            // space; a subject containing '[' is resolved as a template instead.
            if (!settingsSubject.Contains("[")) return settingsSubject + " " + pdfInfo.Filename;

            return GetBodyLine(settingsSubject, pdfInfo);
        }

        public string GetBodyLine(string line, PdfInfo pdfInfo)
        {
            // Any '{' sends the line to condition handling, which resolves its branches and
            // returns here for the rest of the line.
            if (line.Contains("{")) return GetLineCondition(line, pdfInfo);

            if (!line.Contains("[")) return line;

            int pos1 = line.IndexOf("[", StringComparison.Ordinal);
            int pos2 = line.IndexOf("]", StringComparison.Ordinal);

            // Only the first '[' and the first ']' are considered; if ']' comes first, as in 'a ]
            // [b]', the line is returned unchanged. Otherwise one placeholder is replaced and the
            // call recurses, so 'Nr [A] vom [B]' takes two passes.
            if (pos2 > pos1)
            {
                string suchBereich = line.Substring(pos1 + 1, pos2 - pos1 - 1);
                return GetBodyLine(line.Substring(0, pos1) + pdfInfo.GetZusatzParameter(suchBereich) + line.Substring(pos2 + 1), pdfInfo);
            }
            return line;
        }

        /// <summary>
        /// Loop form of the placeholder pass, used when a brace block has no '|' part; the braces
        /// themselves stay in the result.
        /// </summary>
        private string ReplacePlaceholders(string line, PdfInfo pdfInfo)
        {
            int pos1 = line.IndexOf("[", StringComparison.Ordinal);
            int pos2 = line.IndexOf("]", StringComparison.Ordinal);
            while (pos1 >= 0 && pos2 > pos1)
            {
                string suchBereich = line.Substring(pos1 + 1, pos2 - pos1 - 1);
                line = line.Substring(0, pos1) + pdfInfo.GetZusatzParameter(suchBereich) + line.Substring(pos2 + 1);
                pos1 = line.IndexOf("[", StringComparison.Ordinal);
                pos2 = line.IndexOf("]", StringComparison.Ordinal);
            }
            return line;
        }

        /// <summary>
        /// Handles the first {cond|then|else} block, where cond is a parameter name, an operator
        /// and a compare value. For example, '{Anrede=Frau|Liebe [Name]|Lieber [Name]}' compares
        /// GetZusatzParameter("Anrede") with Frau and keeps the matching branch.
        /// </summary>
        private string GetLineCondition(string line, PdfInfo pdfInfo)
        {
            // The operators work as follows: '=' is an exact match, '>' or '&gt;' is starts-with,
            // '<' or '&lt;' is contains. '!' or '=!' tests that the parameter is non-empty and
            // ignores the compare value. The escaped forms let conditions work inside HTML
            // templates.
            bool CheckCondition(string value, string compareValue, string sign)
            {
                switch (sign)
                {
                    case "=":
                        return value == compareValue;
                    case ">":
                        return value.StartsWith(compareValue);
                    case "<":
                        return value.Contains(compareValue);
                    case "&gt;":
                        return value.StartsWith(compareValue);
                    case "&lt;":
                        return value.Contains(compareValue);
                    case "!":
                        return !string.IsNullOrEmpty(value);
                    case "=!":
                        return !string.IsNullOrEmpty(value);
                }

                return false; ;
            }

            int pos1 = line.IndexOf("{", StringComparison.Ordinal);
            int pos2 = line.IndexOf("}", StringComparison.Ordinal);

            if (pos2 > pos1)
            {
                string[] parts = line.Substring(pos1 + 1, pos2 - pos1 - 1).Split('|');
                if (parts.Length<2) return ReplacePlaceholders(line, pdfInfo);

                string sign = "=";
                string[] parts2 = null;

                // Operators are tried in this order and the first one that splits the condition
                // wins. '=!' comes before '=', so 'Zusatz=!' is not read as an equality test
                // against the value '!'.
                for (int i = 0; i < 7; i++)
                {
                    switch(i)
                    {
                        case 0: sign = "=!"; break;
                        case 1: sign = ">"; break;
                        case 2: sign = "<"; break;
                        case 3: sign = "&gt;"; break;
                        case 4: sign = "&lt;"; break;
                        case 5: sign = "="; break;
                        case 6: sign = "!"; break;
                    }

                    parts2 = parts[0].Split(new[] {sign}, StringSplitOptions.None);
                    if (parts2.Length > 1)
                        break;

                }
                // When no operator is found, the line is returned as it is, and its placeholders
                // are left unresolved.
                if (parts2 == null || parts2.Length < 2) return line;

                // The chosen branch is rendered, spliced in place of the block, and the whole line
                // is processed again, so later blocks and placeholders are handled too. A missing
                // else branch yields an empty string.
                if (CheckCondition(pdfInfo.GetZusatzParameter(parts2[0]), parts2[1], sign))
                    return GetBodyLine(line.Substring(0, pos1) + GetBodyLine(parts[1], pdfInfo) + line.Substring(pos2 + 1), pdfInfo);

                return GetBodyLine(line.Substring(0, pos1) + GetBodyLine(parts.Length>2 ? parts[2]:"", pdfInfo) + line.Substring(pos2 + 1), pdfInfo);
            }
            return line;
        }

    }
}
