/*
 * Defect record with a lazily created content sub-record and a Zuordnen flag that can undo a
 * change to Erledigtid. Right after loading, Erledigtid is kept as oldErledigtId. When Zuordnen
 * goes from true to false, Erledigtid is cleared if it still equals that loaded value and is
 * otherwise restored to it.
 */
using System;
using System.Data;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PMangel : EMangel, IEntityBase
{
    private EMangelinhalt? inhalt ;
  private bool? zuordnen = false;
  private int? oldErledigtId;

  public EMangelinhalt Inhalt { get
        {
            if (inhalt is not null) return inhalt;
            inhalt = new();
            RegisterSubRecord(nameof(Inhalt).ToUpper(), inhalt);
            return inhalt;
        }
        set 
        {
            inhalt = value;
        }
  }

  protected override void AfterLoadedProperties(IDataReader reader)
  {
    base.AfterLoadedProperties(reader);
    oldErledigtId = Erledigtid;
  }

  public bool Zuordnen 
  {
     get
    {
      return zuordnen.Value;
    }
     set
    {
      // Example: loaded with 5 and still 5, it becomes null; loaded with 5 but now 7, it goes back
      // to 5. Setting false when already false changes nothing.
      if (zuordnen.Value && !value)
      {
        if (oldErledigtId == Erledigtid)
          Erledigtid = null;
        else
          Erledigtid = oldErledigtId;
      }
      zuordnen = SetPropValue(nameof(Zuordnen), zuordnen.Value, value);
    }
  }

  /// <summary>
  /// Public path for registering a sub-record; it repeats the override's capture of the content
  /// record under "INHALT".
  /// </summary>
  public void ExternalRegisterSubRecord(string name, MeldaVex.DBConnection.IRecBase subRec)
  {
    base.RegisterSubRecord(name, subRec);
    if ((subRec is EMangelinhalt) && name.Equals(nameof(Inhalt).ToUpper())) inhalt = (EMangelinhalt)subRec;

  }


  protected override void RegisterSubRecord(string name, MeldaVex.DBConnection.IRecBase subRec)
  {
    base.RegisterSubRecord(name, subRec);
    if ((subRec is EMangelinhalt) && name.Equals(nameof(Inhalt).ToUpper())) inhalt = (EMangelinhalt)subRec;

  }
    public override string ToString()
    {
        // Reads the field, not Inhalt, so no content record is created here; without one the title
        // part is empty.
        return Nummer + " " + inhalt?.Titel;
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
