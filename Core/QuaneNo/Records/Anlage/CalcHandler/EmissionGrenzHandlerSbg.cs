/*
 * Limits for the handler FactoryLand picks for Land 3 and 10. Loss and CO defer to the base when
 * Fav is true. Otherwise only solid fuel gets special values, no NOx limit is set, and oil gets a
 * soot value of 1.
 */
using LorleVel;

namespace QuaneNo.Records.Anlage.CalcHandler;

public class EmissionGrenzHandlerSbg : EmissionGrenzHandler
{
    public EmissionGrenzHandlerSbg(IKessel feuer)
        : base(feuer)
    {
    }

    protected override float? CalcVerlust()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcVerlust();
        if (Feuer.Brennstoffart == "F")
            return Feuer.Nennleistung_max < 100 ?
                Feuer.Beschickungsart == "A" ? 19 : 20
                : 19;
        return 10;
    }

    protected override float? CalcCoMg()
    {
        if (Feuer.Fav.IsTrue())
            return base.CalcCoMg();

        // K1 from 600004 selects the lower pair; a null Koeffizienten counts as below, so
        // automatic feed then gets 1800.
        if (Feuer.Brennstoffart == "F")
            return (Feuer.Koeffizienten?.K1 >= 600004) ?
                Feuer.Beschickungsart == "A" ? 1500 : 3500
                : Feuer.Beschickungsart == "A" ? 1800 : 4500;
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
