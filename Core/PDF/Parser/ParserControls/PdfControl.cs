using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
    /// <summary>
    /// This control represents a PDF-Document and inherits from the PdfFixedDocument.
    /// It supports special functions as field parsing etc.
    /// </summary>
    public class PdfControl : Xfinium.Pdf.PdfFixedDocument, IParserPage, IDocView
    {
        /// <summary>
        /// Tabs of this PDF-Document, these are the pages
        /// </summary>
        public List<PdfTab> PdfPages { get; set; }


        /// <summary>
        /// The Constructor
        /// </summary>
        /// <param name="file"></param>
        public PdfControl(Stream file)
                : base(file)
        {
            this.PdfPages = new List<PdfTab>();
            int n = 1;
            foreach (var page in this.Pages)
            {
                this.PdfPages.Add(new PdfTab(page) { Name = (n++).ToString() });
            }
        }

        /// <summary>
        /// Returns all pages
        /// </summary>
        public List<IParserContainerControl> Tabs
        {
            get { return new List<IParserContainerControl>(this.PdfPages); }
        }

        /// <summary>
        /// The name of this document (takes the title)
        /// </summary>
        public string Name
        {
            get { return this.DocumentInformation.Title; }
            set { this.DocumentInformation.Title = value; }
        }

        #region IParser Specific Container Interface

        /// <summary>
        /// Returns the name of the document
        /// </summary>
        public string FieldName
        {
            get { return this.DocumentInformation.Title; }
        }

        /// <summary>
        /// Mandatory
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Row config
        /// </summary>
        public int RowConfig { get; set; }

        /// <summary>
        /// It's a group tag
        /// </summary>
        public FieldType FieldType
        {
            get { return FieldType.Group; }
        }

        /// <summary>
        /// Document is readonly
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Width
        /// </summary>
        public int FieldWidth { get; set; }

        /// <summary>
        /// Visible property (not supported)
        /// </summary>
        public bool Visible { get; set; }

        public object FieldTag { get; set; }


        /// <summary>
        /// Deletes a item (in this case we must search in all tabs)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool DeleteItem(IParserField item)
        {
            PdfTab tab = item as PdfTab;
            if (this.PdfPages.Remove(tab)) return true;
            foreach (PdfTab pdfTab in this.PdfPages)
            {
                if (pdfTab.DeleteItem(item)) return true;
            }

            return false;
        }

        /// <summary>
        /// Adds an parser field to the collection
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pos"></param>
        public void AddItem(IParserField item, int pos = -1)
        {
            PdfTab tab = item as PdfTab;
            if (tab == null) return;
            if (pos == -1)
                this.PdfPages.Add(tab);
            else
                this.PdfPages.Insert(pos, tab);
        }

        /// <summary>
        /// Returns the index of an item of this collection
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(IParserField item)
        {
            if (!(item is PdfTab)) return -1;
            return this.PdfPages.IndexOf((PdfTab)item);
        }


        /// <summary>
        /// Tries to find a field in the tabs of this collection
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IParserField FindField(string name)
        {
            foreach (PdfTab pdfTab in this.PdfPages)
            {
                var value = pdfTab.GetAllFields().FirstOrDefault(x => x.Name.ToUpper().Trim().Equals((name.ToUpper().Trim())));
                if (value != null)
                    return value;
            }
            return null;
        }

        /// <summary>
        /// Returns all items of this collection (recursive)
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetAllFields()
        {
            var list = new List<IParserField>();
            foreach (PdfTab pdfTab in this.PdfPages)
            {
                list.AddRange(pdfTab.GetAllFields());
            }
            return list;
        }

        /// <summary>
        /// Returns all items of this collection without recursion
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetNextLevelFields()
        {
            return new List<IParserField>(this.PdfPages);
        }



        #endregion
        /// <summary>
        /// Event for updated mandatory sub controls
        /// </summary>
        /// <param name="stillmandatory">still mandatory</param>
        /// <param name="sender">sending field</param>
        public void MandatorySubControlChanged(bool stillmandatory, IParserControl sender)
        {

        }

        /// <summary>
        /// List of all subcontrols that are currently mandatory 
        /// =False during Init of container
        /// </summary>
        public List<IParserControl> MandatorySubControls
        {
            get { return new List<IParserControl>(); }
            set { }
        }
    }
}
