/*
 * Limits for the handler FactoryLand picks for Land 2. Loss and CO defer to the base when Fav is
 * true. Otherwise values depend on fuel, rated power and feed type, and for solid fuel and large
 * oil units also on Koeffizienten.K1.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

public class EmissionGrenzHandlerOoe : EmissionGrenzHandler
{
    public EmissionGrenzHandlerOoe(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcVerlust();
        // Feed type matters only below 50 rated power; from 50, solid fuel gets 19 regardless.
        if (Feuer.Brennstoffart == "F")
            return Feuer.Nennleistung_max < 50 ?
                Feuer.Beschickungsart == "A" ? 19 : 20
                : 19;
        // Gas used for hot water without heating gets 14; every other non-solid case gets 10.
        if (Feuer.Warmwasser.IsTrue() && !Feuer.Heizung.IsTrue() && Feuer.Brennstoffart == "G")
            return 14;
        return 10;
    }

    protected override float? CalcCoMg()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcCoMg();

        if (Feuer.Brennstoffart == "F")
        {
            // Above 100 the feed type is ignored, e.g. 300 gives 1200, while 500 and more give
            // 375.
            if (Feuer.Nennleistung_max > 100)
                return Feuer.Nennleistung_max < 500 ? 1200 : 375;
            if (Feuer.Beschickungsart == "A")
                return (Feuer.Koeffizienten?.K1 >= 600005) ? 1500 : 1800;
            return (Feuer.Koeffizienten?.K1 >= 600005) ? 3500 : 4500;
        }

        if (Feuer.Brennstoffart == "G")
            return Feuer.Nennleistung_max > 1000 ? 80 : 100;
        return 100;
    }

    protected override float? CalcNoxMg()
    {
        if (Feuer.Brennstoffart == "Ö")
        {
            if (Feuer.Nennleistung_max < 50)
                return 0;

            if (Feuer.Nennleistung_max < 1000)
                return 150;

            // Oil below 50 gets 0 and below 1000 gets 150; larger units get 450 only when K1
            // reaches 700003, and a null Koeffizienten gives 0.
            return (Feuer.Koeffizienten?.K1 >= 700003) ? 450 : 0;
        }
        if (Feuer.Brennstoffart == "G")
            return 200;
        return 500;
    }

    protected override int? CalcRuss()
    {
        if (Feuer.Brennstoffart == "Ö")
            return 1;
        return null;
    }
}
