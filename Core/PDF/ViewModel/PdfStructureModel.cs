/*
 * Gives a view access to the structure of the current PDF template configuration: its properties,
 * globals, tables, pages and fields. Each access goes through DataEngine, the parser module that
 * the formular selector returns for the current Doctype. Edits and loads work on that module's
 * in-memory document. Cross-file questions about where fields are used or defined go to
 * ConfigCreatorHelper, with the module's template directory. The Save and Delete methods only
 * change in-memory collections; SaveAll and ChangeDocProperty write to disk. ReopenConfigs and a
 * data-source change from the controller both raise notification 10001, with this model as sender.
 */
using System.Collections.Generic;
using System.Linq;
using PDF.Engine;
using LorleVel;

namespace PDF.ViewModel
{
    public class PdfStructureModel: ViewModelBase
    {

        /// <summary>
        /// Fetched once in the constructor with an "as" cast, so it is null if the data provider's
        /// "FormularSelector" module has another type.
        /// </summary>
        private readonly FormularSelector formularSelector;

        public UnitTypeDefs.Doctype Doctype { get; set; }

        /// <summary>
        /// Evaluated again on every access, so setting Doctype switches every later call to a
        /// different module. The "as" cast gives null for a module that is not an
        /// IParserModulCreator, and the callers below dereference it unchecked.
        /// </summary>
        protected PDF.Parser.Interfaces.IParserModulCreator DataEngine
        {
            get { return formularSelector.GetParserModul(Doctype) as PDF.Parser.Interfaces.IParserModulCreator; }
        }

        public PDF.Parser.Interfaces.IParser Parser
        {
            get { return DataEngine.DocParser; }
        }

        public PdfStructureModel(ControllerBase controller) : base(controller)
        {
            formularSelector = Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector;

            // This subscription is what turns a controller-wide DataSourceChanged message into
            // this model's 10001 notification.
            controller.OnNotifyChange += controller_OnNotifyChange;
        }

        public string GetVorlagenDir()
        {
            return DataEngine.VorlagenDir;
        }

        public PDF.Parser.Interfaces.IParserConfig GetConfig(string name)
        {
            return DataEngine.DocParser.Doc.MainConfig.GetConfig(name);
        }

        public void ReopenConfigs()
        {
            // Reloads the configs from the file behind the main config's form file, then tells
            // listeners the whole structure has changed.
            DataEngine.OpenConfigFileCreator(DataEngine.DocParser.Doc.MainConfig.FrmFile.FileInfo);
            Ctrl.InvokeNotifyChange(10001, this);
        }

        public string GetExtraConfigName()
        {
            return DataEngine.ExtraConfigFileName;
        }

        public void ChangeDocumentFieldName(string oldname, string newname)
        {
            DataEngine.DocParser.Doc.ChangeOrDeleteTemplateField(oldname, newname);
        }

        void controller_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Only DataSourceChanged is handled; every other change id is ignored.
            if (e.ChangeId == (int)MsgId.DataSourceChanged) //gesamter bereich ungültig
                Ctrl.InvokeNotifyChange(10001, this);
        }

        /// <summary>
        /// Only a PdfDoc document can supply view infos; any other document type yields null.
        /// </summary>
        public PDF.Parser.Parser.ViewInfos GetViewInfos(string fieldname, string file = null)
        {
            var doc = DataEngine.DocParser.Doc as PDF.Parser.Configs.PdfDoc;
            if (doc != null)
                return doc.GetViewInfos(fieldname);

            return null;
        }

        public List<string> GetImageControlNames(string file)
        {
            // Image control names are only available from a DataModulPdfCreator engine; other
            // engines yield null.
            var engine = DataEngine as PDF.Engine.DataModulPdfCreator;
            if (engine != null)
                return engine.GetImageControlNames(file);

            return null;
        }

        public List<string> GetConfigNames()
        {
            // The cast on null selects the GetProperty overload that takes a FileInfo.
            return DataEngine.GetProperty((System.IO.FileInfo)null, "/CONFIGFILES");
        }

