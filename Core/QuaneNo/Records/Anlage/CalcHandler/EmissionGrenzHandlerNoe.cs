/*
 * Computes Lower Austria emission limits for one boiler by overriding the base handler's hooks.
 * Unless Fav is set, heat loss and CO depend on build year, fuel and feed type; NOx gets no limit
 * and soot is limited only for oil.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

/// <summary>
/// Lower Austria limits, split by build year 2014. A null build year counts as older.
/// </summary>
public class EmissionGrenzHandlerNoe : EmissionGrenzHandler
{
    public EmissionGrenzHandlerNoe(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        // With Fav set, the base handler's limit replaces every branch below.
        if (Feuer.Fav.IsTrue())
            return base.CalcVerlust();
        if (Feuer.W_baujahr >= 2014)
        {
            if (Feuer.Brennstoffart == "F")
                return Feuer.Beschickungsart == "A" ? 19 : 20;
            return 10;
        }

        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? 19 : 20;
        return 14;

    }

    protected override float? CalcCoMg()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcCoMg();
        if (Feuer.W_baujahr >= 2014)
        {
            if (Feuer.Brennstoffart == "F")
                return Feuer.Beschickungsart == "A" ? 1500 : 3500;
            return 100;
        }

        // Older fuel-F boilers without feed type A split on K1: null Koeffizienten makes the
        // comparison false, giving 6000.
        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? 2500 : Feuer.Koeffizienten?.K1 >= 600004 ? 5000 : 6000;
        return 200;
    }

    protected override float? CalcNoxMg()
    {
        return null;
    }

    protected override int? CalcRuss()
    {
        if (Feuer.Brennstoffart == "Ö")
            return 1;
        return null;
    }
}
