/*
 * Abstract base for image form fields that shows a picture in a PictureBox, which it registers as
 * the field's special control. Images come in through Value as a Bitmap, a stream or a byte array.
 * They are read back as PNG bytes, so a value read back is always a byte array whatever type was
 * stored. Stream and byte input go through DrawImage, which subclasses may override.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.View.ParserControls
{
    public abstract class UniImageBase : UniBaseControl, IParserImageControl
    {
        private readonly PictureBox pictureBox;

        protected PictureBox PictureBox
        {
            get
            {
                return pictureBox;
            }
        }

        public UniImageBase(FormField field, IFlowContainer container)
            : base(field, container, true)
        {

            pictureBox = new PictureBox();
            SetSpecialControl(pictureBox);
        }

        public override FieldType FieldType
        {
            get { return FieldType.Image; }
        }

        #region Overrides of ControlBase

        public override object Value
        {
            get
            {
                // With no image the save is skipped and an empty byte array is returned, not null.
                using (var stream = new MemoryStream())
                {
                    pictureBox?.Image?.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
            set
            {

                // A Bitmap is shown as given, without switching the picture box to stretch mode;
                // values of any type other than Bitmap, Stream, byte[] or null are ignored.
                if ((pictureBox != null) && (value is Bitmap))
                {
                    PictureBox.Image = value as Bitmap;
                }
                else if ((pictureBox != null) && (value is Stream))
                {
                    var imageStream = value as Stream;
                    DrawImage(imageStream);
                }
                else if ((pictureBox != null) && (value is byte[]))
                {
                    var buffer = value as byte[];
                    // The memory stream is not disposed, because Image.FromStream requires its
                    // stream to stay open for the image's lifetime.
                    var imageStream = new MemoryStream(buffer);
                    DrawImage(imageStream);
                }

                if ((pictureBox != null) && (value == null))
                {
                    pictureBox.Image = null;
                }
            }
        }

        public virtual void DrawImage(Stream imageStream)
        {

            Image img = Image.FromStream(imageStream);
            pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox.Image = img;
        }

        #endregion
        #region IParserField implementation

        string IParserField.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        string INamedItem.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
