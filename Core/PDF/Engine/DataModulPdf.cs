/*
 * PDF data module that reads PDFs through a PdfParser and moves filled form data back out of them.
 * After either write-back, DoAfterMove is called with DoAfterMoveParam and the result.
 */
using System.Collections.Generic;
using System.IO;

using PDF.Parser.Interfaces;
using PDF.Parser.Parser;

using LorleVel;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

using BraneRa;

namespace PDF.Engine
{
    public class DataModulPdf : DataModulParser
    {
        public DataModulPdf(DbController ctrl)
            : base(ctrl)
        {
        }

        public List<object> DocumentToBmp(FileInfo fi, double dpi, object progressHandler)
        {
            return ((PdfParser)Parser)?.DocumentToBitmap(fi, dpi, (IProgressHandler)progressHandler);
        }

        /// <summary>
        /// Move form dsta back into a pdf document
        /// </summary>
        public bool WriteBackPdf(FileInfo pdfFile, object progresshandler)
        {
            (Parser as PdfParser).SetDoc(null);

            // The document was reset just before, so MoveBackPdf works from pdfFile itself; true
            // is returned only for FileWritten.
            var form = (Parser as PdfParser).MoveBackPdf(pdfFile, VorlagenDir, LogDir, (IProgressHandler)progresshandler);

            DoAfterMove?.Invoke(DoAfterMoveParam, form);

            return form.Success == ParserSucess.FileWritten;
        }

        protected override IParser CreateParser()
        {
            return new PdfParser(Controller.DataProvider, VorlagenDir);
        }

        public override ParserFileInfo WriteBackPdf(object progresshandler)
        {
            // Works on the document already opened in the cached parser. A written file triggers a
            // status message with the form name and a sync request.
            var form = Parser.MoveBack((IProgressHandler)progresshandler, SingletonProvider<GlobalContentHolder>.Instance.RecordsToRefresh);

            if (form.Success == ParserSucess.FileWritten)
            {
                Controller.HandleAction(UnitTypeDefs.AID_STATUSMESSAGE, "PDF erstellt: " + form.FormularName);
                Controller.HandleAction(UnitTypeDefs.SRV_SYNC);
            }

            DoAfterMove?.Invoke(DoAfterMoveParam, form);

            return form;
        }
    }
}
