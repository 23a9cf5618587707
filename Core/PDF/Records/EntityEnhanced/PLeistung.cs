/*
 * Service record that attaches a fuel and a hardship sub-record on demand. Each getter creates an
 * empty one on first read and registers it under a fixed key, "BRENNSTOFF" or "ERSCHWERNIS". The
 * RegisterSubRecord override captures any sub-record registered under those keys, so the getters
 * return it afterwards.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PLeistung : EVwLeistung, IEntityBase
{
    private EBrennstoff? brst;
    private EErschwernis? erschw;

    public EBrennstoff Brst {
        get
        { if (brst is not null) return brst;
            brst = new();
          RegisterSubRecord("BRENNSTOFF", brst);
            return brst;
             
        }
        set
        {
            brst = value;
        }
    }
    public EErschwernis Erschw
    {
        get
        {
            if (erschw is not null) return erschw ;
            erschw = new();
            RegisterSubRecord("ERSCHWERNIS", erschw);
            return erschw;

        }
        set
        {
            erschw = value;
        }
    }


    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        // Both the type and the exact, case-sensitive key must match; anything else is left to the
        // base alone.
        if ((subRec is EBrennstoff) && name.Equals("BRENNSTOFF")) brst = (EBrennstoff)subRec;
        if ((subRec is EErschwernis) && name.Equals("ERSCHWERNIS")) erschw = (EErschwernis)subRec;


    }

    bool IEntityBase.IsSelected
    {
        get
        {
            return base.IsSelected;
        }
        set
        {
            base.IsSelected = value;
        }
    }

}
