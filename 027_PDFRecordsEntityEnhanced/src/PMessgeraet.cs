using LorleVel.CommonData;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records.Anlage.Interfaces;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

/// <summary>
/// Measuring device record that only adds the explicit selection flag.
/// </summary>
public class PMessgeraet : RecordMessgeraet, IEntityBase
{
    public PMessgeraet() {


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
