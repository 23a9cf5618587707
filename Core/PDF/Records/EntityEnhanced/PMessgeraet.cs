/*
 * Measuring device record whose only addition is exposing the base IsSelected flag through
 * IEntityBase.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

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
