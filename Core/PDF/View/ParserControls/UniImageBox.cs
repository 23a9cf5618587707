/*
 * Shows a picture field as a zoomed image, with a select button that opens a file dialog. Choosing
 * a file passes its stream to DrawImage. DrawImage loads the image and repaints the picture box
 * and its two parent levels so the new size is drawn. It then removes the select button, so the
 * button is there only until an image is shown.
 */
namespace PDF.View.ParserControls;

using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public class UniImageBox : UniImageBase
{
    private readonly Button btnSelect;

    public override FieldType FieldType => FieldType.ImageControl;

    /// <summary>
    /// The stream is not disposed here, because GDI+ images built from a stream need it open for as
    /// long as the image is used.
    /// </summary>
    public override void DrawImage(Stream imageStream)
    {
        // AutoSize is set before loading, so it stays on even when Image.FromStream throws for
        // non-image data.
        AutoSize = true;
        Image? image = Image.FromStream(imageStream);
        PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        PictureBox.Image = image;
        PictureBox.Invalidate();
        PictureBox.Parent!.Invalidate();
        PictureBox.Parent.Parent!.Invalidate();
        Controls.Remove(btnSelect);
    }

    public UniImageBox(PictureFormField field, IFlowContainer container) : base(field, container)
    {
        btnSelect = new Button();
        btnSelect.Click += (sender, args) =>
        {
            string imageFile = string.Empty;
            string imagePath = string.Empty;
            using OpenFileDialog openFileDialog = new();
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = @"Bild-Dateien (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|Alle Dateien (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                imageFile = openFileDialog.FileName;
                Stream fs = openFileDialog.OpenFile();
                try
                {
                    DrawImage(fs);
                }
                catch (ArgumentException)
                {
                    // When the chosen file is not a readable image, the stream is closed and the
                    // select button stays in place so the user can pick another file.
                    fs.Dispose();
                }
            }
        };
        Controls.Add(btnSelect);
    }
}
