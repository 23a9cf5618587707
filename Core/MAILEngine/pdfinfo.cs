/*
 * Describes one invoice PDF and is used by the mail sender for grouping and sending. Type,
 * property and number are parsed from the file name in the constructor, and the sent flag comes
 * from whether the folder path contains ERSTELLT. The recipient and extra fields are read on
 * demand from the PDF document information, which fills the fields and a dictionary of user
 * properties. GetZusatzParameter maps fixed numeric codes, property names or line indexes to these
 * values. MoveToSended moves the file into a sent folder and sets the flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BraneRa;
using LorleVel;
using Xfinium.Pdf;

namespace MAILEngine
{
    #region FtpInfo

    public delegate PdfInfo IniPdfInfoDelegate(FileInfo fileInfo);

    /// <summary>
    /// One invoice PDF. Type, property and number come from the file name. Recipient data is read
    /// lazily from the PDF metadata on first access of a property that comes from it.
    /// </summary>
    public class PdfInfo : IFtpItem
    {

        #region Felder

        private readonly FileInfo fileInfo;
        private readonly string typ;
        private readonly string nr;
        private readonly string objekt;

        private string name;
        private string email;
        private string titel;
        private string firma;
        private string ertragsgruppe;
        private string zusatzInfo;
        private bool gesendet;
        private string betreff;
        private string dateiname;
        private string anrede;
        private string syntax;
        private bool jedeRechnungExtra;
        /// <summary>
        /// Filled by LoadPdf; for a repeated key only the first value is kept.
        /// </summary>
        private readonly Dictionary<String, String> userProps;
        /// <summary>
        /// Shared guard for all lazy getters; LoadPdf runs at most once per instance.
        /// </summary>
        private bool loaded;
        #endregion

        #region Properties

        public FileInfo FileInfo => fileInfo;

        public string Filename => FileInfo.Name;

        public string Typ => typ;

        public string Nr => nr;

        public string Objekt => objekt;

        public string Name
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return name;
            }
        }

        public string Email
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return email;
            }
        }

        public string Titel
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return titel;
            }
        }

        public string Firma
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return firma;
            }

        }

        public string Ertragsgruppe
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return ertragsgruppe;
            }
        }

        public string ZusatzInfo
        {
            get
            {
                if (!loaded)
                    LoadPdf();
                return zusatzInfo;
            }
        }

        public bool Gesendet => gesendet;

        public string Betreff { get { if (!loaded) LoadPdf(); return betreff; } }

        public string Dateiname { get { if (!loaded) LoadPdf(); return dateiname; } }

        public string Anrede { get { if (!loaded) LoadPdf(); return anrede; } }

        public string Syntax { get { if (!loaded) LoadPdf(); return syntax; } }

        public bool JedeRechnungExtra { get { if (!loaded) LoadPdf(); return jedeRechnungExtra; } }
        #endregion

        public PdfInfo(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
            userProps = new Dictionary<String, String>();
            loaded = false;
            // The file name serves as Name until LoadPdf replaces it with the third line of the
            // keywords.
            name = fileInfo.Name;

            // Gesendet?
            if (fileInfo.DirectoryName != null)
            {
                gesendet = (fileInfo.DirectoryName.ToUpper().Contains("ERSTELLT") == false);
            }

                // Example: "RE_Haus_A_17.pdf" splits into RE, Haus, A, 17.pdf, giving Typ "RE",
                // Objekt "Haus_A" and Nr "17.pdf" with the extension kept.
                var parts = fileInfo.Name.Split('_');
                int length = parts.Length;

                //length = Typ_
                //         Objekt-Name
                //         Zeilennummer.pdf
                if (length >= 3)
                {
                    typ = parts[0];

                    objekt = "";
                    // Every middle part is joined back with underscores, so a property name that
                    // itself contains underscores stays whole.
                    for (int i = 1; i < length - 1; i++)
                        objekt += ((i == 1) ? "" : "_") + parts[i];

                    nr = parts[length - 1];

                }

            // With fewer than three parts, Typ and Nr stay null and the whole file name becomes
            // the group key.
            if (string.IsNullOrEmpty(objekt))
                objekt = fileInfo.Name;

        }

        public override string ToString()
        {
            return Name;
        }

        private void LoadPdf()
        {
            void AddUserProps(string key, string value)
            {
                if (!userProps.ContainsKey(key))
                    userProps.Add(key, value);
            }

            try
            {
                // Set before reading, so a file that fails to load is not read again on each
                // property access; the fields then keep their defaults.
                loaded = true;
                PdfFixedDocument pdfFix;
                using (var fs = new FileStream(FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    pdfFix = new PdfFixedDocument(fs);
                    fs.Close();
                }

                email = pdfFix.DocumentInformation.Subject;
                titel = pdfFix.DocumentInformation.Title;
                zusatzInfo = pdfFix.DocumentInformation.Keywords;

                // Each line of Keywords is read two ways: by its position for the first five
                // lines, and also by its key name.
                var parts = zusatzInfo.Split('\n');
                int index = 0;
                // alte Version 
                foreach (string part in parts)
                {
                    if (index == 0)
                    {
                        AddUserProps("ReNr", part);
                    }

                    if (index == 1)
                    {
                        anrede = part.Trim();
                        AddUserProps("NameAnrede", part.Trim());
                    }

                    if (index == 2)
                    {
                        name = part.Trim();
                        AddUserProps("Name", part.Trim());
                    }


                    if (index == 3)
                    {
                        AddUserProps("Auftragsreferenz", part.Trim());
                    }

                    // The increment is here, so index moves forward once per line whatever the
                    // earlier checks matched.
                    if (index++ == 4)
                    {
                        AddUserProps("InterneBezeichnung", part.Trim());
                    }

                    // neue Eigenschaften aber fix
                    if (part.HasIniName("Firma"))
                    {
                        firma = part.GetIniValue();
                        AddUserProps("Firma", firma);
                    }
                    else if (part.HasIniName("Gruppe"))
                    {
                        ertragsgruppe = part.GetIniValue();
                        AddUserProps("Gruppe", ertragsgruppe);
                    }
                    else if (part.HasIniName("Betreff"))
                    {
                        betreff = part.GetIniValue();
                        AddUserProps("Betreff", betreff);
                    }
                    else if (part.HasIniName("Dateiname"))
                    {
                        dateiname = part.GetIniValue();
                        AddUserProps("Dateiname", dateiname);
                    }
                    else if (part.HasIniName("Anrede"))
                    {
                        // A keyed Anrede line appears after the positional second line and
                        // overwrites the salutation taken from it.
                        anrede = part.GetIniValue();
                        AddUserProps("Anrede", anrede);
                    }
                    else if (part.HasIniName("Syntax"))
                    {
                        syntax = part.GetIniValue();
                        AddUserProps("Syntax", syntax);

                        // The syntax marker "X:1" sets the flag that makes the sender mail each
                        // PDF of a group on its own.
                        jedeRechnungExtra = syntax.Contains("X:1");
                    }
                    else if (part.HasIniName("Ertragsgruppe"))
                    {
                        var gruppe = part.GetIniValue();
                        // An empty Ertragsgruppe value does not clear a value set earlier by a
                        // Gruppe line.
                        if (!string.IsNullOrEmpty(gruppe))
                            ertragsgruppe = gruppe;
                        AddUserProps("Ertragsgruppe", ertragsgruppe);
                    }
                    else
                    {
                        // Any other line whose key name is not empty is stored as a user property
                        // under that name.
                        var name = part.GetIniName();

                        if (!string.IsNullOrEmpty(name))
                            AddUserProps(name, part.GetIniValue()); 
                    }
                }
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.eError);
            }
        }

        public bool MoveToSended(String outputPfad)
        {
            try
            {
                // The target folder is created when it is missing.
                if (!Directory.Exists(outputPfad))
                    Directory.CreateDirectory(outputPfad);
                // An existing file of the same name in the target is replaced; a PDF that already
                // lies in the target (sent again) stays. gesendet is set only after the move
                // succeeds. On failure the error is logged and false is returned.
                var target = Path.Combine(outputPfad, FileInfo.Name);
                if (Path.GetFullPath(target) != FileInfo.FullName)
                {
                    if (File.Exists(target))
                        File.Delete(target);
                    FileInfo.MoveTo(target);
                }
                gesendet = true;

            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.eError);

                return false;
            }

            return true;
        }

        public string GetZusatzParameter(string param)
        {
            if (!loaded)
                LoadPdf();
            switch (param)
            {
                // Codes "100" to "110" map to fixed fields, and "100" always yields an empty
                // string; these codes take precedence over user properties of the same name.
                case "100":
                    return "";
                case "101":
                    return Name;
                case "102":
                    return Titel;
                case "103":
                    return Email;
                case "104":
                    return Objekt;
                case "105":
                    return Ertragsgruppe;
                case "106":
                    return Nr;
                case "107":
                    return Typ;
                case "108":
                    return Dateiname;
                case "109":
                    return Betreff;
                case "110":
                    return Anrede;
            }

            // Next, a key from the keywords lines is looked up, and its value is returned trimmed.
            if (userProps.TryGetValue(param, out string value))
            {
                return value?.Trim();
            }

            // Interne Zählung in $A und $[xx]
            var parts = (ZusatzInfo ?? "").Split('\n');
            // As a last resort a numeric param indexes the keyword lines; for Keywords "a\nb\nc"
            // and param "2" this returns "c". Unknown names and indexes past the end give an empty
            // string.
            if (int.TryParse(param, out int interne) && interne < parts.Length)
            {
                return parts[interne].Trim();
            }
            return "";
        }
    }

    #endregion

}
