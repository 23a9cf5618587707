/*
 * Lets a form-configuration editor reach the form-creator data module and forwards view binding,
 * loading, saving, mandatory-field checks and preview to it. The module and the selector are
 * looked up by name through the controller's data provider on first access and cached in the
 * backing fields. If a lookup yields null or another type, the field stays null and the lookup is
 * repeated on the next access.
 */
using System.IO;
using PDF.Engine;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.ViewModel
{
    public class FrmStructureModel : PdfStructureModel
    {
        #region Props

        private FormularSelector formularSelector;
        private DataModulFormularCreator dataFormular;


        protected FormularSelector FormularSelector
        {
            get { return this.formularSelector ??= this.Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector; }

        }

        protected DataModulFormularCreator DataFormular
        {
            get { return this.dataFormular ?? (this.dataFormular = this.Ctrl.DataProvider.GetDataModul("DataModulFormular") as DataModulFormularCreator); }

        }
        #endregion
        public void SetFrmView(IFormView ff)
        {
            this.DataFormular.View = ff;
        }

        public bool FromPdf
        {
            get { return this.DataFormular.FromPdf; }
            set { this.DataFormular.FromPdf = value; }
        }

        public FrmDoc EditableFrmDoc => this.DataFormular.FrmDoc;

        public PDF.Parser.Frm.Formfields.FormConfig Formconfig => this.EditableFrmDoc.Document;

        public FrmStructureModel(ControllerBase controller) : base(controller)
        {
        }

        /// <summary>
        /// Opens the file in the form creator, then raises change notification 10001 so listeners
        /// see the loaded fields.
        /// </summary>
        public void LoadFieldsForConfigCreation(FileInfo fileInfo)
        {
            this.DataFormular.OpenConfigFileCreator(fileInfo);
            this.Ctrl.InvokeNotifyChange(10001, this);
        }

        public void SaveFormConfig()
        {
            // The template is written into the folder from GetVorlagenDir under the config's own
            // Name, so renaming the config changes the target file.
            this.DataFormular.FrmDoc.SaveTemplate(System.IO.Path.Combine(this.GetVorlagenDir(), this.Formconfig.Name));
        }

        public bool MandatoryOk()
        {
            return this.DataFormular.CheckMandatoryFields(0);
        }

        public void ShowPreview(FileInfo vorlage, IParserDestination formular)
        {
            this.DataFormular.OpenPreview(vorlage, formular);
        }
    }
}