        public void ChangeDocProperty(string name, string text)
        {
            DataEngine.DocParser.Doc.ChangeProperty(name, text);
            // Unlike SaveProperty, this writes the template at once, right after changing the
            // value.
            DataEngine.DocParser.Doc.SaveTemplate(null);
        }

        public LorleVel.PropertyList GetPdfFieldChoices(string name)
        {
            var engine = DataEngine as PDF.Engine.DataModulPdfCreator;
            if (engine != null)
                return engine.GetPdfFieldProperties(name);

            return null;
        }

        public List<string> FieldUsedBy(string fieldname)
        {
            return ConfigCreatorHelper.FieldUsedBy(DataEngine.VorlagenDir, fieldname);
        }

        public List<string> XmlUsedBy(string xmlFileName)
        {
            return ConfigCreatorHelper.XmlUsedBy(DataEngine.VorlagenDir, xmlFileName);
        }

        public Dictionary<string, PDF.Parser.Interfaces.TemplateFieldUsage> FieldDefinedIn(string fieldname, bool searchAll)
        {
            // With searchAll the helper gets a null file name and searches every file; otherwise
            // it is limited to the current form file's name.
            string currentFilename  = searchAll ? null : DataEngine.DocParser.Doc.MainConfig.FrmFile.FileInfo.Name;
            return ConfigCreatorHelper.DefinedIn(DataEngine.VorlagenDir, fieldname, currentFilename);
        }

        public IList<PDF.Parser.Interfaces.ParserTable> LoadTables(string configName)
        {
            PDF.Parser.Interfaces.IParserConfig config = DataEngine.DocParser.Doc.MainConfig.GetConfig(configName);

            return config == null ? null : config.ParserTables;
        }


        public IEnumerable<PDF.Parser.Interfaces.TemplateField> LoadGlobals(string configName)
        {
            PDF.Parser.Interfaces.IParserConfig config = DataEngine.DocParser.Doc.MainConfig.GetConfig(configName);

            return config == null ? null : config.TemplateGlobals;
        }

        public IList<PropertyItem> LoadProperties()
        {
            return DataEngine.DocParser.Doc.Properties.Items;
        }

        public IEnumerable<PDF.Parser.Configs.TemplatePage> LoadPages(string configName)
        {
            PDF.Parser.Interfaces.IParserConfig config = DataEngine.DocParser.Doc.MainConfig.GetConfig(configName);

            return config == null ? null : config.TemplatePages;
        }

        public void SaveProperty(PropertyItem propertyItem)
        {
            DataEngine.DocParser.Doc.Properties.UpdateOrInsert(propertyItem);
        }

        /// <summary>
        /// Page has the same value as Field (2), so DeleteItem with Page takes the Field branch and
        /// removes a template field from whichever page holds it.
        /// </summary>
        public enum Itemtype
        {
            Global = 0,
            Table = 1,
            Field = 2,
            Page = Field,
        }

        public void SaveGlobal(PDF.Parser.Interfaces.TemplateField global)
        {
            global.Config.TemplateGlobals.Add(global);
        }

        public bool SaveField(PDF.Parser.Interfaces.TemplateField field)
        {
            // A field whose name is already on a page is added to that page, and the result of
            // that Add is returned. A field found on no page goes to the first page, and true is
            // returned.
            foreach (PDF.Parser.Configs.TemplatePage page in field.Config.TemplatePages)
            {
                if (page.TemplateFields.Contains(field.TemplateName))
                {
                    return page.TemplateFields.Add(field);
                }
            }

            field.Config.TemplatePages[0].TemplateFields.Add(field);
            return true;

        }

        public void SaveTable(PDF.Parser.Interfaces.ParserTable table) 
        {
            // Parameters are rebuilt before the insert so that the stored table carries its
            // current parameter set.
            table.RebuildParameters();
            table.Config.ParserTables.UpdateOrInsert(table);
        }

