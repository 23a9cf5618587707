/*
 * Splits a house-number string where CommonExtensions.GetFirstNotNumber points: the text before
 * becomes the short Hnr, the rest becomes HnrTxt, or null when nothing follows.
 */
using System;
using LorleVel;

namespace QuaneNo.Base.Common;

public class Hausnummer
{
#nullable enable
    private short? hnr;
    private string? hnrtxt;

    public short? Hnr => hnr;
    public string? HnrTxt => hnrtxt;
#nullable restore
    public Hausnummer(string? hausnummer)
    {
        // Null or empty input leaves both values null.
        if (!String.IsNullOrEmpty(hausnummer))
        {
            int intpos = CommonExtensions.GetFirstNotNumber(hausnummer);
            hnr = Convert.ToInt16(hausnummer.Substring(0, intpos).TryToInt());
            hnrtxt = hausnummer.Substring(intpos, hausnummer.Length - intpos);
            if (String.IsNullOrEmpty(hnrtxt))
                hnrtxt = null;
        }
    }
}
