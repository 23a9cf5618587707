/*
 * Lets the user pick an image field of the selected PDF, import a picture for it, crop it by
 * dragging a rectangle or pad and trim its edges with white, preview it at the field's pixel size
 * and save it as a PNG named after the field in the template directory. Choosing a field in the
 * combo box loads its page into the PDF view, sizes the preview from the field's corners, resets
 * the padding state and loads an existing PNG for that field through LoadFile. The unpadded image
 * stays in logo, and every padding change rebuilds the displayed bitmap from it using the crop
 * offsets. ChangeLogoSize then rescales the display and stores the factor that CropImage uses to
 * map a mouse rectangle back to image pixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PDF.ViewModel;
using LorleVel;
using Xfinium.Pdf;
using Xfinium.Pdf.View;
using SharedViews;

namespace PDF.View
{
    public class FormPdfLogoImporter : FormBase
    {
        #region VARIABLEN

        /// <summary>
        /// Padding per side in image pixels: index 0 left, 1 top, 2 right, 3 bottom. A positive
        /// value adds white and a negative one trims the original. FillWithWhiteSpace applies all
        /// four, and a field change zeroes them.
        /// </summary>
        private readonly int[] crop = new int[4];
        /// <summary>
        /// Pixels added or removed per arrow click, kept in step with nudStepsize, whose designer
        /// minimum is 1 and starting value is also 5.
        /// </summary>
        private int stepsize = 5;
        private readonly PdfStructureModel pdfStructModel;

        /// <summary>
        /// Set by LoadFile and cleared when a field without a saved PNG is chosen; the mouse
        /// handlers do nothing while it is false.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Size of the PDF panel at construction; the zoom is scaled by how far the panel has
        /// changed since then.
        /// </summary>
        private readonly System.Drawing.Size pdfViewStart;
        private readonly String fileparameter;
        /// <summary>
        /// True from MouseDown until a valid rectangle is cropped on MouseUp; MouseMove only
        /// changes the rectangle while it is set.
        /// </summary>
        private bool mouseIn;
        /// <summary>
        /// Image pixels per displayed pixel, set by ChangeLogoSize; CropImage multiplies the
        /// selection by it.
        /// </summary>
        private float factor;

        #region rectangle selection

        private System.Drawing.Brush selectionBrush = new SolidBrush(Color.FromArgb(128, 72, 145, 220));
        /// <summary>
        /// Unpadded loaded image; each padding step redraws from it, so offsets never compound.
        /// </summary>
        private Bitmap logo;

        #endregion //rectangle selection

        #endregion //VARIABLEN


        #region METHODEN

        /// <summary>
        /// The controller must supply a PdfFrmModel with a selected file and the structure model;
        /// the field list comes from that file's image controls.
        /// </summary>
        public FormPdfLogoImporter(ControllerBase controller)
               : base(controller)
        {
            InitializeComponent();

            this.fileparameter = ((PdfFrmModel)controller.GetViewModel(ViewModelTypEnum.PdfFrmModel)).SelectedFile.FullName;

            this.pdfViewStart = new System.Drawing.Size(this.scLogoPdf.Panel2.Width, this.scLogoPdf.Panel2.Height);


            this.pdfStructModel = (PdfStructureModel)controller.GetViewModel(10007);
            this.documentView.Document = new PdfVisualDocument();
            // At construction both ratios are 1, so the zoom starts at min(70, 60) = 60.
            this.documentView.Zoom = (int)Math.Min(70 * ((double)this.scLogoPdf.Panel2.Width / (double)this.pdfViewStart.Width), 60 * ((double)this.scLogoPdf.Panel2.Height / (double)this.pdfViewStart.Height));


            var list = this.pdfStructModel.GetImageControlNames(this.fileparameter);
            var helpList = new BindingList<ComboBoxText>();

            foreach (var item in list)
            {
                // Name keys the model queries, File is the PNG saved for the field, and Text drops
                // the first five characters of the name.
                var temp = new ComboBoxText() { Name = item, File = item + ".png", Text = item.Substring(5) };
                if (File.Exists(Path.Combine(this.pdfStructModel.GetVorlagenDir(), temp.File)))
                {
                    // btnSave_Click and cbFields_SelectedIndexChanged test for this marker in Text
                    // to decide whether a PNG already exists.
                    temp.Text += " (Datei existiert)";
                }
                helpList.Add(temp);
            }
            var bindingSource = new BindingSource
            {
                DataSource = helpList
            };

            this.cbFields.DataSource = bindingSource;

            //Add for creating rectangle
            this.pbLogo.MouseUp += pbLogo_MouseUp;
            this.scLogoPdf.Panel1.MouseUp += pbLogo_MouseUp;
            this.pbLogo.MouseDown += pbLogo_MouseDown;
            this.pbLogo.MouseMove += new MouseEventHandler(pbLogo_MouseMove);
            this.pbLogo.Paint += pbLogo_Paint;
        }

        #region Event-Handling

        private void FormPdfLogoImporter_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void PdfSizeChanged(object sender, EventArgs e)
        {
            // Example: Panel2 20% wider at the same height gives min(70 × 1.2 = 84, 60 × 1 = 60) =
            // 60, so here the height term decides.
            this.documentView.Zoom = (int)Math.Min(70 * ((double)this.scLogoPdf.Panel2.Width / (double)this.pdfViewStart.Width), 60 * ((double)this.scLogoPdf.Panel2.Height / (double)this.pdfViewStart.Height));
            // Rescales the logo box for the new Panel1 size, from the image's pixels when one is
            // loaded, else from the box's current size.
            if (this.pbLogo.Image != null)
            {
                this.ChangeLogoSize(this.pbLogo.Image.Width, this.pbLogo.Image.Height);
            } else
            {
                ChangeLogoSize(pbLogo.Width, pbLogo.Height);
            }
    }       

        #endregion // Event-Handling

        #region logo

        private void btnImportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Wähle ein eine Bild-Datei aus:";
            openFileDialog1.InitialDirectory = this.pdfStructModel.GetVorlagenDir();
            openFileDialog1.Filter = "Image Files(*.BMP;*.JPG;*.GIF,*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.LoadFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Fits the size into 70% of Panel1's width and 30% of its height, keeping the ratio.
        /// Example: Panel1 488x725 gives 341x217; a 1000x400 image yields factorW 2.93 and factorH
        /// 1.84, so factor 2.93, "Zoom: 34%" and a 341x136 box. A factor below 1 enlarges small
        /// images.
        /// </summary>
        private void ChangeLogoSize(int width, int height)
        {
            int containerWidth = (int)(scLogoPdf.Panel1.Width * .7);
            int containerHeight = (int)(scLogoPdf.Panel1.Height * .3);

            var factorW = (float)width / (float)containerWidth;
            var factorH = (float)height / (float)containerHeight;

            this.factor = factorW > factorH ? factorW : factorH;

            lblZoom.Text = "Zoom: " + ((int)(1 / this.factor * 100)).ToString() + "%";
            this.pbLogo.ClientSize = new Size((int)(width / factor), (int)(height / factor));


            // Minimum sizes follow the current control sizes so the splitter and form cannot
            // shrink past the top row, the arrow buttons or the preview.
            this.scLogoPdf.Panel1MinSize = Math.Max(this.cbFields.Width + this.btnImportFile.Width + this.lblStepsize.Width + this.nudStepsize.Width + 40, Math.Max(4 * this.btnLeftLeft.Width + 40 + pbLogo.Width, this.pbLogoInside.Width + 10));
            this.MinimumSize = new Size(this.scLogoPdf.Panel1MinSize + 200, 85 + this.cbFields.Height + this.pbLogo.Height + this.pbLogoInside.Height + 5 * this.btnLeftLeft.Height + this.lblNewSize.Height + this.lblOriginalSize.Height + this.lblZoom.Height + this.lblSize.Height);

            this.UpdatePositions();
        }

        private void ClearSizeText()
        {
            this.lblZoom.Text = "Zoom: ";
            this.lblOriginalSize.Text = "Originalgröße: ";
            this.lblSize.Text = "Größe: ";
        }

        private void UpdatePositions()
        {
            // The left pair sits at a fixed x of 10, centred on the box's height; the other
            // buttons are placed from the box's edges with 5-pixel gaps.
            this.btnLeftLeft.Location = new Point(10, pbLogo.Location.Y + pbLogo.Height / 2 - this.btnLeftLeft.Height / 2);
            this.btnLeftRight.Location = new Point(this.btnLeftLeft.Location.X + this.btnLeftLeft.Width + 5, this.btnLeftLeft.Location.Y);

            this.btnRightLeft.Location = new Point(this.pbLogo.Location.X + this.pbLogo.Width + 5, this.btnLeftLeft.Location.Y);
            this.btnRightRight.Location = new Point(this.btnRightLeft.Location.X + this.btnRightLeft.Width + 5, this.btnLeftLeft.Location.Y);

            this.btnTopUp.Location = new Point(this.pbLogo.Location.X + this.pbLogo.Width / 2 - this.btnTopUp.Width / 2, this.btnTopDown.Location.Y - 5 - this.btnTopUp.Height);
            this.btnTopDown.Location = new Point(this.btnTopUp.Location.X, pbLogo.Location.Y - 5 - this.btnTopDown.Height);

            this.btnBottomUp.Location = new Point(this.btnTopUp.Location.X, this.pbLogo.Location.Y + this.pbLogo.Height + 5);
            this.btnBottomDown.Location = new Point(this.btnTopUp.Location.X, this.btnBottomUp.Location.Y + this.btnBottomUp.Height + 5);
        }

        private void UpdateSizeText()
        {
            // Requires pbLogo.Image; shows the current padded size, while lblOriginalSize keeps
            // the loaded size.
            this.lblSize.Text = "Größe: " + this.pbLogo.Image.Size.Width.ToString() + "x" + this.pbLogo.Image.Size.Height.ToString() + " Pixel | Verhältnis: " + GetVerhaeltnis(this.pbLogo.Image.Size.Width, this.pbLogo.Image.Size.Height);
        }

        /// <summary>
        /// Puts the larger side over the smaller with two decimals in the current culture: 300x200
        /// gives "1.50 : 1", 200x300 gives "1 : 1.50".
        /// </summary>
        private string GetVerhaeltnis(int width, int height)
        {
            string verhaeltnis;
            if (height > width)
            {
                verhaeltnis = "1 : " + ((float)height / (float)width).ToString("0.00");
            }
            else
            {
                verhaeltnis = ((float)width / (float)height).ToString("0.00") + " : 1";
            }

            return verhaeltnis;
        }

        #region logo-crop (selection)rectangle

        private System.Drawing.Point RectStartPoint;
        Rectangle Rect = new Rectangle();

        #region rectangle-crop

        /// <summary>
        /// Maps the rectangle from display to image pixels, then copies that region with the
        /// source's pixel format. Example: factor 2.93 turns (20,40,30,95) into (58,117,87,278).
        /// The source is pbLogo.Image, so white padding is cropped too.
        /// </summary>
        private Image CropImage(Image img, Rectangle cropArea)
        {
            cropArea.X = (int)(cropArea.X * this.factor);
            cropArea.Y = (int)(cropArea.Y * this.factor);
            cropArea.Width = (int)(cropArea.Width * this.factor);
            cropArea.Height = (int)(cropArea.Height * this.factor);

            var orgImage = new Bitmap(img);
            return orgImage.Clone(cropArea, orgImage.PixelFormat);
        }

        private void pbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.init)
                return;

            RectStartPoint = e.Location;
            mouseIn = true;
            Invalidate();
        }

        private void pbLogo_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.init)
                return;

            if (e.Button != System.Windows.Forms.MouseButtons.Left || !mouseIn)
                return;

            Point tempEndPoint = e.Location;

            // Normalised so a drag in any direction works; the corner is held at 0 or more and the
            // size capped so the right and bottom edges stay one pixel inside the client area.
            // Example: start (50,40), current (20,200), client height 136 give location (20,40),
            // width 30, height min(160, 95) = 95.
            Rect.Location = new Point(Math.Max(Math.Min(RectStartPoint.X, tempEndPoint.X), 0), Math.Max(Math.Min(RectStartPoint.Y, tempEndPoint.Y), 0));
            Rect.Size = new Size(Math.Min(Math.Abs(Rect.Location.X - Math.Max(tempEndPoint.X, RectStartPoint.X)), this.pbLogo.ClientSize.Width - Rect.Location.X - 1), Math.Min(Math.Abs(Rect.Location.Y - Math.Max(tempEndPoint.Y, RectStartPoint.Y)), this.pbLogo.ClientSize.Height - Rect.Location.Y - 1));
           
            this.pbLogo.Invalidate();
        }

        private void pbLogo_Paint(object sender, PaintEventArgs e)
        {
            // Rect is not cleared after a crop, so the overlay stays until FillWithWhiteSpace
            // resets it or a new drag changes it.
            if (this.pbLogo.Image != null && Rect.Width > 0 && Rect.Height > 0) {
                e.Graphics.FillRectangle(selectionBrush, Rect);
            }
        }

        private void pbLogo_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.init)
                return;

            // mouseIn is cleared only when the rectangle is non-empty and inside the box's outer
            // size.
            if (mouseIn && e.Button == System.Windows.Forms.MouseButtons.Left && (Rect.Left >= 0 && Rect.Left < Rect.Right && Rect.Right <= pbLogo.Width) && (Rect.Top >= 0 && Rect.Top < Rect.Bottom && Rect.Bottom <= pbLogo.Height)) {
                // LoadFile set StretchImage, so the cropped pixels are stretched to the field's
                // size.
                this.pbLogoInside.Image = CropImage(this.pbLogo.Image, Rect);
                mouseIn = false;
            }
        }

        #endregion //rectangle-crop

        #endregion //logo-crop (selection)rectangle

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.pbLogoInside.Image == null)
                return;

            if (((ComboBoxText)this.cbFields.SelectedItem).Text.Contains("Datei existiert"))
            {
                var customMessage = new WinProgressDialog("Warnung", "Es existiert bereits eine Datei mit diesem Name. Wollen Sie diese überschreiben?", "Ok", "Abbrechen")
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                customMessage.FinishBtn.Visible = true;

                // The dialog does not block, so the selected field is read when Ok is clicked, not
                // when the dialog opened.
                customMessage.FinishBtn.Click += (sender2, e2) =>
                    {
                        this.saveImage(new Bitmap(this.pbLogoInside.Image), Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
                        customMessage.Close();
                    };
                customMessage.CancelBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                };
                customMessage.Show();
            }
            else
            {
                // A copy is passed because saveImage disposes its argument. The marker is appended
                // afterwards so the next save for this field asks first.
                this.saveImage(new Bitmap(this.pbLogoInside.Image), Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
                ((ComboBoxText)this.cbFields.SelectedItem).Text = ((ComboBoxText)this.cbFields.SelectedItem).Text + " (Datei existiert)";
            }
        }

        /// <summary>
        /// Writes PNG whatever the extension of path and disposes the bitmap it was given, so
        /// callers hand over a copy.
        /// </summary>
        private void saveImage(Bitmap image, String path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            image.Save(path, ImageFormat.Png);
            image.Dispose();
        }

        /// <summary>
        /// logo keeps the loaded pixels while each picture box gets its own clone. crop is not
        /// reset here, only on a field change, so earlier offsets apply to an imported image at the
        /// next arrow click. init is set last.
        /// </summary>
        private void LoadFile(String filename)
        {
            this.logo = this.LoadImage(filename);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogo.Image = (Image)this.logo.Clone();
            this.ChangeLogoSize(this.logo.Width, this.logo.Height);

            this.pbLogoInside.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogoInside.Image = (Image)this.logo.Clone();

            this.lblOriginalSize.Text = "Originalgröße: " + this.logo.Size.Width.ToString() + "x" + this.logo.Size.Height.ToString() + " Pixel | Verhältnis: " + GetVerhaeltnis(this.logo.Width, this.logo.Height);

            UpdateSizeText();
            this.init = true;
        }

        /// <summary>
        /// Image.FromStream needs its stream kept open; copying into a new Bitmap lets both be
        /// disposed here.
        /// </summary>
        private Bitmap LoadImage(String path)
        {
            using (var imgStream = File.OpenRead(path))
            using (var img = Image.FromStream(imgStream))
            {
                return new Bitmap(img);
            }
        }

        private void FillWithWhiteSpace()
        {
            if (this.pbLogo.Image == null || this.logo == null)
                return;

            Invalidate();
            var org = (Bitmap)this.logo.Clone();
            // The original plus both offsets of each axis, drawn at (left, top) on white. Example:
            // 200x100 with {10, 0, -5, 0} gives 205x100 with 10 white columns on the left and the
            // original's right 5 columns cut off.
            Bitmap tempImage = new Bitmap(org.Width + this.crop[0] + this.crop[2], org.Height + this.crop[1] + this.crop[3]);

            Graphics g = Graphics.FromImage(tempImage);
            g.Clear(Color.White);
            g.DrawImage(org, this.crop[0], this.crop[1], org.Width, org.Height);
            org.Dispose();

            pbLogo.Image = tempImage;
            // Both boxes share this bitmap, so an earlier crop preview is replaced by the whole
            // padded image.
            this.pbLogoInside.Image = this.pbLogo.Image;
            this.ChangeLogoSize(tempImage.Width, tempImage.Height);

            Rect.Location = new Point(0, 0);
            Rect.Size = new Size(0, 0);

            UpdateSizeText();
        }

        private void btnLeftLeft_Click(object sender, EventArgs e)
        {
            this.crop[0] = this.crop[0] + this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnLeftRight_Click(object sender, EventArgs e)
        {
            // Trims only if logo.Width + crop[0] + crop[2] - stepsize stays above 0. Example:
            // width 20, step 5, offsets summing to -15 give 20 < 20, false, so nothing changes but
            // the image is redrawn.
            if (this.logo != null && -(this.crop[0] + this.crop[2] - stepsize) < this.logo.Width) 
                this.crop[0] = this.crop[0] - this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnRightLeft_Click(object sender, EventArgs e)
        {
            if (this.logo != null && -(this.crop[0] + this.crop[2] - stepsize) < this.logo.Width)
                this.crop[2] = this.crop[2] - this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnRightRight_Click(object sender, EventArgs e)
        {
            this.crop[2] = this.crop[2] + this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnBottomUp_Click(object sender, EventArgs e)
        {
            // Height counterpart of the width guard; btnTopDown_Click uses the same test for the
            // top offset.
            if (this.logo != null && -(this.crop[1] + this.crop[3] - stepsize) < this.logo.Height)
                this.crop[3] = this.crop[3] - this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnBottomDown_Click(object sender, EventArgs e)
        {
            this.crop[3] = this.crop[3] + this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnTopDown_Click(object sender, EventArgs e)
        {
            if (this.logo != null && -(this.crop[1] + this.crop[3] - stepsize) < this.logo.Height)
                this.crop[1] = this.crop[1] - this.stepsize;
            this.FillWithWhiteSpace();
        }

        private void btnTopUp_Click(object sender, EventArgs e)
        {
            this.crop[1] = this.crop[1] + this.stepsize;
            this.FillWithWhiteSpace();
        }

        #endregion //logo

        /// <summary>
        /// Runs on every field change and also resets the padding, drag state and original image.
        /// </summary>
        private void cbFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbFields.Items.Count == 0)
                return;
            
            PDF.Parser.Parser.ViewInfos viewInfo = null;
            try
            {
                var oldZoom = this.documentView.Zoom;
                viewInfo = this.pdfStructModel.GetViewInfos(((ComboBoxText)this.cbFields.SelectedItem).Name, this.fileparameter);

                this.documentView.Document.Load(viewInfo.MemStream, null);
                // The zoom read before Load is set again afterwards, so changing the field keeps
                // the user's zoom.
                this.documentView.Zoom = oldZoom;
                this.documentView.PageNumber = viewInfo.Page;

                // Assumes equal page heights, so page p starts at p × pageHeight, e.g. 2 × 1000 =
                // 2000.
                var pageHeight = this.documentView.ContentSize.Height / this.documentView.Document.Pages.Count;
                this.documentView.ContentPosition = new Point(0, 0);
                // For any zoom of 0 or more this is raised to 0, so the view goes to the page
                // start, capped at the content height.
                int scroll = (int)(-20 * oldZoom / 100);
                if (scroll < 0)
                    scroll = 0;
                if ((scroll + (viewInfo.Page * pageHeight)) > this.documentView.ContentSize.Height)
                    scroll = this.documentView.ContentSize.Height - (viewInfo.Page * pageHeight);
                this.documentView.ContentPosition = new Point(0, scroll + (viewInfo.Page * pageHeight));
            }
            catch
            {
                // viewInfo stays null only if GetViewInfos itself failed, which skips the preview
                // sizing below.
                this.documentView.ContentPosition = new Point(0, 0);
            }
            #region clearPbLogo

            mouseIn = false;
            this.crop[0] = 0;
            this.crop[1] = 0;
            this.crop[2] = 0;
            this.crop[3] = 0;
            logo = null;

            #endregion //clearPbLogo

            #region logoinsideStuff

            if (viewInfo != null)
            {
                // The preview gets the field's exact pixel size, so a picture of another ratio
                // shows stretched; btnAutoSize_Click pads toward this ratio.
                int width = viewInfo.PointEnd.X - viewInfo.PointStart.X;
                int height = viewInfo.PointEnd.Y - viewInfo.PointStart.Y;

                this.pbLogoInside.ClientSize = new Size(width, height);
                this.pbLogoInside.Location = new Point(5, this.btnSave.Location.Y - 5 - pbLogoInside.Size.Height);
                this.lblNewSize.Text = "Vorlagengröße: " + width.ToString() + "x" + height.ToString() + " Pixel | Verhältnis: " + GetVerhaeltnis(width, height);
                this.lblNewSize.Location = new Point(5, this.pbLogoInside.Location.Y - 5 - this.lblNewSize.Size.Height);

                // ChangeLogoSize, called in both branches below, recomputes this minimum straight
                // after.
                this.scLogoPdf.Panel1MinSize = Math.Max(this.cbFields.Width + this.btnImportFile.Width + 30, Math.Max(4 * this.btnLeftLeft.Width + 40 + this.pbLogo.Width, this.pbLogoInside.Width + 10));
            }

            #endregion //logoinsideStuff

            // Otherwise the boxes are emptied, selection is disabled and ChangeLogoSize(100, 100)
            // makes the empty box a square.
            if (((ComboBoxText)this.cbFields.SelectedItem).Text.Contains("(Datei existiert)"))
            {
                this.LoadFile(Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
            }
            else
            {
                this.pbLogo.Image = null;
                this.init = false;
                this.ChangeLogoSize(100, 100);

                this.pbLogoInside.Image = null;

                this.ClearSizeText();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nudStepsize_ValueChanged(object sender, EventArgs e)
        {
            this.stepsize = (int)this.nudStepsize.Value;
        }

        /// <summary>
        /// Auto-fit pads one pixel on each of two opposite sides per pass until the image ratio is
        /// within 0.1% of the field's ratio or has just passed it. A wider field pads left and right, and a taller field
        /// pads top and bottom. It only ever adds white and stops after 10000 passes. Each pass
        /// rebuilds the bitmap through FillWithWhiteSpace.
        /// </summary>
        private void btnAutoSize_Click(object sender, EventArgs e)
        {
            if (this.pbLogo.Image == null)
                return;

            float ratio = (float)this.pbLogoInside.ClientSize.Width / (float)this.pbLogoInside.ClientSize.Height;
            float target = (float)this.pbLogo.Image.Size.Width / (float)this.pbLogo.Image.Size.Height;
            int i;
            bool wider = ratio > target;
            // Example: field 400x100 (ratio 4), image 200x100 (ratio 2): each pass adds 2 columns,
            // and after 100 passes the image is 400x100, the quotient is 1 and the loop ends.
            // Padding adds to any offsets already set.
            for (i = 0; (i < 10000) && (wider ? (ratio / target) > 1.001 : (ratio / target) < 0.999); i++)
            {
                if (wider)
                {
                    this.crop[0] = this.crop[0] + 1;
                    this.crop[2] = this.crop[2] + 1;
                }
                else
                {
                    this.crop[1] = this.crop[1] + 1;
                    this.crop[3] = this.crop[3] + 1;
                }
                FillWithWhiteSpace();

                // Only the image side changes, since FillWithWhiteSpace replaces the preview's
                // image but not its client size.
                ratio = (float)this.pbLogoInside.ClientSize.Width / (float)this.pbLogoInside.ClientSize.Height;
                target = (float)this.pbLogo.Image.Size.Width / (float)this.pbLogo.Image.Size.Height;
            }
        }

        #endregion // METHODEN


        #region Windows Form-Designer generated code


        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scLogoPdf = new System.Windows.Forms.SplitContainer();
            this.btnAutoSize = new System.Windows.Forms.Button();
            this.lblPreview = new System.Windows.Forms.Label();
            this.nudStepsize = new System.Windows.Forms.NumericUpDown();
            this.lblStepsize = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.cbFields = new System.Windows.Forms.ComboBox();
            this.lblOriginalSize = new System.Windows.Forms.Label();
            this.lblNewSize = new System.Windows.Forms.Label();
            this.lblZoom = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.btnBottomDown = new System.Windows.Forms.Button();
            this.btnBottomUp = new System.Windows.Forms.Button();
            this.btnTopUp = new System.Windows.Forms.Button();
            this.btnTopDown = new System.Windows.Forms.Button();
            this.btnRightRight = new System.Windows.Forms.Button();
            this.btnRightLeft = new System.Windows.Forms.Button();
            this.btnLeftRight = new System.Windows.Forms.Button();
            this.btnLeftLeft = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbLogoInside = new System.Windows.Forms.PictureBox();
            this.btnImportFile = new System.Windows.Forms.Button();
            this.documentView = new Xfinium.Pdf.View.PdfDocumentView();
            this.tTbtnRightRight = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnRightLeft = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnBottomDown = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnBottomUp = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnLeftRight = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnLeftLeft = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnTopUp = new System.Windows.Forms.ToolTip(this.components);
            this.tTbtnTopDown = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scLogoPdf)).BeginInit();
            this.scLogoPdf.Panel1.SuspendLayout();
            this.scLogoPdf.Panel2.SuspendLayout();
            this.scLogoPdf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoInside)).BeginInit();
            this.SuspendLayout();
            // scLogoPdf
            this.scLogoPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLogoPdf.Location = new System.Drawing.Point(0, 0);
            this.scLogoPdf.Name = "scLogoPdf";
            // scLogoPdf.Panel1
            this.scLogoPdf.Panel1.Controls.Add(this.btnAutoSize);
            this.scLogoPdf.Panel1.Controls.Add(this.lblPreview);
            this.scLogoPdf.Panel1.Controls.Add(this.nudStepsize);
            this.scLogoPdf.Panel1.Controls.Add(this.lblStepsize);
            this.scLogoPdf.Panel1.Controls.Add(this.btnClose);
            this.scLogoPdf.Panel1.Controls.Add(this.cbFields);
            this.scLogoPdf.Panel1.Controls.Add(this.lblOriginalSize);
            this.scLogoPdf.Panel1.Controls.Add(this.lblNewSize);
            this.scLogoPdf.Panel1.Controls.Add(this.lblZoom);
            this.scLogoPdf.Panel1.Controls.Add(this.lblSize);
            this.scLogoPdf.Panel1.Controls.Add(this.btnBottomDown);
            this.scLogoPdf.Panel1.Controls.Add(this.btnBottomUp);
            this.scLogoPdf.Panel1.Controls.Add(this.btnTopUp);
            this.scLogoPdf.Panel1.Controls.Add(this.btnTopDown);
            this.scLogoPdf.Panel1.Controls.Add(this.btnRightRight);
            this.scLogoPdf.Panel1.Controls.Add(this.btnRightLeft);
            this.scLogoPdf.Panel1.Controls.Add(this.btnLeftRight);
            this.scLogoPdf.Panel1.Controls.Add(this.btnLeftLeft);
            this.scLogoPdf.Panel1.Controls.Add(this.btnSave);
            this.scLogoPdf.Panel1.Controls.Add(this.pbLogo);
            this.scLogoPdf.Panel1.Controls.Add(this.pbLogoInside);
            this.scLogoPdf.Panel1.Controls.Add(this.btnImportFile);
            // scLogoPdf.Panel2
            this.scLogoPdf.Panel2.Controls.Add(this.documentView);
            this.scLogoPdf.Size = new System.Drawing.Size(1331, 725);
            this.scLogoPdf.SplitterDistance = 488;
            this.scLogoPdf.TabIndex = 0;
            this.scLogoPdf.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.PdfSizeChanged);
            this.scLogoPdf.SizeChanged += new System.EventHandler(this.PdfSizeChanged);
            // btnAutoSize
            this.btnAutoSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoSize.Location = new System.Drawing.Point(111, 694);
            this.btnAutoSize.Name = "btnAutoSize";
            this.btnAutoSize.Size = new System.Drawing.Size(188, 28);
            this.btnAutoSize.TabIndex = 27;
            this.btnAutoSize.Text = "Größe automatisch anpassen";
            this.btnAutoSize.UseVisualStyleBackColor = true;
            this.btnAutoSize.Click += new System.EventHandler(this.btnAutoSize_Click);
            // lblPreview
            this.lblPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPreview.AutoSize = true;
            this.lblPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreview.Location = new System.Drawing.Point(-2, 507);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(110, 26);
            this.lblPreview.TabIndex = 26;
            this.lblPreview.Text = "Vorschau:";
            // nudStepsize
            this.nudStepsize.Location = new System.Drawing.Point(430, 15);
            this.nudStepsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStepsize.Name = "nudStepsize";
            this.nudStepsize.Size = new System.Drawing.Size(44, 20);
            this.nudStepsize.TabIndex = 25;
            this.nudStepsize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudStepsize.ValueChanged += new System.EventHandler(this.nudStepsize_ValueChanged);
            // lblStepsize
            this.lblStepsize.AutoSize = true;
            this.lblStepsize.Location = new System.Drawing.Point(357, 17);
            this.lblStepsize.Name = "lblStepsize";
            this.lblStepsize.Size = new System.Drawing.Size(67, 13);
            this.lblStepsize.TabIndex = 23;
            this.lblStepsize.Text = "Schrittgröße:";
            // btnClose
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(3, 694);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 28);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "Schliessen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // cbFields
            this.cbFields.FormattingEnabled = true;
            this.cbFields.Location = new System.Drawing.Point(10, 12);
            this.cbFields.Name = "cbFields";
            this.cbFields.Size = new System.Drawing.Size(200, 21);
            this.cbFields.TabIndex = 21;
            this.cbFields.SelectedIndexChanged += new System.EventHandler(this.cbFields_SelectedIndexChanged);
            // lblOriginalSize
            this.lblOriginalSize.AutoSize = true;
            this.lblOriginalSize.Location = new System.Drawing.Point(9, 38);
            this.lblOriginalSize.Name = "lblOriginalSize";
            this.lblOriginalSize.Size = new System.Drawing.Size(75, 13);
            this.lblOriginalSize.TabIndex = 20;
            this.lblOriginalSize.Text = "Originalgröße: ";
            // lblNewSize
            this.lblNewSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNewSize.AutoSize = true;
            this.lblNewSize.Location = new System.Drawing.Point(3, 533);
            this.lblNewSize.Name = "lblNewSize";
            this.lblNewSize.Size = new System.Drawing.Size(79, 13);
            this.lblNewSize.TabIndex = 19;
            this.lblNewSize.Text = "Vorlagengröße:";
            // lblZoom
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(9, 64);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(37, 13);
            this.lblZoom.TabIndex = 18;
            this.lblZoom.Text = "Zoom:";
            // lblSize
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(9, 51);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(39, 13);
            this.lblSize.TabIndex = 17;
            this.lblSize.Text = "Größe:";
            // btnBottomDown
            this.btnBottomDown.AutoSize = true;
            this.btnBottomDown.Location = new System.Drawing.Point(159, 344);
            this.btnBottomDown.Name = "btnBottomDown";
            this.btnBottomDown.Size = new System.Drawing.Size(32, 32);
            this.btnBottomDown.TabIndex = 16;
            this.btnBottomDown.Text = "V";
            this.tTbtnBottomDown.SetToolTip(this.btnBottomDown, "Fügt dem Bild unten so viele Pixel hinzu wieviele als Schrittgröße angegeben wurd" +
        "en.");
            this.btnBottomDown.UseVisualStyleBackColor = true;
            this.btnBottomDown.Click += new System.EventHandler(this.btnBottomDown_Click);
            // btnBottomUp
            this.btnBottomUp.AutoSize = true;
            this.btnBottomUp.Location = new System.Drawing.Point(159, 307);
            this.btnBottomUp.Name = "btnBottomUp";
            this.btnBottomUp.Size = new System.Drawing.Size(32, 32);
            this.btnBottomUp.TabIndex = 15;
            this.btnBottomUp.Text = "Λ";
            this.tTbtnBottomUp.SetToolTip(this.btnBottomUp, "Entfernt unten am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. " +
        "");
            this.btnBottomUp.UseVisualStyleBackColor = true;
            this.btnBottomUp.Click += new System.EventHandler(this.btnBottomUp_Click);
            // btnTopUp
            this.btnTopUp.AutoSize = true;
            this.btnTopUp.Location = new System.Drawing.Point(159, 88);
            this.btnTopUp.Name = "btnTopUp";
            this.btnTopUp.Size = new System.Drawing.Size(32, 32);
            this.btnTopUp.TabIndex = 14;
            this.btnTopUp.Text = "Λ";
            this.tTbtnTopUp.SetToolTip(this.btnTopUp, "Fügt dem Bild oben so viele Pixel hinzu wieviele als Schrittgröße angegeben wurden.");
            this.btnTopUp.UseVisualStyleBackColor = true;
            this.btnTopUp.Click += new System.EventHandler(this.btnTopUp_Click);
            // btnTopDown
            this.btnTopDown.AutoSize = true;
            this.btnTopDown.Location = new System.Drawing.Point(159, 125);
            this.btnTopDown.Name = "btnTopDown";
            this.btnTopDown.Size = new System.Drawing.Size(32, 32);
            this.btnTopDown.TabIndex = 13;
            this.btnTopDown.Text = "V";
            this.tTbtnTopDown.SetToolTip(this.btnTopDown, "Entfernt oben am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. ");
            this.btnTopDown.UseVisualStyleBackColor = true;
            this.btnTopDown.Click += new System.EventHandler(this.btnTopDown_Click);
            // btnRightRight
            this.btnRightRight.AutoSize = true;
            this.btnRightRight.Location = new System.Drawing.Point(298, 216);
            this.btnRightRight.Name = "btnRightRight";
            this.btnRightRight.Size = new System.Drawing.Size(32, 32);
            this.btnRightRight.TabIndex = 12;
            this.btnRightRight.Text = ">";
            this.tTbtnRightRight.SetToolTip(this.btnRightRight, "Fügt dem Bild rechts so viele Pixel hinzu wieviele als Schrittgröße angegeben wur" +
        "den.");
            this.btnRightRight.UseVisualStyleBackColor = true;
            this.btnRightRight.Click += new System.EventHandler(this.btnRightRight_Click);
            // btnRightLeft
            this.btnRightLeft.AutoSize = true;
            this.btnRightLeft.Location = new System.Drawing.Point(261, 216);
            this.btnRightLeft.Name = "btnRightLeft";
            this.btnRightLeft.Size = new System.Drawing.Size(32, 32);
            this.btnRightLeft.TabIndex = 11;
            this.btnRightLeft.Text = "<";
            this.tTbtnRightLeft.SetToolTip(this.btnRightLeft, "Entfernt rechts am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. " +
        "");
            this.btnRightLeft.UseVisualStyleBackColor = true;
            this.btnRightLeft.Click += new System.EventHandler(this.btnRightLeft_Click);
            // btnLeftRight
            this.btnLeftRight.AutoSize = true;
            this.btnLeftRight.Location = new System.Drawing.Point(47, 216);
            this.btnLeftRight.Name = "btnLeftRight";
            this.btnLeftRight.Size = new System.Drawing.Size(32, 32);
            this.btnLeftRight.TabIndex = 10;
            this.btnLeftRight.Text = ">";
            this.tTbtnLeftRight.SetToolTip(this.btnLeftRight, "Entfernt links am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. " +
        "");
            this.btnLeftRight.UseVisualStyleBackColor = true;
            this.btnLeftRight.Click += new System.EventHandler(this.btnLeftRight_Click);
            // btnLeftLeft
            this.btnLeftLeft.AutoSize = true;
            this.btnLeftLeft.Location = new System.Drawing.Point(10, 216);
            this.btnLeftLeft.Name = "btnLeftLeft";
            this.btnLeftLeft.Size = new System.Drawing.Size(32, 32);
            this.btnLeftLeft.TabIndex = 9;
            this.btnLeftLeft.Text = "<";
            this.tTbtnLeftLeft.SetToolTip(this.btnLeftLeft, "Fügt dem Bild links so viele Pixel hinzu wieviele als Schrittgröße angegeben wurd" +
        "en.");
            this.btnLeftLeft.UseVisualStyleBackColor = true;
            this.btnLeftLeft.Click += new System.EventHandler(this.btnLeftLeft_Click);
            // btnSave
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(305, 694);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 28);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // pbLogo
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.Location = new System.Drawing.Point(84, 162);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(172, 139);
            this.pbLogo.TabIndex = 1;
            this.pbLogo.TabStop = false;
            // pbLogoInside
            this.pbLogoInside.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLogoInside.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogoInside.Location = new System.Drawing.Point(3, 549);
            this.pbLogoInside.Name = "pbLogoInside";
            this.pbLogoInside.Size = new System.Drawing.Size(421, 139);
            this.pbLogoInside.TabIndex = 7;
            this.pbLogoInside.TabStop = false;
            // btnImportFile
            this.btnImportFile.AutoSize = true;
            this.btnImportFile.Location = new System.Drawing.Point(239, 12);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(115, 23);
            this.btnImportFile.TabIndex = 0;
            this.btnImportFile.Text = "Importiere Bild";
            this.btnImportFile.UseVisualStyleBackColor = true;
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // documentView
            this.documentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentView.Document = null;
            this.documentView.GraphicRendererFactory = null;
            this.documentView.Location = new System.Drawing.Point(0, 0);
            this.documentView.Name = "documentView";
            this.documentView.PageNumber = 0;
            this.documentView.Size = new System.Drawing.Size(839, 725);
            this.documentView.TabIndex = 6;
            this.documentView.Text = "pdfDocumentView1";
            this.documentView.Zoom = 100;
            // FormPdfLogoImporter
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1331, 725);
            this.Controls.Add(this.scLogoPdf);
            this.Name = "FormPdfLogoImporter";
            this.Text = "FormPdfLogoImporter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPdfLogoImporter_FormClosed);
            this.scLogoPdf.Panel1.ResumeLayout(false);
            this.scLogoPdf.Panel1.PerformLayout();
            this.scLogoPdf.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scLogoPdf)).EndInit();
            this.scLogoPdf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoInside)).EndInit();
            this.ResumeLayout(false);
        }



        #endregion //Windows Form-Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel1 holds the editing controls and Panel2 the PDF view; resizing it or moving its
        /// splitter calls PdfSizeChanged.
        /// </summary>
        private SplitContainer scLogoPdf;
        private Button btnImportFile;
        private Xfinium.Pdf.View.PdfDocumentView documentView;
        private PictureBox pbLogo;
        /// <summary>
        /// Preview sized to the template field; its image is what btnSave_Click writes.
        /// </summary>
        private PictureBox pbLogoInside;
        private Button btnSave;
        private Button btnLeftLeft;
        private Button btnBottomDown;
        private Button btnBottomUp;
        private Button btnTopUp;
        private Button btnTopDown;
        private Button btnRightRight;
        private Button btnRightLeft;
        private Button btnLeftRight;
        private Label lblNewSize;
        private Label lblZoom;
        private Label lblSize;
        private Label lblOriginalSize;
        /// <summary>
        /// Bound to ComboBoxText items built in the constructor; SelectedIndexChanged switches
        /// fields.
        /// </summary>
        private ComboBox cbFields;
        private Button btnClose;
        private Label lblStepsize;
        private NumericUpDown nudStepsize;
        private ToolTip tTbtnRightRight;
        private ToolTip tTbtnRightLeft;
        private ToolTip tTbtnBottomDown;
        private ToolTip tTbtnBottomUp;
        private ToolTip tTbtnTopUp;
        private ToolTip tTbtnTopDown;
        private ToolTip tTbtnLeftRight;
        private ToolTip tTbtnLeftLeft;
        private Label lblPreview;
        private Button btnAutoSize;
    }
}
