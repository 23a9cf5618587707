/*
 * Shows a PDF from the caller's destination in a window with zoom buttons, and lets the user open
 * the file in an external program, reload it after editing and flatten its form fields into the
 * file. The constructor loads destination.PdfStream into documentView. Reload replaces both the
 * view and destination.PdfStream from the file on disk, so a later flatten works on the edited
 * copy. The page, height and Shown handlers compute a custom percent from the viewer's
 * ContentSize, the page count and the client size, and pass it through ApplyZoom. The FormBase
 * overrides read and store the window location and size in the application settings.
 */
using System;
using SharedViews;
using Xfinium.Pdf;
using Xfinium.Pdf.View;
using Xfinium.Pdf.View.Layouts;

namespace PDF.View
{
	public class FormPreview : FormBase
	{
		/// <summary>
		/// Path of the file on disk. The external viewer opens it, Reload reads it back and Flatten
		/// overwrites it.
		/// </summary>
		private string filePath;
		/// <summary>
		/// Kept for the whole life of the form, because Flatten reads its PdfStream and Reload
		/// assigns a new one.
		/// </summary>
		private PDF.Parser.Interfaces.IParserDestination destination;

		/// <summary>
		/// In preview mode the external-viewer and flatten buttons stay hidden; flatten is also
		/// hidden when the document uses JavaScript. Reload only appears once the external viewer
		/// has been opened.
		/// </summary>
		public FormPreview(LorleVel.ControllerBase controller, PDF.Parser.Interfaces.IParserDestination destination, bool preview)
			: base(controller)
		{
			InitializeComponent();
			this.destination = destination;
			filePath = destination.DestinationFile;
			LoadPdf(destination.PdfStream);
			btnPdf.Visible = !preview;
			btnFlatten.Visible = !preview && !destination.UsesJavaScript;
			btnReload.Visible = false;
			LbJavaScript.Visible = destination.UsesJavaScript;

			// The zoom buttons get their Click handlers here, while InitializeComponent wires
			// Reload, Flatten and PDF, so none of them is wired twice.
			btnZoomWidth.Click += BtnZoomWidth_Click;
			btnZoomHeight.Click += BtnZoomHeight_Click;
			btnZoomPage.Click += BtnZoomPage_Click;
		}

