/*
 * Floor record with a building name loaded from the GEBAEUDE column and an IsNew flag. It has no
 * Refresh override, so IsNew changes only when it is set.
 */
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PStockwerk : EStockwerk, IEntityBase
{
    
    private string? gebaeude;
    private bool? isNew = false;
    
    public string Gebaeude
    {
    get { return gebaeude!; }
    set { gebaeude = SetPropValue(nameof(Gebaeude), gebaeude!, value); }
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
            // Bypasses SetPropValue and returns true, so the base loader skips this column.
            gebaeude = reader.ReadStringValue(index);
            return true;
        }
        return base.LoadProperty(reader, propName, index);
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
