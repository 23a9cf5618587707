/*
 * Extends the PDF parser with helpers for preparing templates: it lists the export values of a
 * named radio button or check box field, and saves a document as a template that points to its
 * config file.
 */
using PDF.Parser.Interfaces;
using ScriptEngine;
using System;
using System.IO;
using LorleVel;
using Xfinium.Pdf.Core.Cos;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.Parser
{
    public class PdfParserCreator : PdfParser
    {
        public PdfParserCreator(IDataModulProvider dataProvider, string configfolder) : base(dataProvider, configfolder)
        {
        }

        /// <summary>
        /// The name is matched case-insensitively after trimming, over every control on every page.
        /// The first match that is a radio button or check box returns its widgets' export values
        /// as a PropertyList; radio values "J" and "N" get the display texts "Ja" and "Nein", while
        /// check box values map to themselves. Matches of other control types are skipped, and no
        /// match returns null.
        /// </summary>
        public PropertyList GetFieldProperties(string name)
        {
            foreach (var page in Pdf.Document.PdfPages)
            {
                foreach (var item in page.GetAllControls())
                {
                    if (item.Name.ToUpper().Trim().Equals(name.ToUpper().Trim()))
                    {
                        if (item is IParserRadioButtonControl radioButton)
                        {
                            PropertyList pl = new PropertyList();
                            foreach (PdfFieldWidget w in ((PdfField)item.Control).Widgets)
                            {
                                PdfRadioButtonWidget radioButtonW = (PdfRadioButtonWidget)w;

                                string text = radioButtonW.ExportValue;
                                if (radioButtonW.ExportValue.ToUpper().Trim().Equals("J"))
                                    text = "Ja";
                                else if (radioButtonW.ExportValue.ToUpper().Trim().Equals("N"))
                                    text = "Nein";

                                pl.Add(radioButtonW.ExportValue, text);
                            }

                            return pl;
                        }
                        else if (item is IParserCheckBoxControl checkbox)
                        {
                            PropertyList pl = new PropertyList();
                            foreach (PdfFieldWidget w in ((PdfField)item.Control).Widgets)
                            {
                                PdfCheckBoxWidget checkBoxW = (PdfCheckBoxWidget)w;

                                pl.Add(checkBoxW.ExportValue, checkBoxW.ExportValue);
                            }
                            return pl;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Method to set the main "creator" properties so parser can modify the document with a config afterwards
        /// </summary>
        /// <param name="destination">Destination the template should be saved in</param>
        public void PrepareDocument(string destination)
        {
            // With no document or an empty destination nothing is written or saved.
            if (Pdf?.Document == null || string.IsNullOrEmpty(destination))
            {
                return;
            }

            // Stores the destination's file name with an .xml extension plus ";" under
            // /CONFIGFILES, so "out/form.pdf" gives "form.xml;".
            Pdf.Document.DocumentInformation.CosDictionary["/CONFIGFILES"] = new PdfCosString(Path.ChangeExtension(Path.GetFileName(destination), ".xml") + ";");
            Pdf.SaveTemplate(destination);
        }
    }
}
