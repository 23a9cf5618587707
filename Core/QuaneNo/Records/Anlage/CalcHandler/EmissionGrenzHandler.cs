namespace QuaneNo.Records.Anlage.CalcHandler;

/// <summary>
/// Limit values of a boiler for the measurement: heat loss (%), CO and NOx (mg), soot number and
/// the reference oxygen. This base holds the rules the regional handlers share and fall back to
/// (Fav boilers, unknown region); each region overrides the Calc methods.
/// </summary>
public class EmissionGrenzHandler
{
    public EmissionGrenzHandler(IKessel feuer)
    {
        Feuer = feuer;
    }

    protected IKessel Feuer { get; }

    public float? Verlust => CalcVerlust();
    public float? CoMg => CalcCoMg();
    public float? NoxMg => CalcNoxMg();
    public int? Russ => CalcRuss();

    /// <summary>Solid fuels are related to 13 % O2, oil and gas to 3 %.</summary>
    public float? O2Bezug => CalcO2Bezug();

    protected virtual float? CalcVerlust()
    {
        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? 19 : 20;
        return 10;
    }

    protected virtual float? CalcCoMg()
    {
        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? 1500 : 3500;
        return 100;
    }

    protected virtual float? CalcNoxMg()
    {
        return null;
    }

    protected virtual int? CalcRuss()
    {
        if (Feuer.Brennstoffart == "Ö")
            return 1;
        return null;
    }

    protected virtual float? CalcO2Bezug()
    {
        return Feuer.Brennstoffart == "F" ? 13 : 3;
    }
}
