/*
 * Chimney record with an IsNew flag, false by default, which Refresh clears before handing over to
 * the base refresh.
 */
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PRauchfang: ERauchfang, IEntityBase
{
    public PRauchfang()
    {
    }


    private bool? isNew = false;

    public bool IsNew
    {
        get => isNew!.Value;
        set
        {
            // The stored value is whatever SetPropValue returns for the change under the name
            // "isNew".
            isNew = SetPropValue("isNew", isNew!.Value, value);
        }
    }

  public override bool Refresh(MeldaVex.DBConnection.IDataTransaction trans)
  {
    IsNew = false;
    return base.Refresh(trans);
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
