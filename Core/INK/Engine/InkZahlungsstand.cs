using System;

namespace INK.Engine;

/// <summary>
/// Zahlungsstand einer Rechnung.
/// </summary>
/// <param name="Rechnungsbetrag">Bruttobetrag der Rechnung</param>
/// <param name="Bezahlt">Bisher bezahlt</param>
/// <param name="OffeneSpesen">Offene Spesen</param>
/// <param name="LetzteZahlung">Datum der letzten bekannten Zahlung</param>
internal readonly record struct InkZahlungsstand(
    decimal? Rechnungsbetrag,
    decimal Bezahlt,
    decimal OffeneSpesen,
    DateTime? LetzteZahlung)
{
    /// <summary>Offener Betrag</summary>
    public decimal OffenerBetrag => (Rechnungsbetrag ?? 0) - Bezahlt + OffeneSpesen;

    /// <summary>True, wenn die Rechnung vollständig bezahlt ist</summary>
    public bool VollstaendigBezahlt => Rechnungsbetrag is > 0 && Bezahlt >= Rechnungsbetrag;
}
