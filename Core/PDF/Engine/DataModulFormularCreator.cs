/*
 * Gives the form-template editor access to .frm templates: it creates, opens, loads and previews
 * them through a FormParserCreator. The parser comes from the inherited lazy Parser property.
 * Methods that call ClearParser first therefore work on a fresh parser and document, while
 * CopyFromPdf and LoadFrmFile reuse the current one. Operations that change the open template
 * notify the controller with DataSourceChanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PDF.Engine.DMHelper;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using LorleVel;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine
{
    public class DataModulFormularCreator : DataModulFormular, IParserModulCreator
    {
        public string ExtraConfigFileName { get; set; }

        public IParser DocParser { get { return Parser; } }

        public DataModulFormularCreator(DbController ctrl)
            : base(ctrl)
        {
        }

        protected override IParser CreateParser()
        {
            var parser = new FormParserCreator(Controller.DataProvider, VorlagenDir);
            // Removing the handler before adding it keeps DoOnSavePdf subscribed at most once on
            // this parser instance.
            parser.OnSavePdf -= DoOnSavePdf;
            parser.OnSavePdf += DoOnSavePdf;
            return parser;
        }

        public List<IParserPage> GetPages()
        {
            return ((IConfigFilesHolder)DocParser.Doc).Tabs;
        }

        public void OpenConfigFileCreator(FileInfo fileInfo)
        {
            ClearParser();
            DocParser.OpenParserDocument(fileInfo);
            ((IConfigFilesHolder)DocParser.Doc).MainConfig.LoadConfig();
            Controller.InvokeNotifyChange((int)MsgId.DataSourceChanged, 0);
        }

        public void CreateNewFile(string file)
        {
            ClearParser();
            var frmData = new FrmDoc(new FileInfo(Path.Combine(VorlagenDir, file)), VorlagenDir, true);
            ((BaseParser)DocParser).SetDoc(frmData);
            // The config file takes the template's name, e.g. "Test.frm" is stored as "Test.xml;"
            // in /CONFIGFILES, and GetRequiredFileNames later reads the config file names back
            // from that property.
            string configFile = Path.ChangeExtension(file, ".xml");
            frmData.Properties.Add("/CONFIGFILES", configFile + ";");
            frmData.SaveTemplate(Path.Combine(VorlagenDir, file));
            frmData.MainConfig.LoadConfig();
            frmData.MainConfig.SaveConfig();
            Controller.InvokeNotifyChange((int)MsgId.DataSourceChanged, 0);
        }

        public void OpenPreview(FileInfo fi, IParserDestination formular)
        {
            // A separate parser is used, so the preview does not replace the cached document.
            new FormParserCreator(Controller.DataProvider, VorlagenDir).OpenPreview(fi, formular);
        }

        public void CopyFromPdf(FileInfo fileInfo)
        {
            Parser.OpenParserDocument(fileInfo);
        }

        public void LoadFrmFile(FileInfo fi)
        {
            DocParser.OpenParserDocument(fi);
        }

        public override bool SaveBefundBlob(FileInfo fileInfo, object progressHandler)
        {
            // Returns true without storing anything.
            return true;
        }
    }
}
