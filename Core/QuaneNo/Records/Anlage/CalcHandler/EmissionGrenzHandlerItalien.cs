/*
 * Limits for the handler FactoryLand picks for Land 0. There is no flue gas loss value. CO depends
 * on rated power, and for solid fuel also on W_baujahr. NOx applies only to gas and oil, and oil
 * gets a soot value of 1. Fav is never consulted.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

public class EmissionGrenzHandlerItalien : EmissionGrenzHandler
{
    public EmissionGrenzHandlerItalien(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        return null;
    }

    protected override float? CalcCoMg()
    {
        if (Feuer.Brennstoffart == "F")
        {
            // From 2018 a 500 threshold adds a 250 tier, e.g. rated power 600 gives 250 from 2018
            // but 350 before.
            if (Feuer.W_baujahr >= 2018)
            {
                if (Feuer.Nennleistung_max >= 500)
                    return 250;
                if (Feuer.Nennleistung_max >= 151)
                    return 350;
                return 1000;
            }

            if (Feuer.Nennleistung_max >= 151)
                return 350;
            return 1000;
        }

        return 350;
    }

    protected override float? CalcNoxMg()
    {
        // Gas always passes this test and gets 100, while oil passes only from 1000; oil from 36
        // to below 1000 gets 250, and smaller oil units or other fuels get null.
        if ((Feuer.Brennstoffart == "G" || Feuer.Brennstoffart == "Ö") &&
            ((Feuer.Nennleistung_max >= 1000) || (Feuer.Brennstoffart == "G")))
            return 100;
        if ((Feuer.Brennstoffart == "G" || Feuer.Brennstoffart == "Ö") && Feuer.Nennleistung_max >= 36)
            return 250;
        return null;
    }

    protected override int? CalcRuss()
    {
        if (Feuer.Brennstoffart == "Ö")
            return 1;
        return null;
    }
}
