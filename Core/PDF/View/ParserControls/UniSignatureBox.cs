/*
 * A signature pad made of a white picture box drawn on with a 5-pixel blue pen, plus a clear
 * button. Mouse down starts a stroke. Each move draws from the last point into a bitmap held by
 * the constructor's closures and assigns that bitmap as Value. Mouse up ends the stroke. The
 * bitmap Tag flags whether anything was drawn, and HasValue reads it.
 */
namespace PDF.View.ParserControls;

using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System.Drawing;
using System.Windows.Forms;

public class UniSignatureBox : UniImageBase
{
    private bool drawing;
    private Point oldClick;
    private Button btnClear;

    private readonly Pen selPen = new(Color.Blue, 5);

    public UniSignatureBox(PictureFormField field, IFlowContainer container) : base(field, container)
    {
        {
            PictureBox.Height = 150;
            // Height is fixed at 150 and also capped by MaximumSize. A FieldWidth of zero gives a
            // width of 350.
            PictureBox.Width = FieldWidth == 0 ? 350 : FieldWidth;
            PictureBox.BackColor = Color.White;
            PictureBox.MaximumSize = new Size(PictureBox.Width, 150);
            PictureBox.SizeMode = PictureBoxSizeMode.Normal;
            AdjustSubControl(PictureBox, true);

            Bitmap newBmp = new Bitmap(PictureBox.Width, PictureBox.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // A Tag of false marks a blank bitmap.
            newBmp.Tag = false;
            // newBmp and g are locals captured by the lambdas below. Clear replaces both, so later
            // strokes land on the new bitmap.
            Graphics g;
            g = Graphics.FromImage(newBmp);

            PictureBox.MouseDown += (sender, args) =>
            {
                drawing = true;
                oldClick = new Point(args.X, args.Y);
            };

            PictureBox.MouseUp += (c, e) =>
            {
                drawing = false;
            };

            // Mandatory is refreshed once per finished stroke, not on every move.
            PictureBox.MouseUp += SetMandatory;

            PictureBox.MouseMove += (sender, args) =>
            {
                if (drawing)
                {
                    // Example: a press at (10,10) and a move to (15,12) draw that segment, and
                    // (15,12) becomes the start of the next one.
                    g.DrawLine(selPen, oldClick.X, oldClick.Y, args.X, args.Y);
                    newBmp.Tag = true;
                    Value = newBmp;
                    PictureBox.Invalidate();
                    oldClick = new Point(args.X, args.Y);
                }
            };

            btnClear = new Button
            {
                Dock = DockStyle.None,
                AutoSize = false,
                Image = new Bitmap(Properties.Resources.Clear, 24, 24),
                Height = 24,
                Width = 24,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            btnClear.Click += (sender, args) =>
            {
                // The fresh bitmap uses the picture box's current size, and Value becomes null
                // until the next stroke.
                newBmp = new Bitmap(PictureBox.Width, PictureBox.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                newBmp.Tag = false;
                g = Graphics.FromImage(newBmp);
                Value = null;
                PictureBox.Invalidate();
            };
        }
        btnClear.Click += SetMandatory;
        AdjustSubControl(btnClear, false);
        MakeBreak(null);
        Margin = new Padding(0);
        Padding = new Padding(0);
        ReadOnly = field.ReadOnly;
    }

    /// <summary>
    /// Starts from zero size and spacing, so the sub-controls determine the layout.
    /// </summary>
    protected override void StartingSize()
    {
        Size = new Size(0, 0);
        Padding = new Padding(0, 0, 0, 0);
        Margin = new Padding(0);
    }

    public override bool HasValue
    {
        get
        {
            // With no image this is false. A non-null Tag must be a bool, or the cast throws.
            return PictureBox.Image?.Tag != null && (bool)PictureBox.Image.Tag;
        }
    }
}
