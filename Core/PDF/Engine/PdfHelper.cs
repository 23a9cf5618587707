/*
 * Renames one form field in a PDF file on disk and saves the file in place.
 */
using Xfinium.Pdf;
using Xfinium.Pdf.Forms;

using System;
using System.IO;
using System.Linq;

namespace PDF.Engine
{
	public static class PdfHelper
	{
		public static void ChangeFieldName(string fileName, string oldName, string newName)
		{
			PdfFixedDocument pdfFixedDocument = null;
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
			{
				pdfFixedDocument = new PdfFixedDocument(fileStream);
				fileStream.Close();
			}
			// Matches case-insensitively under the current culture and takes only the first hit.
			// With no match the file is left unchanged.
			PdfField pdfField = pdfFixedDocument.Form.Fields.FirstOrDefault(p => p.Name.Equals(oldName, StringComparison.CurrentCultureIgnoreCase));
			if (pdfField != null)
			{
				pdfField.Name = newName;
				((PdfDocument)pdfFixedDocument).Save(fileName);
			}
		}
	}
}
