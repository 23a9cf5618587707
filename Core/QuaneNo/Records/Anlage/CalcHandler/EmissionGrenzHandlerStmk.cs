/*
 * Limits for the handler FactoryLand picks for Land 7. Loss and CO defer to the base when Fav is
 * true. Otherwise values depend on fuel, feed type and rated power, and on whether the unit serves
 * hot water without heating.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

public class EmissionGrenzHandlerStmk : EmissionGrenzHandler
{
    public EmissionGrenzHandlerStmk(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcVerlust();
        if (Feuer.Brennstoffart == "F")
            return Feuer.Nennleistung_max < 50 ?
                Feuer.Beschickungsart == "A" ? 19 : 20
                : 19;
        // Gas used for hot water without heating gets 14; all other non-solid cases get 10.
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
            if (Feuer.Beschickungsart == "A")
                return Feuer.Nennleistung_max < 50 ? 1500 : 800;
            return Feuer.Nennleistung_max < 50 ? 3500 : 800;
        }
        // Unlike CalcVerlust, this test applies to every non-solid fuel, not only gas.
        if (Feuer.Warmwasser.IsTrue() && !Feuer.Heizung.IsTrue())
            return 200;
        return 100;
    }

    protected override float? CalcNoxMg()
    {
        if (Feuer.Brennstoffart == "Ö")
        {
            // Oil gets the lower value 350 only from 2000 rated power.
            return Feuer.Nennleistung_max >= 2000 ? 350 : 450;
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
