using LorleVel;
using MeldaVex.DBLoader;
using PDF.Engine;
using PDF.Engine.DataModuls;
using PDF.Parser.Parser;

namespace PDF.Controller
{
    /// <summary>
    /// The data modules of the PDF programs, by the names the models, parsers and templates
    /// (/DATAMODUL) ask for. The form builders get the creator variants.
    /// </summary>
    public class PdfDataProvider(DbController controller) : DataModulProviderBase(controller)
    {
        public override IDataModul CreateDataModul(string moduleName) => moduleName switch
        {
            "DataModulPdf" => new DataModulPdfCreator(Controller),
            "DataModulFormular" => new DataModulFormularCreator(Controller),
            "FormularSelector" => new FormularSelector(Controller),
            "SelectorDataObjekt" => new SelectorDataObjekt(Controller),
            "ParserDataObjekt" => new ParserDataObjekt(Controller),
            "DataModulMessungen" => new DataModulMessungen(Controller),
            "FormDataPreserver" => new FormDataPreserver(),
            _ => null
        };
    }
}
