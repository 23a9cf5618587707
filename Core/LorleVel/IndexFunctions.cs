/*
 * Maps a date to its position in a plus-separated day list and reads the flag character for a
 * 1-based month.
 */
using System;
using System.Linq;

namespace LorleVel
{
    public static class IndexFunctions
    {
        public static int MonatFuerDatum(DateTime datum, string kehrtag)
        {
            // 15 March becomes "1503"; in "0101+1503" that is the second entry, so 2 is returned,
            // and 0 when absent.
            string sTag = datum.ToString("ddMM");
            if (string.IsNullOrEmpty(kehrtag))
                return 0;
            else
                return kehrtag.Split('+').ToList().IndexOf(sTag) + 1;
        }

        public static char? KzFuerMonat(string kehrung, int monat)
        {
            if (string.IsNullOrEmpty(kehrung))
                return null;
            if (kehrung.Length < monat || monat < 1)
                return null;
            else
                return kehrung[monat - 1];
        }
    }
}
