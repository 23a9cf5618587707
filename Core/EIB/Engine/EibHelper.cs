/*
 * Stateless helpers for building e-invoices: currency rounding, country code mapping, tax category
 * choice, batch group names, PDF file paths and order-number checks.
 */
using System;
using LorleVel;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using System.IO;
using EIB.Engine.Interfaces;

namespace EIB.Engine;

public static class EibHelper
{
    public static decimal ToCurrency(double? betrag)
    {
        // A null amount becomes 0; decimal rounding goes to even at the midpoint, so 2.345 gives
        // 2.34 and 2.355 gives 2.36.
        return Math.Round(Convert.ToDecimal(betrag), 2);
    }

    public static decimal ToCurrency(decimal? betrag)
    {
        return Math.Round(betrag.GetValueOrDefault(), 2);
    }

    public static decimal ToRoundedCurrency(decimal? betrag)
    {
        // Formatting with 0.00 and parsing back fixes the scale at two places, so 5 becomes 5.00
        // and 1.5 becomes 1.50.
        return decimal.Parse(ToCurrency(betrag).ToString("0.00"));
    }

    public static decimal ToRoundedCurrency(double? betrag)
    {
        return decimal.Parse(ToCurrency(betrag).ToString("0.00"));
    }

    public static string ConvertCountryCode(string staat)
    {
        return staat switch
        {
            "A" => "AT",
            "I" => "IT",
            _ => staat,
        };
    }

    public static string GetTaxCategoryCode(string taxcode, float? ustProz)
    {
        if (!string.IsNullOrWhiteSpace(taxcode))
        {
            return taxcode;
        }
        // An explicit tax code wins; otherwise a rate of 0 gives O, 10 gives AA and 20 gives S,
        // and a null rate fails both comparisons and also yields S.
        if (ustProz <= 0.1)
        {
            return "O";
        }
        if (ustProz < 20)
        {
            return "AA";
        }
        return "S";
    }

    public static string GetNumericUid(string uidNr)
    {
        return uidNr.GetNumPart();
    }

    public static string GetGroupName()
    {
        // The year letter counts from 2022, so 2024 gives C; on 5 February 2024 at 09:05:07 the
        // name is C036090507.
        var letter = (char)('A' + ((DateTime.Today.Year) - 2022));
        return letter + string.Format("{0:000}", DateTime.Now.DayOfYear) + DateTime.Now.ToString("hhmmss");
    }

    public static string GetPdfFileName(IEibStamm eibStamm, RecordRechnung rechnung)
    {
        return Path.Combine(eibStamm.PdfPath, "Rechnung_" + rechnung.Kunde + "_" + rechnung.Rechnr + ".PDF");
    }

    public static bool IsOrderNumber(string auftragsreferenz)
    {
        if (string.IsNullOrEmpty(auftragsreferenz))
        {
            return false;
        }
        return auftragsreferenz.GetNumPart().Length == 10;
    }
}
