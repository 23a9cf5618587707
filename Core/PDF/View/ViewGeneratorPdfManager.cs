using LorleVel;
using MeldaVex.PlattformExtensions;
using PDF.View.Enhanced;

namespace PDF.View
{
    /// <summary>
    /// Windows of the template manager (PDFManager): runs the template list and creates the
    /// windows the controller opens by view id.
    /// </summary>
    public class ViewGeneratorPdfManager : ViewGeneratorBase
    {
        public override void RunApplication(object dm)
        {
            Application.Run(new FormFileManager(Ctrl));
        }

        protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) => viewType switch
        {
            10006 => new FormFileManager(contr),
            10007 => new FormConfigManager(contr),
            10014 => new FormFormularStructure(contr),
            10015 => new FormMaengelliste(contr),
            10017 => new FormAdressbuch(contr),
            10018 => new FormPartei(contr),
            10019 => new FormComboSuche(contr),
            10021 => new FormPerson(contr),
            10022 => new FormFeuerungsanlagen(contr),
            ViewId.LogoImporter => new FormPdfLogoImporter(contr),
            _ => null
        };

        public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
        {
            var result = MHWinExtensions.ShowMessage(message, caption, messageTyp);
            return result is UnitTypeDefs.DlgResult.OK or UnitTypeDefs.DlgResult.YES;
        }
    }

    /// <summary>
    /// Windows of the fill program (FillPdf): the same windows, with the fill window as main window.
    /// </summary>
    public class ViewGeneratorFillPdf : ViewGeneratorPdfManager
    {
        public override void RunApplication(object dm)
        {
            Application.Run(new FormFillDocument(Ctrl));
        }
    }
}