        public void SaveAll()
        {
            // The main config is written first, then the template; until this runs, the Save and
            // Delete methods only affect memory.
            DataEngine.DocParser.Doc.MainConfig.SaveConfig();
            DataEngine.DocParser.Doc.SaveTemplate(null);
        }

        public void DeleteProperty(PropertyItem propertyItem)
        {
            DataEngine.DocParser.Doc.Properties.Items.Remove(propertyItem);
        }

        public void DeleteGlobal(PDF.Parser.Interfaces.TemplateField global)
        {
            global.Config.TemplateGlobals.Remove(global);
        }

        public void DeleteField(PDF.Parser.Interfaces.TemplateField templateField)
        {
            // A field without a config belongs to no page, so there is nothing to remove.
            if (templateField.Config == null)  return;

            foreach (var page in templateField.Config.TemplatePages)
            {
                // The search stops at the first page that holds the field, so at most one page
                // loses it.
                if (page.TemplateFields.Contains(templateField))
                {
                    page.TemplateFields.Remove(templateField);
                    break;
                }
            }
        }

        public void DeleteTable(PDF.Parser.Interfaces.ParserTable table)
        {
            table.Config.ParserTables.Remove(table);
        }

        /// <summary>
        /// The item is cast with "as" to the type that the chosen branch expects, so a mismatched
        /// type and item pass null to the delete method.
        /// </summary>
        public void DeleteItem(PDF.Parser.Interfaces.IConfigItem field, Itemtype type)
        {
            switch (type)
            {
                case Itemtype.Global:
                    DeleteGlobal(field as PDF.Parser.Interfaces.TemplateField);
                    break;
                case Itemtype.Table:
                    DeleteTable(field as PDF.Parser.Interfaces.ParserTable);
                    break;
                case Itemtype.Field:
                    DeleteField(field as PDF.Parser.Interfaces.TemplateField);
                    break;
            }
        }

        public    bool  DeleteFieldFromConfig(string configName, PDF.Parser.Interfaces.TemplateField   tf)
        {
            // The config name is taken as relative to the template directory, and the helper's
            // success flag is returned.
            return   ConfigCreatorHelper.DeleteFromXml(System.IO.Path.Combine(DataEngine.VorlagenDir, configName), tf.TemplateName);
        }

        public    void DeleteEmptyFields()
        {
            ConfigCreatorHelper.DeleteEmptyFields(DataEngine.VorlagenDir);
        }

        public Dictionary<string, PDF.Parser.Interfaces.TemplateFieldUsage> FindUsage(string text, bool searchAll)
        {
            var currentFilename = searchAll ? null : DataEngine.DocParser.Doc.MainConfig.FrmFile.FileInfo.Name;
            // Null or empty search text lists all fields, within the same scope, instead of
            // searching.
            if (!string.IsNullOrEmpty(text))
                return ConfigCreatorHelper.FindUsage(DataEngine.VorlagenDir, text, currentFilename);

            return ConfigCreatorHelper.AllFields(DataEngine.VorlagenDir, currentFilename);
        }

        public void ChangeXmlField(string xmlFile, PDF.Parser.Interfaces.TemplateField field)
        {
            ConfigCreatorHelper.ChangeXmlField(DataEngine.VorlagenDir, xmlFile, field);
        }

        public Dictionary<string, PDF.Parser.Interfaces.TemplateFieldUsage> GetFieldsNotUsed(string currentConfigName)
        {
            if (string.IsNullOrEmpty(currentConfigName))
                return null;

            var currentFilename = DataEngine.DocParser.Doc.MainConfig.FrmFile.FileInfo.Name;
            // A name that contains ".xml" in any case, such as "Kunde.XML", lists the unused
            // fields of that XML file. Any other name lists the empty fields of the current form
            // file, and null or empty has already returned null.
            return currentConfigName.Contains(".xml", System.StringComparison.CurrentCultureIgnoreCase)
                ? ConfigCreatorHelper.GetFieldsNotUsed(DataEngine.VorlagenDir, currentConfigName)
                : ConfigCreatorHelper.GetEmptyFrmFields(DataEngine.VorlagenDir, currentFilename);
        }


    }

}
