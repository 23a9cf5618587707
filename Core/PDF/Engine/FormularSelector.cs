/*
 * Picks and caches the data module that handles a form file, taking DataModulFormular for .frm
 * files and DataModulPdf for .pdf files from the controller's data provider. The file-based lookup
 * also prepares the module with that file, while the doctype-based lookup only switches modules.
 * currentFormular, currentDoctype and dataParser are shared by all lookups, so each call can
 * replace the module the others return.
 */
using System;
using System.Collections.Generic;
using System.IO;

using PDF.Parser.Interfaces;

using LorleVel;
using static LorleVel.UnitTypeDefs;
using RalbeDor;
using MeldaVex.DBLoader;

namespace PDF.Engine
{
    public class FormularSelector : DataModulBase, IParserModulSelector, IParserFileSelector
    {
        #region fields

        private FileInfo currentFormular;
        private Doctype currentDoctype;
        private IParserModul dataParser;

        #endregion fields

        #region properties

        protected Doctype CurrentDoctype
        {
            get
            {
                return currentDoctype;
            }
        }

        public IParserModul DataParser => dataParser;
        #endregion properties

        #region constructor

        public FormularSelector(DbController ctrl)
            : base(ctrl)
        {
        }

        #endregion constructor


        #region IParserSelector Members

        public IParserModul GetParserModul(FileInfo fi)
        {
            // FileInfo has no equality override, so a new FileInfo for the same path prepares the
            // module again. Other extensions keep the previous doctype and module.
            if (currentFormular != fi && fi != null)
            {
                if (fi.Extension.ToLower() == ".frm")
                {
                    currentDoctype = Doctype.Frm;
                    dataParser = ChangeDataParser(fi);
                }
                else if (fi.Extension.ToLower() == ".pdf")
                {
                    currentDoctype = Doctype.Pdf;
                    dataParser = ChangeDataParser(fi);
                }
            }
            // The file is stored even when null or unmatched, so the next call with this same
            // instance is skipped.
            currentFormular = fi;

            return dataParser;
        }

        public IParserModul GetParserModul(Doctype doctype)
        {
            // A new module is fetched only on a doctype change or when none is cached yet; no file
            // is opened.
            if (doctype != CurrentDoctype || dataParser == null)
            {
                currentDoctype = doctype;
                dataParser = doctype == Doctype.Frm
                    ? Ctrl.DataProvider.GetDataModul("DataModulFormular") as IParserModul
                    : Ctrl.DataProvider.GetDataModul("DataModulPdf") as IParserModul;
            }
            return DataParser;
        }

        #endregion IParserSelector Members

        #region Methods


        public int? GetNewFileName()
        {
            int? id;
            using (var conn = DbConn.OpenDataConnection())
            {
                using (var trans = conn.GetDataTransaction(false))
                {
                    // The id comes from GetNextId inside a transaction on the default connection.
                    id = GetNextId(trans);
                }
            }
            return id;
        }

        protected virtual IParserModul ChangeDataParser(FileInfo fileInfo)
        {
            IParserModul parser = null;
            switch (currentDoctype)
            {
                case Doctype.Pdf:
                    parser = Ctrl.DataProvider.GetDataModul("DataModulPdf") as IParserModul;
                    break;

                case Doctype.Frm:
                    parser = Ctrl.DataProvider.GetDataModul("DataModulFormular") as IParserModul;
                    break;

                // Layout documents are handled by the PDF module as well.
                case Doctype.Layout:
                    parser = Ctrl.DataProvider.GetDataModul("DataModulPdf") as IParserModul;
                    break;
            }

            // Prepare clears the module's parser and opens the file in it.
            parser?.Prepare(fileInfo);

            return parser;
        }

        public List<string> GetMasterParams(FileInfo fi)
        {
            // Makes sure dataParser matches fi before its master parameters are read. Each value
            // is returned trimmed, e.g. " Name " becomes "Name".
            GetParserModul(fi);

            var pl = dataParser.GetMasterParams(fi);
            if (pl == null)
            {
                return null;
            }

            for (var i = 0; i < pl.Count; i++)
            {
                pl[i] = pl[i].Trim();
            }
            return pl;
        }

        #endregion Methods


        #region IParserFileSelector
        IParserFileHandler IParserFileSelector.GetParserModul(FileInfo fi)
        {
            return GetParserModul(fi);
        }
        #endregion
    }
}
