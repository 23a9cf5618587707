
/*
 * Presents one IMessung as a single set of measured values. With teillast false, the Em_ members
 * read and write the full-load fields; with teillast true, they map to the Tl_ fields. Nothing is
 * stored here, so every read and write goes to the wrapped measurement.
 */
namespace QuaneNo.Records.Anlage.CalcHandler;

public class Messwerte : IMessung
{
    /// <summary>
    /// Fixed at construction, so one wrapper serves a single load case and the other case needs a
    /// second instance.
    /// </summary>
    private readonly bool teillast;
    private readonly IMessung messung;

    public Messwerte(IMessung messung, bool teillast = false)
    {
        this.messung = messung;
        this.teillast = teillast;
    }

    public IKessel Kessel => messung.Kessel;

    public BrennstoffKoeffizienten Koeffizienten => messung.Koeffizienten;

    public float? Em_abgastemp
    {
        get => teillast ? messung.Tl_abgastemp : messung.Em_abgastemp;
    }

    public float? Em_heizraumtemp
    {
        get => teillast ? messung.Tl_heizraumtemp : messung.Em_heizraumtemp;
    }

    public float? Em_co2
    {
        get => teillast ? messung.Tl_co2 : messung.Em_co2;
    }

    public float? Em_o2
    {
        get => teillast ? messung.Tl_o2 : messung.Em_o2;
    }

    public float? Em_co
    {
        get => teillast ? messung.Tl_co : messung.Em_co;
        // Writes reach the wrapped measurement, e.g. with teillast true, setting Em_co to 5 sets
        // messung.Tl_co to 5.
        set
        {
            if (teillast)
                messung.Tl_co = value;
            else
                messung.Em_co = value;
        }
    }

    public float? Em_nox
    {
        get => teillast ? messung.Tl_nox : messung.Em_nox;
        set
        {
            if (teillast)
                messung.Tl_nox = value;
            else
                messung.Em_nox = value;
        }
    }

    /// <summary>
    /// The Tl_ members pass the part-load fields through whatever teillast says.
    /// </summary>
    public float? Tl_abgastemp => messung.Tl_abgastemp;

    public float? Tl_heizraumtemp => messung.Tl_heizraumtemp;

    public float? Tl_co2 => messung.Tl_co2;

    public float? Tl_o2 => messung.Tl_o2;

    public float? Tl_co
    {
        get => messung.Tl_co;
        set => messung.Tl_co = value;
    }

    public float? Tl_nox
    {
        get => messung.Tl_nox;
        set => messung.Tl_nox = value;
    }

    public float? O2_bezug => messung.O2_bezug;

    public string B05 => messung.B05;
}
