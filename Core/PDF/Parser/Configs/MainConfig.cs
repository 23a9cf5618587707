using BraneRa;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using LorleVel;
using RalbeDor;

namespace PDF.Parser.Configs
{
    /// <summary>
    /// Merges the field definitions of several XML config files into itself; the loaded sub-configs
    /// are kept in load order so index 0 serves as the default config.
    /// </summary>
    public class MainConfig : BaseParserConfig, IParserMainConfig
    {
        readonly List<string> configFileNames;
        private List<IParserConfig> configs;

        readonly ConfigFilesHolder frmFile;
        public ConfigFilesHolder FrmFile { get { return frmFile; } }

        public MainConfig(ConfigFilesHolder frmTemplate)
        {
            // The template's /CONFIGFILES property lists the config file names; an empty or
            // missing list makes OpenConfigs throw.
            configFileNames = frmTemplate.GetSplittedStringProperty("/CONFIGFILES");
            frmFile = frmTemplate;
        }

        public IParserConfig ForComparisonConfig { get; }

        public IParserConfig GetConfig(int confignr)
        {
            // No range check: an index outside the loaded configs throws
            // ArgumentOutOfRangeException, and this also throws before LoadConfig has run.
            return configs[confignr];
        }

        public IParserConfig GetConfig(string configName)
        {
            // A null or empty name, or the main config's own name, resolves to this merged config
            // rather than to a sub-config.
            if (string.IsNullOrEmpty(configName))
            {
                return this;
            }
            if (configName == UnitPDFConstants.TXT_MAINCONFIG)
            {
                return this;
            }
            // Names are matched ignoring case; an unknown name falls back to the first loaded
            // config, so at least one config must have been loaded.
            return configs.FirstOrDefault(c => c.Name.Equals(configName, StringComparison.CurrentCultureIgnoreCase))
                ?? configs[0]; // DefaultConfig!
        }

