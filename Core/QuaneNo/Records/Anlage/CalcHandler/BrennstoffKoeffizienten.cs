namespace QuaneNo.Records.Anlage.CalcHandler;

/// <summary>
/// Coefficients of the connection function for one fuel, as kept in the Koeffizienten column of
/// BRENNSTOFF. K1 also tells the fuel generation apart (the regional limits compare it with e.g.
/// 600004/600005 for solid fuels and 700003 for oil).
/// </summary>
public class BrennstoffKoeffizienten
{
    public BrennstoffKoeffizienten()
    {
    }

    /// <summary>Reads the values separated by ';' (or ' '), e.g. "600005;0.68;0.007".</summary>
    public BrennstoffKoeffizienten(string koeffizienten)
    {
        var parts = (koeffizienten ?? "").Split([';', ' '], StringSplitOptions.RemoveEmptyEntries);
        var values = parts.Select(p => float.TryParse(p.Replace(',', '.'), System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : (float?)null).ToArray();
        K1 = values.ElementAtOrDefault(0);
        K2 = values.ElementAtOrDefault(1);
        K3 = values.ElementAtOrDefault(2);
    }

    public float? K1 { get; set; }
    public float? K2 { get; set; }
    public float? K3 { get; set; }
}
