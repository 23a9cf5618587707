/*
 * Declares the contracts the PDF parser is built from: field kinds, script hook points, the
 * document and config holders, the control hierarchy, the data source and the parser modules.
 * IDocument extends IConfigFilesHolder and exposes a view plus properties. IParserMainConfig
 * extends IParserConfig and collects the individual configs, whose tables, globals and template
 * fields implement IConfigItem. Controls layer on IParserField: IParserControl adds value and
 * script hooks, and container, item-container, list, combo, check, button and image controls
 * specialise it. PdfDoc and MainConfig implement IDocument and IParserMainConfig respectively.
 */
using ScriptEngine;
using System;
using System.Collections.Generic;
using System.IO;
using LorleVel;
using RalbeDor;
using MeldaVex.DBConnection;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// Handlers receive untyped parameters, the same shape IParserControl.HandleAction takes.
    /// </summary>
    public delegate void ExternCallEventHandler(IList<object> parameter);

    /// <summary>
    /// Members without an explicit value number from 0, so Undefined is 0 and Button is 14; the
    /// aliases below reuse those numbers.
    /// </summary>
    public enum FieldType
    {
        Undefined,
        Text,
        Image,
        Combobox,
        Listbox,
        Radiobutton,
        Checkbox,
        Config,
        Property,
        LocalProperty,
        Tab,
        Group,
        Field,
        Template,
        Button,

        // the names the views, controls and configs use for the kinds above
        None = Undefined, STRING = Text, RadioTextField = Text, MultiSelectionTextBox = Text,
        /// <summary>
        /// Aliases are the same constant, so Enum.Parse of "Picture" or "ImageControl" gives Image
        /// (2), and a switch cannot list an alias and its target as separate cases. ToString of
        /// such a value may return any one of its names.
        /// </summary>
        Picture = Image, ImageControl = Image, COMBOBOX = Combobox, LISTBOX = Listbox,
        RadioButton = Radiobutton, Radiobox = Radiobutton, CHECKBOX = Checkbox, BUTTON = Button,
        /// <summary>
        /// For example, a config that says "Global" parses to Property (8) and "WNScript" to
        /// LocalProperty (9).
        /// </summary>
        Form = Config, Global = Property, WNScript = LocalProperty,
        FormTab = Tab, TabItem = Tab, ContainerField = Group, PARENT = Group
    }

    /// <summary>
    /// The numbers are implicit, so inserting a member anywhere except the end shifts the value of
    /// every member after it.
    /// </summary>
    public enum INJECTIONTYPE
    {
        ONLOAD,
        ONLEAVE, // if the page leaves the control
        ONENTER, // if the page shows this control
        ONCHANGE,
        ONADD,
        ONEDIT,
        ONDELETE,
        ONACTION,
        ONINIT,
        ONRESULT,
        ONEXTERN,
        ONVISIBLE,
        ONCHECK,
        ONUNCHECK,
        ONCHECK2,
        ONUNCHECK2,
        ONCHECKMANDATORY,
        ONSELECT,
        ONEOF,
        ONSHOW
    } // stays on page

    /// <summary>
    /// Every identifier is a nullable int, so each one can stay unset independently of the others.
    /// </summary>
    public interface IBefundParams
    {
        int? Id { get; set; }
        int? ParteiId { get; set; }
        int? RauchfangId { get; set; }
        int? FeuerstaetteId { get; set; }
        int? ObjektId { get; set; }
        int? AufgabenId { get; set; }
        int? TerminId { get; set; }
        int? ErledigtId { get; set; }
        string Objekt { get; set; }
        string Anzeige { get; }
        int? MessungId { get; set; }
        int? KbId { get; set; }
        string FormularFilter { get; set; }
        List<string> Befundtables { get; set; }
        Dictionary<string, string> Preferred { get; }
        void Merge(IBefundParams oldMasterRec);
        bool Refresh(IDataTransaction trans);
    }

    /// <summary>
    /// MainConfig reads Tabs and the config directory from its holder to build template pages and
    /// to find the config files.
    /// </summary>
    public interface IConfigFilesHolder
    {
        FileInfo FileInfo { get; }
        List<IParserPage> Tabs { get; }
        string TemplateFilename { get; }
        IParserMainConfig MainConfig { get; }
        TemplateField GetTemplateField(string name, int pos = 0); // from page and globals
    }


    /// <summary>
    /// MainConfig.LoadToMainConfig sets Config to the config that supplied the item. When a later
    /// config brings an item with the same name, that config is appended to the existing item's
    /// AdditionalConfigs, and a config already listed is not added twice.
    /// </summary>
    public interface IConfigItem{
        IParserConfig Config { get; set; }
        List<IParserConfig> AdditionalConfigs{ get; }
    }

    public interface IDocView : IParserFieldCollection, INamedItem
    {
        List<IParserContainerControl> Tabs { get; }
    }


    /// <summary>
    /// Holds the real document and provides methods for 'preparing' the view and the 'save'
    /// Holds also the sheet-definition of all page and global fields (configFiles)
    /// </summary>
    public interface IDocument : IConfigFilesHolder
    {
        /// <summary>
        /// PdfDoc returns its PdfControl here, so the view and the document are the same object.
        /// </summary>
        IDocView DocView { get; }
        PropertyList Properties { get; }
        void PresetTypes();
        void RefreshConfig();
        PropertyItem GetProperty(string key);
        List<string> GetSplittedStringProperty(string propertyname);
        void ChangeProperty(string propertyName, string propertyValue);
        void ChangeOrDeleteTemplateField(string oldname, string newname);
        /// <summary>
        /// A null file means the document's own template file name.
        /// </summary>
        void SaveTemplate(string file = null);
        IEnumerable<string> GetRequiredFiles();
    }


    /// <summary>
    /// Combines the field view, the save target and mandatory-field tracking in one form.
    /// </summary>
    public interface IFormView : IDocView, IParserDestination, IParserMandatoryCollection
    {
        bool RequiresValue { get; }
        object AddTab(PDF.Parser.Frm.Formfields.FormTab tabName);
        IParserControl AddControl(Object father, PDF.Parser.Frm.Formfields.FormField field);
        void Show();
        void SetTitle(string title);
        void SetTitleMode(int mode);
        /// <summary>
        /// Receives the tab position and reports through a bool whether the step may proceed.
        /// </summary>
        bool InvokeDoNext(int tabPosition);
        bool InvokeStoreForm();
        void InvokeCancelForm();
        bool InvokePreview();
        string PdfFile { get; set; }
        event StoreFormEventHandler OnPreview;
        event StoreFormEventHandler OnStoreForm;
        event StoreFormEventHandler OnCancelForm;
        event DoNextEventHandler OnDoNext;
    }

    public delegate bool DoNextEventHandler(object sender, DoNextEventArgs e);   // false, wenn nicht weitergeschrieben (even 'weiter' have to invalidate this tab before)  

    /// <summary>
    /// interface for the (complete) parser-process
    /// 
    /// </summary>
    public interface IParser
    {
        /// <summary>
        /// The document opened by OpenParserDocument.
        /// </summary>
        IDocument Doc { get; }

        bool OpenParserDocument(FileInfo fileInfo);
        ParserFileInfo FillOut(FileInfo fi, IParserDestination destination, IBefundParams masterRec, IProgressHandler progressHandler);
        void PrepareLoad(IRecordList recList, IDataTransaction trans);
        List<TemplateField> GetDefaults(IRec rec, string when);
        TemplateField CalculateGlobal(string name);
        ParserFileInfo MoveBack(IProgressHandler progresshandler, List<IRecBase> recordsToRefresh);
        bool Store(IProgressHandler progressHandler);
        IBefundParams GetPreservedmasterRec();
        TemplateField GetTemplateField(string name);
        ParserFileInfo DestinationInfo { get; }
        void ChangePdfFileName(string fileName);
    }

    public interface IParserButtonControl : IParserControl
    {
        string IconFile { get; set; }
    }

    public interface IParserCheckBoxControl : IParserControl
    {
        bool Checked { get; set; }
        string ValueChecked { get; set; }
        string ValueUnChecked { get; set; }
        object ValueNull { get; set; }
        bool ValueNullAllowed { get; set; }
    }

    public interface IParserComboBoxControl : IParserItemContainer
    {
        void AddItem(DataItem item);
        void ClearItems();
    }
    /// <summary>
    /// on file level: represents the config-file with all its configs for the whole document.
    /// Holds also a backup from the 'real' document
    /// </summary>
    public interface IParserConfig
    {
        /// <summary>
        /// MainConfig sets this to the config file's base name. GetConfig matches it ignoring case,
        /// and SaveConfig writes to a file of that name in the config directory.
        /// </summary>
        string Name { get; }  // keys for FormField-lookup

        float Version { get; set; }
        /// <summary>
        /// MainConfig matches page fields across configs by template name ignoring case, not by
        /// page number.
        /// </summary>
        List<Configs.TemplatePage> TemplatePages { get; set; }  // the document structure (required for 'look-up')
        NamedItemCollection<TemplateField> TemplateGlobals { get; set; } // 'free-of-structure'-fields (required for 'look-up')
        /// <summary>
        /// MainConfig merges tables from several configs by exact TableName; the first config to
        /// supply a name keeps the entry.
        /// </summary>
        List<ParserTable> ParserTables { get; set; }  // the counterpart of globals and config-structures
        TemplateField GetTemplateFeld(string name);
        ParserTable GetMaster(int masterIndex);
        void ResetParserTables();
    }

    /// <summary>
    /// view-row-container like page, group, ..
    /// </summary>
    public interface IParserContainerControl : IParserControl, IParserMandatoryCollection
    {
        List<IParserControl> SubControls { get; }
        List<IParserControl> GetAllControls();
        List<IParserControl> GetAllTemplateFieldCompatibles();
        void RemoveField(string fieldname);
    }

    public interface IParserControl : IParserField
    {
        /// <summary>
        /// The underlying UI object; its type depends on the view that created the control.
        /// </summary>
        object Control { get; }
        string Description { get; set; }
        object Value { get; set; }
        string VisibleText { get; }
        bool Collapsed { get; set; }
        bool RequiresValue { get; }
        bool HasValue { get; }
        Dictionary<INJECTIONTYPE, string> DocFunctions{ get; set; }  //holds the scripts for listening
        bool Initialized { get; }
        IParserMandatoryCollection MandatoryListener { get; }
        TemplateField SavedTemplateField { get; set; }

        void SetPreviousValue(object value);
        /// <summary>
        /// Runs the given function for one hook point with the passed executer and data.
        /// </summary>
        void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function);
        void Init();
        void DoAfterInit();
        void DoOnShowHide(bool show);
        void HandleAction(IList<object> parameter); //throws Exception
        object ActionResult { get; }
        void DetachEvents();
    }

    /// <summary>
    /// all Pages, Groups, Tabs are FieldCollections and maintains all required methods for creating templates and the plain view
    /// </summary>
    public interface IParserFieldCollection : IParserField
    {
        /// <summary>
        /// MainConfig builds a template page's fields from GetAllFields.
        /// </summary>
        List<IParserField> GetAllFields();
        List<IParserField> GetNextLevelFields();
    }

    /// <summary>
    /// the data-source for all transfers from view or config into the view
    /// </summary>
    public interface IParserData : IDataModul, IScriptData
    {
        bool PreparePreview { get; set; }
        Dictionary<string, object> Properties { get; }
        IBefundParams MasterRec { get; set; }
        void InsertOrUpdateRecord(IRecBase rec);
        string GetDeleteFolder();
        object GetGlobal(string key);
        void PrepareParams(IRecordList recList, IDataTransaction trans, ParserTable table = null);
        void Subscribe(IParser observer);
        bool PostAll(ParserFileInfo destInfo, List<IRecBase> recordsToRefresh);
        void HandleTableEvents();
        bool SetMasterTable(ParserTable table);
        void AddSqlTable(ParserTable pt);
        void PreserveData(bool saved);
        void LoadPreservedValue(IParserControl currentControl);
        void WriteRecord(ParserRecord pf, object finalvalue);
        void DeleteRecord(IRecBase di);

    }

    /// <summary>
    /// PdfDoc.Save fills this: it assigns a new rewound memory stream to PdfStream, writes the file
    /// at DestinationFile and sets UsesJavaScript.
    /// </summary>
    public interface IParserDestination
    {
        string DestinationFile { get; set; }
        Stream PdfStream { get; set; }
        IRec StoredPdf { get; set; }
        bool FlattenPdf { get; set; }
        bool UsesJavaScript { get; set; }

    }

    /// <summary>
    /// MainConfig builds template fields from FieldName and FieldType; Name is the settable label.
    /// </summary>
    public interface IParserField : INamedItem
    {
        string Name { get; set; }
        string FieldName { get; }
        bool Mandatory { get; set; }
        int RowConfig { get; set; }
        FieldType FieldType { get; }
        bool ReadOnly { get; set; }
        int FieldWidth { get; set; }
        bool Visible { get; set; }
        object FieldTag { get; set; }
    }

    public interface IParserImageControl : IParserControl
    {
        void DrawImage(Stream imageStream); // displays the stream in a available imagebox control
    }

    public interface IParserItemContainer : IParserControl
    {
        bool Editable { get; set; }
        /// <summary>
        /// A non-generic list, so items can be of any type and need casting on read.
        /// </summary>
        System.Collections.IList Items { get; set; }
        object SelectedItem { get; }
        int SelectedIndex { get; set; }
        IRec SelectedRecord { get; }
    }

    public interface IParserListBoxControl : IParserItemContainer
    {
        void SetDataSource(IRecordList dataSource);
        void RecalcDataSource();

        string ColorField { get; set; }
        string IconAdd { get; set; }
        string IconEdit { get; set; }
        string IconDelete { get; set; }
    }

    /// <summary>
    /// an interface to link 'pages' to the doc (config)-interface
    /// </summary>
    public interface IParserMainConfig : IParserConfig
    {
        PDF.Parser.Configs.ConfigFilesHolder FrmFile { get; }
        IParserConfig ForComparisonConfig { get; }
        /// <summary>
        /// Indexes the config list directly, so an index outside the list throws.
        /// </summary>
        IParserConfig GetConfig(int confignr);
        /// <summary>
        /// A null or empty name, or "MainConfig", returns the main config itself; an unknown name
        /// falls back to the config at index 0.
        /// </summary>
        IParserConfig GetConfig(string configName);
        void SaveConfig();
        /// <summary>
        /// LoadConfig empties the config list and reads every file again, while Refresh rebuilds
        /// pages, globals and tables from the configs already in memory.
        /// </summary>
        void LoadConfig();
        void Refresh();
    }

    public interface IParserMandatoryCollection : IParserFieldCollection
    {
        bool Invisible { get; }
        /// <summary>
        /// The bool says whether a child is mandatory, so a container can update its own state from
        /// its children.
        /// </summary>
        void RefreshMandatory(bool childIsMandatory);
    }

    /// <summary>
    /// holds the 'normal' parser-modul (without form-creation)
    /// </summary>
    public interface IParserModul : RalbeDor.IParserFileHandler
    {
        string VorlagenDir { get; }
        IParserConfig GetConfig(int nr);
        IFormView View { get; }

        List<string> GetProperty(FileInfo FileInfo, string prop);
        PropertyItem GetProperty(string property);
        PropertyList GetProperties();
        List<string> GetRequiredFileNames(FileInfo fi);
        List<string> GetMasterParams(FileInfo fi);
        /// <summary>
        /// The progress handler is passed as an object, so its type is not fixed by this interface.
        /// </summary>
        ParserFileInfo FillDocument(FileInfo fi, IParserDestination target, IBefundParams masterRec, object progressHandler);
        ParserFileInfo WriteBackPdf(object progresshandler);
        void Prepare(FileInfo fileInfo);
    }

    public interface IParserModulCreator : IParserModul
    {
        /// <summary>
        /// The parser this creator module uses for reading and storing documents.
        /// </summary>
        IParser DocParser { get; }
        string ExtraConfigFileName { get; set; }
        void OpenConfigFileCreator(FileInfo fileInfo);
        bool SaveBefundBlob(FileInfo fileInfo, object progressHandler);
        List<IParserPage> GetPages();
    }

    public interface IParserModulSelector : IParserFileSelector
    {
        /// <summary>
        /// Two lookups, one by file and one by document type, both returning the module that
        /// handles it.
        /// </summary>
        IParserModul GetParserModul(FileInfo fi);
        IParserModul GetParserModul(LorleVel.UnitTypeDefs.Doctype docType);
        IParserModul DataParser { get; }
        List<string> GetMasterParams(FileInfo fi);
    }

    public interface IParserPage : IParserFieldCollection
    {
        bool DeleteItem(IParserField item);
        /// <summary>
        /// The default position of -1 is passed when the caller gives no position.
        /// </summary>
        void AddItem(IParserField item, int pos = -1);
        int IndexOf(IParserField item);
        IParserField FindField(string name);
    }
}