        /// <summary>
        /// writes the xml-representation of config to file
        /// </summary>
        public void SaveConfig()
        {
            // Any failure is logged as critical and swallowed, so files written before the failure
            // stay written and later configs are not saved.
            try
            {
                foreach (IParserConfig config in configs)
                {
                    // check for 'search-titles' 
                    CleanUpConfig(config);
                    // Serialized as BaseParserConfig so the same type can be read back by
                    // LoadConfigFile.
                    var serializer = new XmlSerializer(typeof(BaseParserConfig));
                    // FileMode.Create overwrites an existing file of the same name in the config
                    // directory.
                    using (var fileStream = new FileStream(Path.Combine(frmFile.ConfigDir, config.Name), FileMode.Create))
                    {
                        using (var sw = new StreamWriter(fileStream, Encoding.UTF8))
                        {
                            serializer.Serialize(sw, config);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.CRITICAL);
            }
        }

        private void CleanUpConfig(IParserConfig config)
        {
            foreach (TemplatePage page in config.TemplatePages)
            {
                page.CleanUp();
            }
        }

        /// <summary>
        /// Order matters: the base load runs first, then the config list is reset so reloading does
        /// not duplicate sub-configs.
        /// </summary>
        public override void LoadConfig()
        {
            base.LoadConfig();
            configs = [];
            OpenConfigs();
        }

        /// <summary>
        /// Rebuilds the merged collections from the already loaded sub-configs without reading the
        /// files again.
        /// </summary>
        public void Refresh()
        {
            TemplateGlobals.Clear();
            ParserTables.Clear();
            TemplatePages.Clear();
            LoadTemplatePages();
            foreach (IParserConfig config in configs)
            {
                LoadToMainConfig(config);
            }
        }

        /// <summary>
        /// Opens all configfiles and copies the definitions into MainConfig (this)
        /// </summary>
        private void OpenConfigs()
        {
            // Without any config file names there is nothing to merge, so this is treated as
            // fatal.
            if (configFileNames == null || configFileNames.Count == 0)
            {
                throw new BefundException("FATAL", "Es wurden keine Config-Dateien definiert! ");
            }

            // Pages come from the real document first so sub-config fields can be matched against
            // them.
            LoadTemplatePages();

            foreach (string fileName in configFileNames)
            {
                LoadConfigFile(fileName);
            }
        }

        /// <summary>
        /// creates a template from the available realFields in the document-view
        /// all fields with no 'container' are configured as 'template-globals'
        /// </summary>
        private void LoadTemplatePages()
        {
            // Page numbers are assigned in tab order starting at 0.
            int pagenr = 0;
            foreach (IParserPage page in frmFile.Tabs)
            {
                TemplatePage templatePage = new(pagenr++, page.Name);
                TemplatePages.Add(templatePage);
                foreach (IParserField pf in page.GetAllFields())
                {
                    TemplateField tempfld = new(pf.FieldName, pf.FieldType);
                    templatePage.TemplateFields.Add(tempfld);
                }
            }
        }

        private void LoadConfigFile(string fileName)
        {
            // Empty entries, for example from a trailing separator, are skipped.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Only the file name is kept, so any directory given in the property is ignored and
            // the file is always looked up in ConfigDir.
            string baseName = Path.GetFileName(fileName);
            string fname = Path.Combine(frmFile.ConfigDir, baseName);

            if (File.Exists(fname))
            {
                try
                {
                    using (var reader = new StreamReader(fname))
                    {
                        var serializer = new XmlSerializer(typeof(BaseParserConfig));
                        var config = serializer.Deserialize(reader) as BaseParserConfig;
                        // The file name becomes the config's Name, which GetConfig and SaveConfig
                        // use as the key and target file.
                        config.Name = baseName;
                        LoadToMainConfig(config);
                        configs.Add(config);
                    }
                }
                catch (Exception ex)
                {
                    // A file that fails to deserialize is logged and not added, which shifts the
                    // index of every config that follows.
                    ErrorList.Instance.Add(ex, DalnoNor.MessageStatus.CRITICAL);
                }
            }
            else // DefaultConfig!
            {
                // A missing file still takes a slot, filled with an empty default config, so the
                // indexes stay aligned with the file list; it carries the file name and the
                // template's pages so that it is found by name and its fields are saved to that file.
                configs.Add(new BaseParserConfig { Name = baseName, TemplatePages = TemplatePages.Select(p => new TemplatePage(p.PageNumber, p.Name)).ToList() });
            }
        }

        /// <summary>
        /// Copies globaltemplatefields and pagecollections with missing declaration (in other configs) into 'this' (MainConfig) 
        /// </summary>
        /// <param name="config">the subconfig to be moved in</param>
        private void LoadToMainConfig(IParserConfig config)
        {
            // Records each sub-config only once on a shared item.
            void AddConfigName(IConfigItem item)
            {
                if (item.AdditionalConfigs.Contains(config))
                {
                    return;
                }
                item.AdditionalConfigs.Add(config);
            }

            foreach (ParserTable table in config.ParserTables)
            {
                ParserTable existingTable = ParserTables.FirstOrDefault(p => p.TableName == table.TableName);
                // set the table's own config here, to be available in reports
                table.Config = config;
                if (existingTable != null)
                {
                    AddConfigName(existingTable);
                }
                else
                {
                    ParserTables.Add(table);
                }
            }

            foreach (TemplateField global in config.TemplateGlobals)
            {
                // Globals are matched by exact, case-sensitive name, unlike page fields below.
                TemplateField existingGlobal = TemplateGlobals.FirstOrDefault(p => p.TemplateName == global.TemplateName);
                global.Config = config;
                if (existingGlobal != null)
                {
                    AddConfigName(existingGlobal);
                }
                else
                {
                    TemplateGlobals.Add(global);
                }
            }

            foreach (TemplatePage page in config.TemplatePages)
            {
                foreach (TemplateField newField in page.TemplateFields)
                {
                    newField.Config = config;
                    // A field is matched against every page, so a name shared by several pages
                    // links the sub-config to each of them.
                    foreach (TemplatePage existingPage in TemplatePages)
                    {
                        TemplateField existingFeld = existingPage.TemplateFields.FirstOrDefault(
                            p => p.TemplateName.Equals(newField.TemplateName, StringComparison.CurrentCultureIgnoreCase)); // the notes are the same, not the pagenr (which is set by search-field from the last Note-tab)
                        if (existingFeld != null)
                        {
                            // A field with no owning config came from the document itself; a
                            // scripted sub-config field is added next to it rather than replacing
                            // it.
                            if (existingFeld.Config == null && newField.HasScript())
                            {
                                // the existing MainConfig holds only full Styles (with height...), the dependent (newField) only extends some scripts
                                newField.AdditionalConfigs.ExpandRange(existingFeld.AdditionalConfigs);
                                if (!newField.AdditionalConfigs.Contains(config))
                                {
                                    newField.AdditionalConfigs.Add(config);
                                }
                                existingPage.TemplateFields.Add(newField); // the Title-Globals need to be added
                            }
                            AddConfigName(existingFeld);
                        }
                    }
                }
            }
        }
    }
}
