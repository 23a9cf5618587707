using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xfinium.Pdf;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using System.Diagnostics.CodeAnalysis;
using BraneRa;
using System;


namespace PDF.Parser.Parser
{
    public class ViewInfos
    {
        public string Field;
        public int Page;
        public System.Drawing.Point PointEnd;
        public System.Drawing.Point PointStart;

        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Interface")]
        public MemoryStream MemStream { get; } = new MemoryStream();

        /// <summary>
        /// Builds an in-memory copy of the document with a coloured box around the named field, and
        /// records the page and corners of that field for preview. On any failure the error is
        /// logged and the copy stays as read, with page 0 and zero points.
        /// </summary>
        public ViewInfos(Stream fileStream, string fieldname)
		{
            // The source is rewound because the caller may already have read it; the copy always
            // starts from the first byte.
            fileStream.Position = 0;
            fileStream.CopyTo(MemStream);
			MemStream.Position = 0;

			Page = 0;
			PointStart = new System.Drawing.Point(0, 0);
			PointEnd = new System.Drawing.Point(0, 0);

			try
			{
				PdfFixedDocument pdfDoc = new PdfFixedDocument(MemStream);
				PdfField fld = null;
				PdfPage page = null;
				// A null or empty name skips the search, so no box is drawn and the document is
				// saved back unchanged.
				if (!string.IsNullOrEmpty(fieldname))
				{
					for (int i = 0; i < pdfDoc.Pages.Count; i++)
					{
						page = pdfDoc.Pages[i];
						// The match ignores case and surrounding spaces, so " name " finds "NAME".
						// Only the first page holding the field is marked.
						fld = page.Fields.FirstOrDefault(p => p.Name.ToUpper().Trim().Equals(fieldname.ToUpper().Trim()));
						if (fld != null)
						{
							Page = i;
							break;
						}
					}
				}

				if ((fld?.Widgets != null) && (fld.Widgets.Count > 0))
				{
					// With several widgets every one gets a box, but the points and name kept are
					// those of the last widget.
					foreach (PdfFieldWidget widget in fld.Widgets)
					{
						CreateBoxAnnotation(widget.VisualRectangle, new PdfRgbColor(0, 255, 0), "", page);
						PointStart = new System.Drawing.Point((int)widget.VisualRectangle.Left, (int)widget.VisualRectangle.Top);
						PointEnd = new System.Drawing.Point((int)(widget.VisualRectangle.Left + widget.VisualRectangle.Width), (int)(widget.VisualRectangle.Top + widget.VisualRectangle.Height));
						Field = fld.Name;
					}
				}
				// The saved document replaces the contents of the stream it was loaded from, and the
				// position is reset so readers start at the beginning.
				using (MemoryStream output = new MemoryStream())
				{
					pdfDoc.Save(output);
					MemStream.SetLength(0);
					output.WriteTo(MemStream);
				}
				MemStream.Position = 0;
			}
			catch (Exception ex)
			{
                BraneRa.SingletonProvider<ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error, null);
            }
        }

		/// <summary>
		/// Draws a square annotation in the given colour, filled and bordered, over the rectangle
		/// on the given page.
		/// </summary>
		private void CreateBoxAnnotation(PdfVisualRectangle pvr, PdfRgbColor rgb, string text, PdfPage page)
		{
			var annot = new PdfSquareAnnotation()
			{
				Author = "Beldadex", /*Name (A fixed property to U)*/
				Contents = text,    /*Pop-Up Window Contents*/
				/*Interior (Background) Color*/
				InteriorColor = rgb,
				VisualRectangle = pvr
			};
			// To specify annotation border properties set the Border property, for square or circle annotations only.
			annot.Border = new PdfAnnotationBorder
			{
				// Set annotation border color.
				Color = rgb,

				// Set annotation border width. 
				Width = 3
			};

			//Add the annotation to the page.
			page.Annotations.Add(annot);
		}
	}
}