		/// <summary>
		/// A null stream leaves the view unchanged. The stream is rewound because it may already
		/// have been read. The new document is set before Load, so a failed load leaves that
		/// document in the view, not the previous one.
		/// </summary>
		private void LoadPdf(System.IO.Stream pdfStream)
		{
			if (pdfStream == null)
				return;
			try
			{
				pdfStream.Position = 0;

				documentView.Document = new PdfVisualDocument();
				documentView.Document.Load(pdfStream);
			}
			catch (System.Exception ex)
			{
				// The error is shown and not rethrown, so the constructor still finishes and the
				// form opens with whatever the view holds.
				System.Windows.Forms.MessageBox.Show("Fehler beim Laden der PDF: " + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void FormPreview_Shown(object sender, System.EventArgs e)
		{
			// The page is fitted once the form is shown, so the calculation uses the client size
			// of the displayed window rather than the designer size.
			FitPage();
		}

		private void btnPdf_Click(object sender, System.EventArgs e)
		{
			// This is set before the call, so Reload appears even when starting the external
			// program fails.
			btnReload.Visible = true;
			try
			{
				// The program that opens PDF files, through the helper that also finds it under Mono.
				MeldaVex.PlattformExtensions.ClassProcesses.OpenExternalProgram(filePath);
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Fehler beim Öffnen der PDF im externen Viewer: " + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void btnFlatten_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Flattens the in-memory stream, not the file, then overwrites the file; the form
				// closes only on success. Without form fields nothing is saved.
				var d = new PdfFixedDocument(destination.PdfStream);
				if (d?.Form == null)
					return;

				d.Form.FlattenFields();
				d.Save(filePath);

				Close();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show($"Fehler beim Abspeichern der Datei.\n" +
				                                     $"Ist eventuell die Datei noch geöffnet?\n" +
				                                     $"Bitte Datei in externem PDF-Viewer schließen!\n\n" +
				                                     $" {ex.Message}",
					"Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void btnReload_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (var fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					// Load reads the file, so it is rewound before the copy; destination.PdfStream
					// then holds the edited file for a later flatten.
					LoadPdf(fs);
					destination.PdfStream = new System.IO.MemoryStream();
					fs.Position = 0;
					fs.CopyTo(destination.PdfStream);
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Fehler beim Neuladen der PDF: " + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		private void BtnZoomPage_Click(object sender, System.EventArgs e)
		{
			FitPage();
		}

		private void BtnZoomWidth_Click(object sender, System.EventArgs e)
		{
			// FitWidth lets the viewer choose the percent, whereas height and page compute one and
			// switch to Custom.
			var activeViewer = GetActiveViewer();
			if (activeViewer == null)
				return;

			activeViewer.ZoomMode = PdfZoomMode.FitWidth;
		}

		private void BtnZoomHeight_Click(object sender, System.EventArgs e)
		{
			FitHeight();
		}

		private void FitHeight()
		{
			try
			{
				var activeViewer = GetActiveViewer();
				if (activeViewer == null)
					return;
				var p = activeViewer.ContentSize;

				// A missing document or zero pages returns here, before pageCount is used as a
				// factor or divisor.
				var pageCount = documentView.Document?.Pages?.Count ?? 0;
				if (pageCount == 0)
					return;

				var viewportH = Math.Max(1d, documentView.ClientSize.Height);
				double currentZoom = activeViewer.Zoom;
				// A zoom of 0, NaN or infinity is treated as 100, so the scaling below neither
				// divides by zero nor spreads NaN.
				if (currentZoom <= 0 || double.IsNaN(currentZoom) || double.IsInfinity(currentZoom))
					currentZoom = 100;

				// Unlike FitPage, 50 is taken off the content height, not the viewport. Example:
				// height 534, 2 pages, zoom 100, content height 2200 gives 534*2*100/2150 ≈ 50.
				var contentH = Math.Max(1d, p.Height - 50);
				var neededZoom = viewportH * pageCount * currentZoom / contentH;
				ApplyZoom(neededZoom, activeViewer);
			}
			catch
			{
			}
		}

		private void FitPage()
		{
			try
			{
				var activeViewer = GetActiveViewer();
				if (activeViewer == null)
					return;
				var p = activeViewer.ContentSize;

				var pageCount = documentView.Document?.Pages?.Count ?? 0;
				if (pageCount == 0)
					return;

				// A 50-pixel margin is taken off each side. Math.Max keeps the value at 1 or more
				// when the view is 50 pixels or smaller.
				var viewportW = Math.Max(1, documentView.ClientSize.Width - 50);
				var viewportH = Math.Max(1, documentView.ClientSize.Height - 50);

				double currentZoom = activeViewer.Zoom;
				if (currentZoom <= 0 || double.IsNaN(currentZoom) || double.IsInfinity(currentZoom))
					currentZoom = 100;

				// Scales the content back to 100 % and to one page. Example: zoom 100, content
				// 800x2200, 2 pages, client 737x534: width gives 687*100/800 ≈ 86, height
				// 484*100/1100 = 44, so 44 is used.
				var contentW = Math.Max(1, p.Width) * 100d / currentZoom;
				// Dividing by pageCount treats the ContentSize height as all pages stacked in the
				// column layout, so contentH is the height of one page at 100 %.
				var contentH = Math.Max(1, p.Height) * 100d / (pageCount * currentZoom);

				var w = viewportW * 100d / contentW;
				var h = viewportH * 100d / contentH;
				// The smaller factor is used so the page fits in both directions.
				var neededZoom = Math.Min(w, h);

				ApplyZoom(neededZoom, activeViewer);
			}
			catch
			{
			}
		}

		/// <summary>
		/// There is only one view, but callers still check for null before using it.
		/// </summary>
		private PdfDocumentView GetActiveViewer()
		{
			return documentView;
		}

		private void ApplyZoom(double zoomPercent, PdfDocumentView viewer)
		{
			// NaN or infinity leaves the zoom unchanged; other values are clamped to 5..500 and
			// rounded to a whole percent. Custom mode replaces a FitWidth set earlier.
			if (double.IsNaN(zoomPercent) || double.IsInfinity(zoomPercent))
				return;

			// Example: 2.3 becomes 5 and 620 becomes 500.
			zoomPercent = Math.Max(5, Math.Min(500, zoomPercent));

			viewer.ZoomMode = PdfZoomMode.Custom;
			// Math.Round rounds halves to even, so 44.5 gives 44 and 45.5 gives 46.
			viewer.Zoom = (int)Math.Round(zoomPercent, 0);

			try
			{
				// Scrolls to the top left after zooming. If setting the position throws, the error
				// is ignored and the zoom that was just set stays.
				viewer.ContentPosition = new System.Drawing.Point(0, 0);
			}
			catch
			{
			}
		}
		protected override System.Drawing.Point GetFormLocation()
		{
			// Returns the value that SaveFormLocation stored.
			return PDF.View.Properties.Settings.Default.FormPreviewLocation;
		}

		protected override System.Drawing.Size GetFormSize()
		{
			return PDF.View.Properties.Settings.Default.FormPreviewSize;
		}

		protected override void SaveFormLocation()
		{
			// The view is disposed before the settings are saved. When the window is not in the
			// normal state, RestoreBounds supplies the normal-window size.
			documentView.Dispose();
			PDF.View.Properties.Settings.Default.FormPreviewLocation = Location;
			PDF.View.Properties.Settings.Default.FormPreviewSize = (WindowState == System.Windows.Forms.FormWindowState.Normal) ? Size : RestoreBounds.Size;
			PDF.View.Properties.Settings.Default.Save();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds only toolTip1. The controls are children of the form and are
			// disposed through base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreview));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnFlatten = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnZoomWidth = new System.Windows.Forms.Button();
            this.btnZoomPage = new System.Windows.Forms.Button();
            this.btnZoomHeight = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.documentView = new Xfinium.Pdf.View.PdfDocumentView();
            this.LbJavaScript = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LbJavaScript);
            this.panel1.Controls.Add(this.btnReload);
            this.panel1.Controls.Add(this.btnFlatten);
            this.panel1.Controls.Add(this.btnPdf);
            this.panel1.Controls.Add(this.btnZoomWidth);
            this.panel1.Controls.Add(this.btnZoomPage);
            this.panel1.Controls.Add(this.btnZoomHeight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 54);
            this.panel1.TabIndex = 9;
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.AutoSize = true;
            this.btnReload.Image = global::PDF.View.Properties.Resources.ReloadPdf;
            this.btnReload.Location = new System.Drawing.Point(622, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(54, 48);
            this.btnReload.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnReload, "PDF-Voransicht aktualisieren. (geänderte Datei neu laden)");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Visible = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnFlatten
            // 
            this.btnFlatten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlatten.AutoSize = true;
            this.btnFlatten.Image = global::PDF.View.Properties.Resources.PDFOk32;
            this.btnFlatten.Location = new System.Drawing.Point(682, 9);
            this.btnFlatten.Name = "btnFlatten";
            this.btnFlatten.Size = new System.Drawing.Size(43, 38);
            this.btnFlatten.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnFlatten, "Formularfelder aus PDF entfernen");
            this.btnFlatten.UseVisualStyleBackColor = true;
            this.btnFlatten.Click += new System.EventHandler(this.btnFlatten_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPdf.AutoSize = true;
            this.btnPdf.Image = global::PDF.View.Properties.Resources.PDF32;
            this.btnPdf.Location = new System.Drawing.Point(578, 9);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(38, 38);
            this.btnPdf.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnPdf, "PDF-Viewer (PDF-Programm) öffnen");
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnZoomWidth
            // 
            this.btnZoomWidth.AutoSize = true;
            this.btnZoomWidth.Image = global::PDF.View.Properties.Resources.ZoomWidth;
            this.btnZoomWidth.Location = new System.Drawing.Point(109, 9);
            this.btnZoomWidth.Name = "btnZoomWidth";
            this.btnZoomWidth.Size = new System.Drawing.Size(38, 38);
            this.btnZoomWidth.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnZoomWidth, "Zoom auf Seitenbreite");
            this.btnZoomWidth.UseVisualStyleBackColor = true;
            // 
            // btnZoomPage
            // 
            this.btnZoomPage.AutoSize = true;
            this.btnZoomPage.Image = global::PDF.View.Properties.Resources.ZoomPage;
            this.btnZoomPage.Location = new System.Drawing.Point(19, 9);
            this.btnZoomPage.Name = "btnZoomPage";
            this.btnZoomPage.Size = new System.Drawing.Size(40, 39);
            this.btnZoomPage.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnZoomPage, "Ganze Seite anzeigen");
            this.btnZoomPage.UseVisualStyleBackColor = true;
            // 
            // btnZoomHeight
            // 
            this.btnZoomHeight.AutoSize = true;
            this.btnZoomHeight.Image = global::PDF.View.Properties.Resources.ZoomHeight;
            this.btnZoomHeight.Location = new System.Drawing.Point(65, 9);
            this.btnZoomHeight.Name = "btnZoomHeight";
            this.btnZoomHeight.Size = new System.Drawing.Size(38, 38);
            this.btnZoomHeight.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnZoomHeight, "Zoom auf Höhe");
            this.btnZoomHeight.UseVisualStyleBackColor = true;
            // 
            // documentView
            // 
            this.documentView.DefaultCircleAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultCloudSquareAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultFileAttachmentAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultFormFieldAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultFreeTextAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultHighlightAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultInkAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultLineAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultLinkAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultPolylineAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultRubberStampAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultSquareAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultSquigglyAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultStrikeoutAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultTextAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.DefaultUnderlineAnnotationAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.ContentPosition = new System.Drawing.Point(0, 0);
            this.documentView.AnnotationSelectionRectangleAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentView.GraphicRendererFactory = null;
            this.documentView.Location = new System.Drawing.Point(0, 54);
            this.documentView.Name = "documentView";
            this.documentView.PageDisplayLayout = new Xfinium.Pdf.View.Layouts.PdfColumnBasedPageDisplayLayout();
            this.documentView.SelectionRectangleAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.Size = new System.Drawing.Size(737, 534);
            this.documentView.TabIndex = 10;
            this.documentView.Text = "pdfDocumentView1";
            this.documentView.TextSearchResultColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.documentView.TextSelectionAppearance = new Xfinium.Pdf.View.PathVisualAppearance();
            this.documentView.UserInteractionMode = Xfinium.Pdf.View.PdfUserInteractionMode.SelectTextTool;
            // 
            // LbJavaScript
            // 
            this.LbJavaScript.AutoSize = true;
            this.LbJavaScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbJavaScript.Location = new System.Drawing.Point(153, 9);
            this.LbJavaScript.Name = "LbJavaScript";
            this.LbJavaScript.Size = new System.Drawing.Size(470, 39);
            this.LbJavaScript.TabIndex = 10;
            this.LbJavaScript.Text = "ACHTUNG:\r\nDie PDF verwendet eine nicht unterstützte Programmfunktion. (JavaScript)\r\n" +
    "Einige Texte (Mängelhinweise!) werden erst nach Öffnen mit einem PDF-Viewer korre" +
    "kt dargestellt!";
            this.LbJavaScript.Visible = false;
            // 
            // FormPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(737, 588);
            this.Controls.Add(this.documentView);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "FormPreview";
            this.Text = "Voransicht";
            this.Shown += new System.EventHandler(this.FormPreview_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnZoomWidth;
		private System.Windows.Forms.Button btnZoomPage;
		private System.Windows.Forms.Button btnZoomHeight;
		private System.Windows.Forms.Button btnPdf;
		private System.Windows.Forms.Button btnFlatten;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// LoadPdf fills this view, and every zoom method reads its ClientSize, ContentSize and
		/// Zoom.
		/// </summary>
		private Xfinium.Pdf.View.PdfDocumentView documentView;
		private System.Windows.Forms.Button btnReload;
		private System.Windows.Forms.Label LbJavaScript;
		#endregion
	}
}
