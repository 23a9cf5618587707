/*
 * Answers questions about the form templates (files ending in frm or pdf) in a template directory
 * and the XML parser configurations each template lists under /CONFIGFILES, and edits those XML
 * configurations in place. Each query picks templates, either all of them or one chosen through
 * GetFrmFiles, and loads each as a PdfDoc or FrmDoc. It then checks field names against the
 * template and against BaseParserConfig objects deserialized from the listed XML files. Results
 * are mostly keyed by field name with a TemplateFieldUsage that gathers the matching XML fields
 * and the template file names. The edit methods read a configuration fully, close the reader, then
 * rewrite the same file with XmlSerializer.
 */
using BraneRa;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using System.Xml.Serialization;

namespace PDF.Engine
{
    public static class ConfigCreatorHelper
    {
        /// <summary>
        /// Returns the bare file names of templates whose field names include fieldname, compared
        /// case-insensitively under the current culture; a null or empty fieldname returns an empty
        /// list before the directory is read.
        /// </summary>
        public static List<string> FieldUsedBy(string vorlagenDirectory, string fieldname)
        {
            var output = new List<string>();
            if (string.IsNullOrEmpty(fieldname))
            {
                return output;
            }

            // The filter tests only the ending, in any case, so a name ending in frm or pdf is
            // taken; the choice below then loads a .pdf ending as a PdfDoc and every other match
            // as an FrmDoc.
            foreach (var file in Directory
                .EnumerateFiles(vorlagenDirectory)
                .Where(file => file.ToLower().EndsWith("frm") || file.ToLower().EndsWith("pdf")).ToList())
            {
                // A template that fails to open or to report its fields lands in the empty catch
                // and is simply left out of the result.
                try
                {
                    var doc = file.ToLower().EndsWith(".pdf")
                        ? (BaseDoc)new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);
                    if (doc.GetFieldNames().FirstOrDefault(x => fieldname.Equals(x, StringComparison.CurrentCultureIgnoreCase)) != null)
                    {
                        output.Add(Path.GetFileName(file));
                    }
                }
                catch (Exception)
                {

                }
            }

            return output;
        }

        /// <summary>
        /// Lists the templates whose split /CONFIGFILES entries include xml; a template that fails
        /// to load or to read the property is skipped without any record.
        /// </summary>
        public static List<string> XmlUsedBy(string vorlagenDirectory, string xml)
        {
            var output = new List<string>();

            foreach (var file in Directory
                .EnumerateFiles(vorlagenDirectory).Where(file => file.ToLower().EndsWith("frm") || file.ToLower().EndsWith("pdf")).ToList())
            {
                try
                {
                    ConfigFilesHolder doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : (ConfigFilesHolder)new FrmDoc(new FileInfo(file), vorlagenDirectory, false);
                    if (!doc.GetSplittedStringProperty("/CONFIGFILES").Contains(xml))
                    {
                        continue;
                    }
                    output.Add(Path.GetFileName(file));
                }
                catch (Exception)
                {

                }
            }

            return output;
        }

        /// <summary>
        /// Reports the fields on xml's template pages that no template's main configuration
        /// resolves. It starts from every page field of the XML and, for each template in the
        /// directory, strikes out the fields whose names that template's refreshed MainConfig
        /// finds; what is left is returned keyed by name, each usage pointing at xml.
        /// </summary>
        public static Dictionary<string, TemplateFieldUsage> GetFieldsNotUsed(string vorlagenDirectory, string xml)
        {
            // GetAllFields gives null when the XML is missing or unreadable; the loop then still
            // opens every template but keeps nothing, and an empty dictionary comes back.
            var fields = GetAllFields(Path.Combine(vorlagenDirectory, xml));

            var output = new Dictionary<string, TemplateFieldUsage>();

            foreach (var file in Directory
                .EnumerateFiles(vorlagenDirectory).Where(file => file.ToLower().EndsWith("frm") || file.ToLower().EndsWith("pdf")).ToList())
            {
                try
                {
                    BaseDoc doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);
                    doc.RefreshConfig();

                    if (fields == null || fields.Count == 0)
                    {
                        continue;
                    }

                    // ToArray takes a snapshot so fields can be removed from the list inside the
                    // loop; removing from a List while enumerating it directly would throw.
                    foreach (var field in fields.ToArray())
                    {
                        if (doc.MainConfig.GetTemplateFeld(field.Name) != null)
                        {
                            fields.Remove(field);
                        }
                    }
                }
                catch (Exception)
                {

                }

            }

            if (fields == null || fields.Count == 0)
            {
                return output;
            }

