namespace INK.Engine
{
    using System;
    using System.IO;
    using QuaneNo.Base;
    using QuaneNo.Records.Rechnung.EntityEnhanced;
    using MeldaVex.DBConnection;

    /// <summary>Kleine statische Helfer (arbeiten nur auf übergebenen Werten; keine Datenbankzugriffe).</summary>
    public static class InkHelper
    {
        /// <summary>DB-Zahl (kann NULL sein) → 2-stelliger INK-Betrag (0 bei NULL).</summary>
        public static decimal ToCurrency(Double? betrag)
        {
            // Convert.ToDecimal of a null double gives 0, so NULL becomes 0.00; 12.345 becomes
            // 12.34 by banker's rounding.
            return Math.Round(Convert.ToDecimal(betrag), 2);
        }

        /// <summary>DB-Betrag → 2-stelliger INK-Betrag (0 bei NULL).</summary>
        public static decimal ToCurrency(decimal? betrag)
        {
            // Math.Round rounds half to even by default: 2.675 gives 2.68, 2.665 gives 2.66.
            return Math.Round(betrag ?? 0, 2);
        }

        /// <summary>
        /// Betrag → auf 2 Nachkommastellen gerundeter <see cref="decimal"/>, über den Text
        /// <c>"0.00"</c> neu eingelesen (0 bei NULL).
        /// </summary>
        public static decimal ToRoundedCurrency(decimal? betrag)
        {
            // decimal.Parse uses the current culture; with a comma as the decimal separator,
            // "12.30" is not read as 12.3.
            return decimal.Parse(ToCurrency(betrag).ToString("0.00"));
        }

        /// <summary>DB-Zahl → auf 2 Nachkommastellen gerundeter <see cref="decimal"/>, über den Text <c>"0.00"</c> neu eingelesen (0 bei NULL).</summary>
        public static decimal ToRoundedCurrency(Double? betrag)
        {
            return decimal.Parse(ToCurrency(betrag).ToString("0.00"));
        }

        /// <summary>Staatenkürzel BeldaDex → INK: Österreich 'A' → 'AT'; 'I' → 'IT'; andere unverändert.</summary>
        public static string ConvertCountryCode(string staat)
        {
            // Only "A" and "I" are mapped; null and all other values pass through unchanged.
            switch (staat)
            {
                case "A": return "AT";
                case "I": return "IT";
                default: return staat;
            }
        }

        /// <summary>Pfad des PDFs zur Rechnung: PDF-Verzeichnis plus Zahlungsreferenz mit Endung .pdf.</summary>
        public static string GetPdfFileName(IInkStamm inkStamm, RecordRechnung rechnung)
        {
            return Path.Combine(inkStamm.PdfPath, rechnung.Zahlungsreferenz + ".pdf");
        }
    }
}
