namespace QuaneNo.Records.Anlage.CalcHandler;

/// <summary>
/// Values calculated from a measurement: CO related to a reference oxygen, and the flue-gas loss
/// by Siegert's formula with the fuel's coefficients (K2 = A2, K3 = B).
/// </summary>
public class EmissionCalc
{
    private const float O2Luft = 21f;
    private readonly IMessung messung;

    public EmissionCalc(IMessung messung)
    {
        this.messung = messung;
    }

    /// <summary>
    /// The measurement's reference oxygen, else the one its boiler's limits are related to.
    /// </summary>
    public float? O2Bezug => messung.O2_bezug ?? messung.Kessel?.GrenzValue?.O2Bezug;

    /// <summary>
    /// CO as measured (ppm, diluted by the excess air).
    /// </summary>
    public float? CoVerduennt => messung.Em_co;

    /// <summary>
    /// CO (ppm) related to the reference oxygen: CO * (21 - O2ref) / (21 - O2).
    /// </summary>
    public float? CoBezug(int o2Bezug)
    {
        if (messung.Em_co == null || messung.Em_o2 == null || messung.Em_o2 >= O2Luft)
            return null;
        return messung.Em_co * (O2Luft - o2Bezug) / (O2Luft - messung.Em_o2);
    }

    /// <summary>
    /// CO in mg/m³ related to the reference oxygen of the measurement.
    /// </summary>
    public float? COBezMg => O2Bezug == null ? null : CoBezug((int)O2Bezug).CoToMg();

    /// <summary>
    /// Flue-gas loss in %: (flue-gas temperature - room temperature) * (A2 / (21 - O2) + B).
    /// </summary>
    public float? Verlust
    {
        get
        {
            var k = messung.Koeffizienten;
            if (k?.K2 == null || k.K3 == null || messung.Em_abgastemp == null || messung.Em_heizraumtemp == null ||
                messung.Em_o2 == null || messung.Em_o2 >= O2Luft)
                return null;
            return (messung.Em_abgastemp - messung.Em_heizraumtemp) * (k.K2 / (O2Luft - messung.Em_o2) + k.K3);
        }
    }
}

/// <summary>
/// Conversion of gas contents from ppm to mg/m³ (norm state): CO 28/22.4 = 1.25, NOx as NO2 46/22.4 = 2.05.
/// </summary>
public static class EmissionConvert
{
    public static float? CoToMg(this float? ppm) => ppm * 1.25f;

    public static float? NoxToMg(this float? ppm) => ppm * 2.05f;
}