            // Add takes each remaining field name only once; a second field with the same name
            // raises ArgumentException, and no try surrounds this loop.
            foreach (var field in fields)
            {
                output.Add(field.Name, new TemplateFieldUsage(field, xml));
            }

            return output;
        }

        /// <summary>
        /// Collects names of template fields that the template's main configuration does not
        /// resolve, or resolves to a field without a Config. Every value in the result is null, so
        /// only the keys carry information.
        /// </summary>
        public static Dictionary<string, TemplateFieldUsage> GetEmptyFrmFields(string vorlagenDirectory, string frmFile)
        {
            var output = new Dictionary<string, TemplateFieldUsage>();
            var files = GetFrmFiles(vorlagenDirectory, frmFile);

            foreach (var file in files)
            {
                try
                {
                    BaseDoc doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);
                    doc.MainConfig.Refresh();

                    doc.GetSplittedStringProperty("/CONFIGFILES");

                    foreach (var tab in doc.Tabs)
                    {
                        foreach (var parserField in tab.GetAllFields())
                        {
                            // Fields with a null, empty or whitespace-only name are passed over
                            // and never become keys.
                            if (parserField.FieldName == null || parserField.FieldName.Trim().Length == 0)
                            {
                                continue;
                            }

                            var field = doc.MainConfig.GetTemplateFeld(parserField.FieldName);

                            if (field == null || field.Config == null)
                            {
                                // A name that occurs twice across tabs or files keeps a single
                                // entry.
                                output[parserField.FieldName] = null;
                            }
                        }
                    }
                }
                catch (Exception )
                {

                }
            }

            return output;
        }

        /// <summary>
        /// Looks through the configurations listed by templates that contain fieldname, finds those
        /// defining it, and records which templates define it themselves. The result holds at most
        /// one entry, keyed by fieldname as passed, built from the first configuration found to
        /// define the field; a null or empty fieldname returns null rather than an empty
        /// dictionary.
        /// </summary>
        public static Dictionary<string, TemplateFieldUsage> DefinedIn(string vorlagenDirectory, string fieldname, string frmFile)
        {
            if (string.IsNullOrEmpty(fieldname))
            {
                return null;
            }

            var output = new Dictionary<string, TemplateFieldUsage>();
            // Configurations already found to define the field; an XML enters this list only after
            // output holds the fieldname entry, which is what lets the seen branch below index
            // output[fieldname] directly.
            var xmlFilesFromFrm = new List<string>();
            var files = GetFrmFiles(vorlagenDirectory, frmFile);

            foreach (var file in files)
            {
                try
                {
                    BaseDoc doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);
                    doc.RefreshConfig();

                    // A template whose field names lack fieldname, compared case-insensitively, is
                    // not searched further.
                    if (doc.GetFieldNames().FirstOrDefault(x => fieldname.Equals(x, StringComparison.CurrentCultureIgnoreCase)) == null)
                    {
                        continue;
                    }

                    var xmls = doc.GetSplittedStringProperty("/CONFIGFILES");

                    foreach (var xml in xmls)
                    {
                        var filename = Path.Combine(vorlagenDirectory, xml);

                        // Example: a.frm lists x.xml and y.xml, b.frm lists y.xml, all defining
                        // the field and both templates defining it too. x.xml creates the entry
                        // with a.frm; y.xml is new, its usage is dropped because the key exists
                        // and a.frm is already listed; for b.frm y.xml is seen, so b.frm is
                        // appended.
                        if (xmlFilesFromFrm.Contains(xml))
                        {
                            // A second configuration that also defines the field keeps the first
                            // configuration's entry below.
                            if (doc.GetTemplateField(fieldname) != null)
                            {
                                output[fieldname].FrmFiles.Add(Path.GetFileName(file));
                            }

                            continue;
                        }

                        // CheckFieldInXml returns null for a missing file, an unreadable file and
                        // an XML without the field alike, so all three skip the configuration
                        // without marking it seen.
                        var field = CheckFieldInXml(filename, fieldname);

                        if (field == null)
                        {
                            continue;
                        }

                        var usage = new TemplateFieldUsage(field, xml);

                        if (doc.GetTemplateField(fieldname) != null)
                        {
                            usage.FrmFiles.Add(Path.GetFileName(file));
                        }

                        if (!output.ContainsKey(fieldname))
                        {
                            output.Add(fieldname, usage);
                        }
                        else
                        {
                            if (doc.GetTemplateField(fieldname) != null && !output[fieldname].FrmFiles.Contains(Path.GetFileName(file)))
                            {
                                output[fieldname].FrmFiles.Add(Path.GetFileName(file));
                            }
                        }
                        xmlFilesFromFrm.Add(xml);
                    }
                }
                catch (Exception )
                {

                }
            }

            return output;
        }

        /// <summary>
        /// Chooses the templates to scan: a single full path when frmFile is non-null, exists in
        /// the directory and ends in frm or pdf; otherwise every frm and pdf file there. For
        /// example "Brief.frm" that exists gives one entry, while "Brief.txt", a missing name or
        /// null gives the whole directory.
        /// </summary>
        static List<string> GetFrmFiles(string vorlagenDirectory, string frmFile)
        {
            var result = new List<string>();

            if (frmFile != null && File.Exists(Path.Combine(vorlagenDirectory, frmFile)) && (frmFile.ToLower().EndsWith("frm") || frmFile.ToLower().EndsWith("pdf")))
            {
                result.Add(Path.Combine(vorlagenDirectory, frmFile));
            }
            else
            {
                result = Directory
                .EnumerateFiles(vorlagenDirectory).Where(file => file.ToLower().EndsWith("frm") || file.ToLower().EndsWith("pdf")).ToList();
            }

            return result;
        }

        /// <summary>
        /// Deserializes fileName as a BaseParserConfig and looks up fieldName in it. A missing file
        /// returns null without logging; a read or deserialize failure is recorded in the ErrorList
        /// singleton and also returns null.
        /// </summary>
        static TemplateField CheckFieldInXml(string fileName, string fieldName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }

            try
            {
                using var reader = new StreamReader(fileName);
                var serializer = new XmlSerializer(typeof(BaseParserConfig));
                var config = serializer.Deserialize(reader) as BaseParserConfig;
                if (config == null)
                {
                    return null;
                }

                return config.GetTemplateFeld(fieldName);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                return null;
            }
        }

        /// <summary>
        /// Yields the configuration's fields whose Contains(token) is true, from template pages,
        /// then table default categories, then globals. As an iterator it opens and deserializes
        /// the file only once enumeration starts and holds the reader until enumeration ends; it
        /// has no catch, so read errors surface in the caller's foreach and the caller's try must
        /// enclose the enumeration, as both callers' do.
        /// </summary>
        static IEnumerable<TemplateField> CheckTokenInXml(string fileName, string token)
        {
            if (!File.Exists(fileName))
            {
                yield break;
            }

            using (var reader = new StreamReader(fileName))
            {
                var serializer = new XmlSerializer(typeof(BaseParserConfig));
                var config = serializer.Deserialize(reader) as BaseParserConfig;
                if (config == null)
                {
                    yield break;
                }

                foreach (var page in config.TemplatePages)
                {
                    foreach (var field in page.TemplateFields)
                    {
                        if (field.Contains(token))
                        {
                            yield return field;
                        }
                    }
                }

                foreach (var table in config.ParserTables)
                {
                    foreach (var category in table.DefaultCategories)
                    {
                        foreach (var field in category.Defaults)
                        {
                            if (field.Contains(token))
                            {
                                yield return field;
                            }
                        }
                    }
                }

                foreach (var templateField in config.TemplateGlobals)
                {
                    if (templateField.Contains(token))
                    {
                        yield return templateField;
                    }
                }
            }
        }

        /// <summary>
        /// Collects only the fields on the configuration's template pages; table defaults and
        /// globals are not included, unlike CheckTokenInXml. A missing file or a logged failure
        /// returns null rather than an empty list, so callers must check for null.
        /// </summary>
        static List<TemplateField> GetAllFields(string xmlFileName)
        {
            var ret = new List<TemplateField>();

            if (!File.Exists(xmlFileName))
            {
                return null;
            }

            try
            {
                using (var reader = new StreamReader(xmlFileName))
                {
                    var serializer = new XmlSerializer(typeof(BaseParserConfig));
                    var config = serializer.Deserialize(reader) as BaseParserConfig;
                    if (config == null)
                    {
                        return null;
                    }

                    foreach (var page in config.TemplatePages)
                    {
                        foreach (var field in page.TemplateFields)
                        {
                            ret.Add(field);
                        }
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                return null;
            }
        }

        /// <summary>
        /// Maps each field name matched by token in the configurations of the selected templates to
        /// a usage holding the matching XML fields and the templates defining that field. A null or
        /// empty token returns null.
        /// </summary>
        public static Dictionary<string, TemplateFieldUsage> FindUsage(string vorlagenDirectory, string token, string frmFile)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }

            var output = new Dictionary<string, TemplateFieldUsage>();
            var xmlFilesFromFrm = new List<string>();
            var files = GetFrmFiles(vorlagenDirectory, frmFile);

            foreach (var file in files)
            {
                // An exception while loading a template or enumerating any of its configurations
                // ends that template's processing, including its remaining XML files, without a
                // record.
                try
                {
                    BaseDoc doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);

                    var xmls = doc.GetSplittedStringProperty("/CONFIGFILES");

                    doc.RefreshConfig();

                    foreach (var xml in xmls)
                    {
                        var fields = CheckTokenInXml(Path.Combine(vorlagenDirectory, xml), token);
                        // Read once before the matches are enumerated, because the loop below
                        // marks xml as seen after its first match; the snapshot lets every match
                        // of this first pass be recorded, while a later template listing the same
                        // xml adds no repeated XML fields, only its own file name.
                        var xmlSeen = xmlFilesFromFrm.Contains(xml);

                        foreach (var field in fields)
                        {
                            // Example: x.xml and y.xml both hold a field N matching the token and
                            // t.frm lists both. x.xml creates N's entry; y.xml, not yet seen,
                            // appends its N to Fields. If u.frm also lists y.xml, xmlSeen is true
                            // and only u.frm is added to FrmFiles, provided u.frm defines N.
                            if (!output.ContainsKey(field.Name))
                            {
                                output.Add(field.Name, new TemplateFieldUsage(field, xml));
                            }
                            else if(!xmlSeen)
                            {
                                output[field.Name].Fields.Add(new XmlTemplateField(field, xml));
                            }
                            
                            if (doc.GetTemplateField(field.Name) != null)
                            {
                                output[field.Name].FrmFiles.Add(Path.GetFileName(file));
                            }

                            // An XML is marked seen only after yielding at least one match, so an
                            // XML without matches is read again for every template listing it.
                            if(!xmlFilesFromFrm.Contains(xml))
                            {
                                xmlFilesFromFrm.Add(xml);
                            }
                           
                        }
                    }
                }
                catch (Exception )
                {

                }
            }

            return output;
        }

        /// <summary>
        /// Builds a key-ordered map of every field name on the tabs of the selected templates, each
        /// with the templates showing it and the matching fields from all configurations those
        /// templates list. The first pass only gathers names and configuration names; the second
        /// searches each configuration for every gathered name.
        /// </summary>
        public static Dictionary<string, TemplateFieldUsage> AllFields(string vorlagenDirectory, string frmFile)
        {
            var output = new Dictionary<string, TemplateFieldUsage>();
            var xmls = new List<string>();
            var files = GetFrmFiles(vorlagenDirectory, frmFile);
            foreach (var file in files)
            {
                try
                {
                    BaseDoc doc = file.ToLower().EndsWith(".pdf")
                        ? new PdfDoc(new FileInfo(file), vorlagenDirectory)
                        : new FrmDoc(new FileInfo(file), vorlagenDirectory, false);

                    foreach (var tab in doc.Tabs)
                    {
                        foreach (var field in tab.GetAllFields())
                        {
                            // A null FieldName makes ContainsKey throw, which the catch turns into
                            // skipping the rest of that template.
                            if (output.ContainsKey(field.FieldName))
                            {
                                if (!output[field.FieldName].FrmFiles.Contains(Path.GetFileName(file)))
                                {
                                    output[field.FieldName].FrmFiles.Add(Path.GetFileName(file));
                                }
                            }
                            else
                            {
                                // A name known only from the templates starts with no XML field
                                // and no source file; matches are appended in the second pass.
                                var usage = new TemplateFieldUsage(null, null);
                                usage.FrmFiles.Add(Path.GetFileName(file));
                                output.Add(field.FieldName, usage);
                            }
                        }
                    }

                    // Each configuration name is kept once, in first-seen order, so each XML is
                    // searched in a single round however many templates list it.
                    foreach (var xml in doc.GetSplittedStringProperty("/CONFIGFILES"))
                    {
                        if (!xmls.Contains(xml))
                        {
                            xmls.Add(xml);
                        }
                    }
                }
                catch (Exception )
                {

                }
            }

            foreach (var xml in xmls)
            {
                var filename = Path.Combine(vorlagenDirectory, xml);

                // A failure in one configuration is logged and abandons the remaining names for
                // that file; matches already appended stay.
                try
                {
                    foreach (var field in output)
                    {
                        // CheckTokenInXml re-reads and deserializes the file for every name, so
                        // the work grows as names times configurations. Only the usages' lists
                        // change while output is enumerated, never the dictionary itself, so the
                        // enumeration stays valid; matches are stored with the full path, while
                        // FindUsage stores the bare XML name.
                        var fields = CheckTokenInXml(filename, field.Key);

                        foreach (var match in fields)
                        {
                            output[field.Key].Fields.Add(new XmlTemplateField(match, filename));
                        }
                    }
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                }
            }

            // The result is rebuilt from the entries ordered by key with the default string
            // comparer.
            var sorted = new Dictionary<string, TemplateFieldUsage>();
            foreach (var pair in output.OrderBy(p => p.Key))
            {
                sorted.Add(pair.Key, pair.Value);
            }

            return sorted;
        }

        /// <summary>
        /// Removes fieldName from the configuration at the full path configName and writes the file
        /// back. The reader's using block closes before the writer opens the same path. The file is
        /// rewritten and true returned even when no field of that name exists; only a missing file,
        /// a null deserialization result or a logged exception gives false.
        /// </summary>
        public static bool DeleteFromXml(string configName, string fieldName)
        {
            if (!File.Exists(configName))
            {
                return false;
            }

            try
            {
                BaseParserConfig? config = null;

                using (var reader = new StreamReader(configName))
                {
                    var serializer = new XmlSerializer(typeof(BaseParserConfig));
                    config = serializer.Deserialize(reader) as BaseParserConfig;
                    if (config == null)
                    {
                        return false;
                    }
                    var field = config.GetTemplateFeld(fieldName);
                    if (field != null)
                    {
                        // GetTemplateFeld yields a single field, and Remove is tried on every
                        // page's list since the page holding it is not known here.
                        config.TemplatePages.ForEach(p => p.TemplateFields.Remove(field));
                    }
                }

                var serializer2 = new XmlSerializer(typeof(BaseParserConfig));
                using (var writer = new StreamWriter(configName))
                {
                    serializer2.Serialize(writer, config);
                }

                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                return false;
            }
        }


        /// <summary>
        /// Strips every template-page field without a script from each .xml file in vorlagenDir and
        /// saves the file back. A file that is not a readable BaseParserConfig, or fails while
        /// saving, is skipped silently; a null deserialization result skips the write through
        /// continue, which still disposes the reader.
        /// </summary>
        public static void DeleteEmptyFields(string vorlagenDir)
        {
            foreach (var file in Directory
                .EnumerateFiles(vorlagenDir).Where(file => file.ToLower().EndsWith("xml")))
            {
                try
                {
                    var filename = Path.GetFileName(file);
                    var fileAsXml = Path.Combine(vorlagenDir, filename);

                    BaseParserConfig? config = null;

                    using (var reader = new StreamReader(fileAsXml))
                    {
                        var serializer = new XmlSerializer(typeof(BaseParserConfig));
                        config = serializer.Deserialize(reader) as BaseParserConfig;
                        if (config == null)
                        {
                            continue;
                        }

                        foreach (var page in config.TemplatePages)
                        {
                            var count = page.TemplateFields.Count();

                            // Walking indices from the end keeps the positions of fields not yet
                            // visited unchanged while visited ones are removed. With three fields
                            // where only index 1 lacks a script, the loop checks 2, removes 1,
                            // then checks 0.
                            for (var i = count - 1; i >= 0; i--)
                            {
                                var f = page.TemplateFields.Items[i];
                                if (!f.HasScript())
                                {
                                    page.TemplateFields.Remove(f);
                                }
                            }
                        }
                    }

                    var serializer2 = new XmlSerializer(typeof(BaseParserConfig));
                    using (var writer = new StreamWriter(fileAsXml))
                    {
                        serializer2.Serialize(writer, config);
                    }
                }
                catch (Exception )
                {

                }
            }
        }

        /// <summary>
        /// Overwrites, through CopyFrom, the field in vorlagenDir/xmlFileName whose name matches
        /// field.Name, then saves the configuration. The file is rewritten and true returned even
        /// if no field matches; a missing file or a logged failure returns false.
        /// </summary>
        public static bool ChangeXmlField(string vorlagenDir, string xmlFileName, TemplateField field)
        {
            var configName = Path.Combine(vorlagenDir, xmlFileName);

            if (!File.Exists(configName))
            {
                return false;
            }

            try
            {
                BaseParserConfig? config = null;

                using (var reader = new StreamReader(configName))
                {
                    var serializer = new XmlSerializer(typeof(BaseParserConfig));
                    config = serializer.Deserialize(reader) as BaseParserConfig;
                    if (config == null)
                    {
                        return false;
                    }
                    var existing = config.GetTemplateFeld(field.Name);
                    if (existing != null)
                    {
                        existing.CopyFrom(field);
                    }
                }

                var serializer2 = new XmlSerializer(typeof(BaseParserConfig));
                using (var writer = new StreamWriter(configName))
                {
                    serializer2.Serialize(writer, config);
                }

                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                return false;
            }
        }
    }
}
