using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>A flue with the fireplace joined to it in the same row (sub table FEUERSTAETTE).</summary>
public class RecordAbgasanlage : ERauchfang
{
    public EFeuerstaette SFeuer { get; private set; }

    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        if (subRec is EFeuerstaette feuer)
            SFeuer = feuer;
    }
}
