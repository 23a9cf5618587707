// Stands in for Xfinium.Pdf's renderer: the PdfDocumentView viewer control, PdfVisualDocument and
// PdfPageRenderer. Plain stand-ins: they read the page count and page sizes (with iText) and show or return
// blank white pages of that size; page content is not rendered.
using Xfinium.Pdf.View.Layouts;
using ip = iTextSharp.text.pdf;

namespace Xfinium.Pdf.View
{
    /// <summary>
    /// The properties from GraphicRendererFactory to the last annotation appearance are only stored
    /// here. No layout, painting or input code in this stub reads them, while the viewer it
    /// imitates uses its interaction mode for text selection and its appearances to draw selections
    /// and annotations.
    /// </summary>
    public enum PdfUserInteractionMode { None, SelectTextTool }
    public enum PdfZoomMode { Custom, FitWidth }
    public class PathVisualAppearance { }

    public class PdfVisualDocument
    {
        internal event Action Changed;
        /// <summary>Page sizes in points.</summary>
        public List<SizeF> Pages { get; } = new();
        public void Load(Stream stream) => Load(stream, null);
        public void Load(Stream stream, string password)
        {
            var bytes = PdfFixedDocument.ReadAll(stream);
            var r = password == null ? new ip.PdfReader(bytes) : new ip.PdfReader(bytes, System.Text.Encoding.UTF8.GetBytes(password));
            Pages.Clear();
            for (int i = 1; i <= r.NumberOfPages; i++)
            {
                var s = r.GetPageSizeWithRotation(i);
                Pages.Add(new SizeF(s.Width, s.Height));
            }
            Changed?.Invoke();
        }
    }

    /// <summary>Shows the pages as white sheets, one under the other, scaled by Zoom (percent, 96 dpi).</summary>
    public class PdfDocumentView : Panel
    {
        const int Gap = 10;
        PdfVisualDocument document;
        double zoom = 100;
        PdfZoomMode zoomMode;
        int pageNumber;

        public PdfDocumentView() { AutoScroll = true; DoubleBuffered = true; BackColor = SystemColors.ControlDark; }

        public PdfVisualDocument Document
        {
            get => document;
            set
            {
                if (document != null) document.Changed -= Relayout;
                document = value;
                if (document != null) document.Changed += Relayout;
                Relayout();
            }
        }

        public double Zoom { get => zoom; set { zoom = value; Relayout(); } }

        public PdfZoomMode ZoomMode
        {
            get => zoomMode;
            set { zoomMode = value; Relayout(); }
        }

        public int PageNumber
        {
            get => pageNumber;
            set { pageNumber = value; var r = PageRects(); if (value >= 0 && value < r.Count) ContentPosition = new Point(0, r[value].Top - Gap); }
        }

        public Size ContentSize
        {
            get
            {
                var r = PageRects();
                return r.Count == 0 ? Size.Empty : new Size(r.Max(x => x.Right) + Gap, r[r.Count - 1].Bottom + Gap);
            }
        }

        public Point ContentPosition
        {
            get => new(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            set => AutoScrollPosition = value;
        }

        public object GraphicRendererFactory { get; set; }
        public PdfColumnBasedPageDisplayLayout PageDisplayLayout { get; set; }
        public PdfUserInteractionMode UserInteractionMode { get; set; }
        public Color TextSearchResultColor { get; set; }
        public PathVisualAppearance AnnotationSelectionRectangleAppearance { get; set; }
        public PathVisualAppearance SelectionRectangleAppearance { get; set; }
        public PathVisualAppearance TextSelectionAppearance { get; set; }
        public PathVisualAppearance DefaultCircleAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultCloudSquareAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultFileAttachmentAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultFormFieldAppearance { get; set; }
        public PathVisualAppearance DefaultFreeTextAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultHighlightAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultInkAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultLineAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultLinkAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultPolylineAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultRubberStampAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultSquareAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultSquigglyAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultStrikeoutAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultTextAnnotationAppearance { get; set; }
        public PathVisualAppearance DefaultUnderlineAnnotationAppearance { get; set; }

        /// <summary>The page rectangles in content pixels.</summary>
        List<Rectangle> PageRects()
        {
            var l = new List<Rectangle>();
            var pages = document?.Pages ?? new List<SizeF>();
            double f = zoom / 100 * 96 / 72;
            if (zoomMode == PdfZoomMode.FitWidth && pages.Count > 0) f = Math.Max(1, ClientSize.Width - 2 * Gap) / (double)pages.Max(p => p.Width);
            int y = Gap;
            foreach (var p in pages)
            {
                var r = new Rectangle(Gap, y, (int)(p.Width * f), (int)(p.Height * f));
                l.Add(r);
                y = r.Bottom + Gap;
            }
            return l;
        }

        void Relayout()
        {
            AutoScrollMinSize = ContentSize;
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); if (zoomMode == PdfZoomMode.FitWidth) Relayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (var r in PageRects())
            {
                e.Graphics.FillRectangle(Brushes.White, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
            }
        }
    }
}

namespace Xfinium.Pdf.View.Layouts
{
    public class PdfColumnBasedPageDisplayLayout { }
}

namespace Xfinium.Pdf.Rendering
{
    public class PdfRendererSettings
    {
        public double DpiX { get; set; } = 96;
        public double DpiY { get; set; } = 96;
    }

    /// <summary>Returns a blank white bitmap of the page's size at the given resolution.</summary>
    public class PdfPageRenderer
    {
        readonly PdfPage page;
        public PdfPageRenderer(PdfPage page) => this.page = page;

        public Bitmap ConvertPageToImage(PdfRendererSettings settings)
        {
            var bmp = new Bitmap(Math.Max(1, (int)Math.Round(page.Width * settings.DpiX / 72)), Math.Max(1, (int)Math.Round(page.Height * settings.DpiY / 72)));
            bmp.SetResolution((float)settings.DpiX, (float)settings.DpiY);
            using (var g = System.Drawing.Graphics.FromImage(bmp)) g.Clear(Color.White);
            return bmp;
        }
    }
}
