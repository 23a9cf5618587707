/*
 * Emission limits for one handler that FactoryLand can choose. When Fav is true, loss and CO fall
 * back to the base calculation. Otherwise fixed values are picked by fuel type, feed type, hot
 * water and rated power. No NOx limit is set, and only oil gets a soot value of 1.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

public class EmissionGrenzHandlerBgld : EmissionGrenzHandler
{
    public EmissionGrenzHandlerBgld(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcVerlust();
        if (Feuer.Brennstoffart == "Ö")
            return 10;
        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? 19 : 20;
        // Gas with Warmwasser exactly "J" and at least 26 rated power gets 14; other gas falls
        // through to 10 below, and any other fuel gets null.
        if (Feuer.Brennstoffart == "G" && Feuer.Warmwasser == "J" && Feuer.Nennleistung_max >= 26)
            return 14;
        if (Feuer.Brennstoffart == "G")
            return 10;
        return null;
    }

    protected override float? CalcCoMg()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcCoMg();
        if (Feuer.Brennstoffart == "F")
            return Feuer.Beschickungsart == "A" ? (Feuer.Fossil ? 1500 : 1800) : (Feuer.Fossil ? 3500 : 4500);
        if (Feuer.Brennstoffart == "G" && Feuer.Warmwasser == "J" && Feuer.Nennleistung_max >= 26)
            return 200;
        return 100;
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
