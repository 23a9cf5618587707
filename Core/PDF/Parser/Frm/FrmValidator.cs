/*
 * Checks a text control's value against its TextValidation settings for numbers, length and dates
 * or times, and rewrites the value into a normal form when it passes. Each check returns true on
 * success; on any exception, including its own range or format errors, it hands the exception to
 * the control's ValidationError and returns false. Range checks run only when the string forms of
 * MinValue and MaxValue differ, so leaving both null turns them off.
 */
using System.Globalization;
using System;
using PDF.Parser.Interfaces;

namespace PDF.Parser.Frm
{
    public static class FrmValidator
    {
        public static bool NumberValidation(IParserTextControl dtp, TextValidation validation)
        {
            string val;
            bool minMaxCheck;
            try
            {
                // Null or empty values pass unchecked; a Value that is not a string makes the cast
                // throw, which lands in the catch.
                if (string.IsNullOrEmpty((string)dtp.Value))
                {
                    return true;
                }
                minMaxCheck = !string.Equals(validation.MinValue?.ToString(), validation.MaxValue?.ToString());
                if (validation.Digits > 0)
                {
                    // Commas become dots and parsing is culture-invariant, so "3,5" and "3.5" both
                    // read as 3.5.
                    var number = double.Parse(((string)dtp.Value).Replace(',', '.'), CultureInfo.InvariantCulture);
                    // Builds a format with Digits zeros after the point, e.g. Digits 2 gives
                    // "0.00".
                    var format = "0.";
                    for (int i = 0; i < validation.Digits; i++)
                    {
                        format = format + "0";
                    }

                    // This ToString uses the current culture, and the later replace turns any dot
                    // into a comma, so 3.14159 with two digits ends as "3,14".
                    val = number.ToString(format);
                    // MinValue and MaxValue must be boxed decimals for these casts, as other types
                    // throw into ValidationError; both bounds are inclusive.
                    if (minMaxCheck && (number < Convert.ToDouble((decimal)validation.MinValue) || number > Convert.ToDouble((decimal)validation.MaxValue)))
                    {
                        throw new Exception("Wert liegt nicht in vorgesehenem Bereich(" + Convert.ToDouble((decimal)validation.MinValue).ToString(format) + " - " + Convert.ToDouble((decimal)validation.MaxValue).ToString(format) + ")!");
                    }
                    else
                    {
                        var conVal = val.Replace('.', ',');
                        if ((((string)dtp.Value != conVal)))
                        {
                            dtp.Value = conVal;
                        }
                    }
                }
                else
                {
                    double dVal = Math.Round(System.Convert.ToDouble(dtp.Value));
                    val = dVal.ToString(CultureInfo.InvariantCulture);
                    // Bounds are cut to whole numbers by decimal.ToInt32 and compared inclusively.
                    if (minMaxCheck && (dVal < decimal.ToInt32((decimal)validation.MinValue) || dVal > decimal.ToInt32((decimal)validation.MaxValue)))
                    {
                        throw new Exception("Wert liegt nicht in vorgesehenem Bereich (" + decimal.ToInt32((decimal)validation.MinValue).ToString() + " - " + decimal.ToInt32((decimal)validation.MaxValue).ToString() + ")!");
                    }
                    else
                    {
                        if ((string)dtp.Value != val)
                        {
                            dtp.Value = val;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                dtp.ValidationError(ex);
                return false;
            }
        }
        public static bool MaxLengthValidation(IParserTextControl dtp, TextValidation validation)
        {
            try
            {
                // A null MaxLength means no limit and a length equal to the limit passes, e.g.
                // limit 5 accepts "abcde" and rejects "abcdef" with 6/5 in the message; a null
                // Value with a limit set throws and returns false.
                if (validation.MaxLength != null && validation.MaxLength < ((string)dtp.Value).Length)
                {
                    throw new Exception("Text ist zu lange (Zeichenlänge: " + ((string)dtp.Value).Length + "/" + validation.MaxLength + ")!");
                }
                return true;
            }
            catch (Exception ex)
            {
                dtp.ValidationError(ex);
                return false;
            }
        }
        public static bool DateTimeValidation(IParserTextControl dtp, TextValidation validation)
        {
            string val;
            bool minMaxCheck;

            // Blank values return before the try, so they never reach ValidationError.
            if (string.IsNullOrWhiteSpace(dtp.Value?.ToString()))
            {
                return true;
            }
            try
            {
                minMaxCheck = !string.Equals(validation.MinValue?.ToString(), validation.MaxValue?.ToString());
                switch (validation.Type)
                {
                    case Validationtype.TIME:
                        DateTime dt;
                        try
                        {
                            // A single-digit hour such as "9:30" is written back as "09:30" before
                            // parsing, even if parsing then fails.
                            if (((string)dtp.Value).IndexOf(":", StringComparison.Ordinal) == 1)
                            {
                                dtp.Value = "0" + (string)dtp.Value;
                            }
                            try
                            {
                                // The exact "HH:mm" form is tried first, then a general
                                // culture-aware parse; only when both fail is the format error
                                // raised.
                                dt = DateTime.ParseExact((string)dtp.Value, "HH:mm", CultureInfo.CurrentCulture);
                                val = dt.ToString("HH:mm", CultureInfo.CurrentCulture);
                            }
                            catch
                            {
                                dt = DateTime.Parse((string)dtp.Value, CultureInfo.CurrentCulture);
                                val = dt.ToString("HH:mm", CultureInfo.CurrentCulture);
                            }
                        }
                        catch (Exception)
                        {
                            throw new Exception("Wert muss dem Zeitformat \"HH:mm\" entsprechen!");
                        }
                        // Only the time of day is compared and both bounds are exclusive: with
                        // 08:00 to 17:00, 08:00 is rejected and 08:01 accepted.
                        if (!minMaxCheck || ((TimeSpan.Compare(dt.TimeOfDay, Convert.ToDateTime(validation.MinValue).TimeOfDay) > 0) && (TimeSpan.Compare(Convert.ToDateTime(validation.MaxValue).TimeOfDay, dt.TimeOfDay) > 0)))
                        {
                            if ((((string)dtp.Value != val)))
                            {
                                dtp.Value = val;
                            }
                        }
                        else
                        {
                            throw new Exception("Wert liegt nicht in vorgesehenem Bereich (" + Convert.ToDateTime(validation.MinValue).ToString("HH:mm", CultureInfo.CurrentCulture) + " - " + Convert.ToDateTime(validation.MaxValue).ToString("HH:mm", CultureInfo.CurrentCulture) + ")!");
                        }
                        break;
                    case Validationtype.DATE:
                        DateTime dtt;
                        try
                        {
                            try
                            {
                                // Same two-step parse as for times, with the exact form
                                // "dd.MM.yyyy" first.
                                dtt = DateTime.ParseExact((string)dtp.Value, "dd.MM.yyyy", CultureInfo.CurrentCulture);
                                val = dtt.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture);
                            }
                            catch
                            {
                                dtt = DateTime.Parse((string)dtp.Value, CultureInfo.CurrentCulture);
                                val = dtt.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture);
                            }
                        }
                        catch (Exception)
                        {
                            throw new Exception("Wert muss dem Zeitformat \"dd.MM.yyyy\" entsprechen!");
                        }
                        // Full DateTime values are compared, time part included, and both bounds
                        // are exclusive, so a date equal to MinValue fails.
                        if (!minMaxCheck || ((DateTime.Compare(dtt, Convert.ToDateTime(validation.MinValue)) > 0) && (DateTime.Compare(Convert.ToDateTime(validation.MaxValue), dtt) > 0)))
                        {
                            if ((((string)dtp.Value != val)))
                            {
                                dtp.Value = val;
                            }
                        }
                        else
                        {
                            throw new Exception("Wert liegt nicht in vorgesehenem Bereich (" + Convert.ToDateTime(validation.MinValue).ToShortDateString() + " - " + Convert.ToDateTime(validation.MaxValue).ToShortDateString() + ")!");
                        }
                        break;
                }
                // Types other than TIME and DATE have no case and pass unchanged.
                return true;
            }
            catch (Exception ex)
            {
                dtp.ValidationError(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Digits is the number of decimals, MaxLength the longest allowed text, MinValue and MaxValue
    /// the range bounds, and Type picks the date or time check.
    /// </summary>
    public class TextValidation
    {
        public int? Digits;
        public int? MaxLength;
        /// <summary>
        /// NumberValidation casts these bounds to decimal, while DateTimeValidation converts them
        /// with Convert.ToDateTime.
        /// </summary>
        public object MaxValue;
        public object MinValue;
        public Validationtype Type;
    }
}
