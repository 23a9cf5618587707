/*
 * Formats byte counts with 1024-based units and converts Unix millisecond timestamps to DateTime.
 */
using System;

namespace LorleVel
{
    public static class FileSizeFormatter
    {
        // Load all suffixes in an array
        static readonly string[] suffixes = { "Bytes", "KB", "MB", "GB", "TB", "PB" };

        public static string FormatSize(long bytes)
        {
            int counter = 0;
            decimal number = bytes;
            // Divides while the quotient rounds to at least 1; decimal rounding is to even, so 512
            // stays "512.0Bytes" while 1536 gives "1.5KB".
            while (Math.Round(number / 1024) >= 1)
            {
                number = number / 1024;
                counter++;
            }

            return string.Format("{0:n1}{1}", number, suffixes[counter]);
        }

        public static DateTime? LongToDateTime(long val)
        {
            long ticksOfUnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks; // unix timestamp is milliseconds past epoch
            // The result has DateTimeKind.Unspecified.
            return new DateTime(ticksOfUnixEpoch + val * TimeSpan.TicksPerMillisecond);
        }
    }
}
