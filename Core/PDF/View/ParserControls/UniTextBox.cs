/*
 * Text form field whose input control is chosen from the field's validation type: a DateTimePicker
 * for dates and times, otherwise a TextBox that filters keystrokes for numbers. The chosen control
 * becomes SpecialControl and is followed by a label showing the field's unit. Value converts
 * between strings and that control, normalizing dates to dd.MM.yyyy, times to HH:mm and numbers to
 * a fixed count of decimals. Validating handlers call FrmValidator and keep focus in the control
 * when a check fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PDF.Parser.Frm;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.View.ParserControls
{
    public class UniTextBox : UniBaseControl, IParserTextControl
    {
        private Label UnitLabel;
        private string unit;

        public override FieldType FieldType
        {
            get { return FieldType.Text; }
        }

        public TextValidation Validation { get; set; }

        public UniTextBox(TextFormField field, IFlowContainer container, ControllerBase ctrl)
            : base(field, container, true)
        {
            Validation = field.Validation;

            // Without a Validation the constructor stops here, before any input control, unit
            // label, width or read-only state is set up.
            if ((Validation == null))
                return;

            if ((Validation.Type == Validationtype.Date) || (Validation.Type == Validationtype.Time))
            {
                DateTimePicker dtp = new DateTimePicker
                {
                    AutoSize = false,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };

                switch (Validation.Type)
                {
                    case Validationtype.Date:
                        dtp.Format = DateTimePickerFormat.Custom;
                        // A single space as CustomFormat is the empty marker: the picker shows
                        // blank, and the Value getter returns null while it is in place.
                        dtp.CustomFormat = " ";
                        // The first value change switches to the real date format and clears any
                        // red mandatory highlight.
                        dtp.ValueChanged += (sender, args) => { dtp.CustomFormat = "dd.MM.yyyy"; BackColor = DefaultBackColor; };
                        // The default width is 10 pixels per format character, so 10 characters
                        // give 100.
                        if (FieldWidth == 0)
                            FieldWidth = "dd.MM.yyyy".Length * 10;
                        dtp.KeyDown += (sender, args) =>
                        {
                            // Delete or Backspace blanks the picker again; for a mandatory field
                            // any key, including these, turns the background red.
                            if (args.KeyCode == Keys.Delete || args.KeyCode == Keys.Back) dtp.CustomFormat = " ";
                            if (Mandatory) BackColor = Color.Red;
                        };

                        break;

                    case Validationtype.Time:
                        dtp.Format = DateTimePickerFormat.Custom;
                        dtp.CustomFormat = " ";
                        dtp.ValueChanged += (sender, args) => { dtp.CustomFormat = "HH:mm"; BackColor = DefaultBackColor; };
                        // (5 + 2) × 10 gives a default width of 70.
                        if (FieldWidth == 0)
                            FieldWidth = ("HH:mm".Length + 2) * 10;
                        dtp.KeyDown += (sender, args) =>
                        {
                            if (args.KeyCode == Keys.Delete || args.KeyCode == Keys.Back) dtp.CustomFormat = " ";
                            if (Mandatory) BackColor = Color.Red;
                        };
                        dtp.ShowUpDown = true;
                        break;
                }

                dtp.ValueChanged += SetMandatory;
                dtp.KeyDown += SetMandatory;
                SetSpecialControl(dtp);

                // Validation runs only when the picker shows text; cancelling the event keeps
                // focus in the picker.
                dtp.Validating += (sender, args) =>
                {
                    if (!string.IsNullOrEmpty(dtp.Text))
                    {
                        if (!FrmValidator.DateTimeValidation(this, Validation))
                            args.Cancel = true;
                    }
                };
            }
            else
            {
                TextBox textBox = new TextBox
                {
                    AutoSize = false,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    Height = 20
                };
                textBox.TextChanged += SetMandatory;
                SetSpecialControl(textBox);

                if (Validation.Type == Validationtype.Number)
                {
                    textBox.KeyPress += TextBoxKeyPress;

                    // Number checks run only on non-empty text; the max-length handler added below
                    // runs as well, and either one can cancel.
                    textBox.Validating += (sender, args) =>
                    {
                        if (!string.IsNullOrEmpty(textBox.Text))
                        {
                            if (!FrmValidator.NumberValidation(this, Validation))
                                args.Cancel = true;
                        }
                    };
                    if (FieldWidth == 0)
                        FieldWidth = 70;
                }

                textBox.Validating += (sender, args) =>
                {
                    if (!FrmValidator.MaxLengthValidation(this, Validation))
                        args.Cancel = true;
                };

                // Multi-line boxes get 18 pixels per row and the field grows by the extra height:
                // three rows make the box 54 high and add 36 to the field.
                if (field.RowCount > 1)
                {
                    textBox.Multiline = true;
                    SpecialControl.Height = 18 * field.RowCount;
                    Height += SpecialControl.Height - 18;
                }
            }

            // Any type that did not set a width falls back to 256; multi-line boxes always use 256
            // whatever FieldWidth holds.
            if (FieldWidth == 0)
                FieldWidth = 256;

            SpecialControl.Size = new Size(field.RowCount > 1 ? 256 : FieldWidth, SpecialControl.Height);

            AdjustSubControl(SpecialControl, true);

            UnitLabel = new Label
            {
                Padding = new Padding(0),
                Margin = new Padding(0)
            };

            Unit = field.Unit;
            AdjustSubControl(UnitLabel, false);

            ReadOnly = field.ReadOnly;

            // Unless the container is a UniContainerControl with Mini set, the field is widened to
            // at least 140 pixels.
            if (!(container is UniContainerControl) || !((UniContainerControl)container).Mini)
            {
                if (Size.Width < 140)
                {
                    if (!(container is UniContainerControl) ||
                         !((UniContainerControl)container).Mini)
                    {
                        Size = new Size(140, Size.Height);
                    }
                }
            }
        }

        #region Overrides of ControlBase

        public override object Value
        {
            get
            {
                // A blank picker reads as null; otherwise its value is formatted with the current
                // CustomFormat, giving dd.MM.yyyy or HH:mm strings.
                if (SpecialControl is DateTimePicker)
                {
                    DateTimePicker dtp = SpecialControl as DateTimePicker;
                    if (dtp.CustomFormat == " ")
                        return null;
                    else
                        return string.Format("{0:" + dtp.CustomFormat + "}", dtp.Value);
                }
                else
                    return SpecialControl.Text;
            }
            set
            {
                // Null, DBNull and empty strings clear the control, blanking a picker through its
                // space format.
                if (value == null || value is DBNull || string.IsNullOrEmpty(value?.ToString()))
                {
                    if (SpecialControl is DateTimePicker)
                    {
                        DateTimePicker dtp = SpecialControl as DateTimePicker;
                        dtp.CustomFormat = " ";
                    }
                    else
                    {
                        SpecialControl.Text = null;
                    }
                    return;
                }
                try
                {
                    if (Validation.Type == Validationtype.Date)
                    {
                        try
                        {
                            // An exact dd.MM.yyyy parse is tried first; if it throws, a general
                            // DateTime parse is tried, and unparseable input is written back
                            // unchanged.
                            SpecialControl.Text = DateTime.ParseExact((string)value, "dd.MM.yyyy", CultureInfo.CurrentCulture).ToString("dd.MM.yyyy");
                        }
                        catch
                        {
                            SpecialControl.Text = DateTime.TryParse((string)value, out DateTime parsedDate) ? parsedDate.ToString("dd.MM.yyyy") : value.ToString();
                        }
                    }
                    else if (Validation.Type == Validationtype.Time)
                    {
                        try
                        {
                            SpecialControl.Text = DateTime.ParseExact((string)value, "HH:mm", CultureInfo.CurrentCulture).ToString("HH:mm");
                        }
                        catch
                        {
                            SpecialControl.Text = DateTime.TryParse((string)value, out DateTime parsedDate) ? parsedDate.ToString("HH:mm") : value.ToString();
                        }
                    }
                    else if (Validation.Type == Validationtype.Number)
                    {
                        // The value is cut, not rounded, to Digits decimals: with Digits 2,
                        // 3.14159 gives p = 100, 314.159 truncates to 314, and the result is 3.14.
                        // Text that does not parse as a double leaves the box unchanged.
                        if (Validation.Digits >= 0)
                        {
                            if (double.TryParse(value.ToString(), out double d))
                            {
                                var p = (decimal)Math.Pow(10, Convert.ToInt16(Validation.Digits));
                                var d2 = Math.Truncate((decimal)d * p) / p;
                                SpecialControl.Text = d2.ToString(CultureInfo.CurrentCulture);
                            }
                        }
                        else
                        {
                            // With negative Digits the text is taken as given.
                            SpecialControl.Text = value.ToString();
                        }
                    }
                    else
                    {
                        SpecialControl.Text = value.ToString();
                    }
                }
                catch
                {
                    // Any failure in the conversions above falls back to the value's plain string
                    // form.
                    SpecialControl.Text = value.ToString();
                }
            }
        }

        public void ValidationError(Exception e)
        {
            MessageBox.Show(e.Message, "Eingabefehler", MessageBoxButtons.OK);
        }

        #endregion

        public string Unit
        {
            get { return unit; }
            set
            {
                // Assignments made before the label exists are ignored, so the constructor sets
                // Unit only after creating the label.
                if (UnitLabel != null)
                {
                    unit = value;
                    UnitLabel.Text = unit;
                    // An empty unit gets zero width so it takes no room; otherwise the label fits
                    // the text at 8.25 pt plus 2 pixels.
                    UnitLabel.Width = string.IsNullOrEmpty(unit) ? 0 : TextRenderer.MeasureText(unit, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 2;
                    UnitLabel.Height = 18;
                }
            }
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and minus are always let through; a comma only when Digits is
            // above zero.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                if (!(Validation.Digits > 0) || e.KeyChar != ',')
                {
                    if (e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                }
            }

            // only allow one decimal point
            if (Validation.Digits > 0 && e.KeyChar == ',')
            {
                if ((sender as TextBox)?.Text.IndexOf(',') > -1)
                {
                    e.Handled = true;
                }
            }
            // A second minus is rejected, but the first may be typed at any position.
            if (e.KeyChar == '-')
            {
                if ((sender as TextBox)?.Text.IndexOf('-') > -1)
                {
                    e.Handled = true;
                }
            }
        }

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
