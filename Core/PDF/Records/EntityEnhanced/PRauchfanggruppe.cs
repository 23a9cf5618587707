/*
 * Chimney group record with two extra values, a building name and an IsNew flag. LoadProperty
 * takes the GEBAEUDE column itself and passes all other columns to the base. Refresh clears IsNew
 * before the base refresh.
 */
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PRauchfanggruppe  : ERauchfanggruppe, IEntityBase
{

    private string? gebaeude;

    private bool? isNew = false;

    public string Gebaeude
    {
        get
        {
            return gebaeude!;
        }
        set
        {
            gebaeude = SetPropValue(nameof(Gebaeude), gebaeude!, value);
        }
    }

        public bool IsNew
        {
        get => isNew!.Value;
        set
            {
            isNew = SetPropValue("isNew", isNew!.Value, value);
            }
        }

    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        if (CheckPrefix(propName) == "GEBAEUDE")
        {
            // Written straight to the field, bypassing SetPropValue. Returning true reports the
            // column as handled, so the base does not see it.
            gebaeude = reader.ReadStringValue(index);
            return true;
        }
        return base.LoadProperty(reader, propName, index);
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
