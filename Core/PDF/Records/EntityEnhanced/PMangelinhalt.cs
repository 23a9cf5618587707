/*
 * Defect content record with two mutually exclusive flags: setting Zuordnen or NichtZuordnen to
 * true sets the other to false through its setter.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced;

public class PMangelinhalt : EMangelinhalt, IEntityBase
{

  public PMangelinhalt()
  {
  }

  private bool? nichtzuordnen = false;
  private bool? zuordnen = false;

  /// <summary>
  /// Gets or sets the Zuordnen values.
  /// </summary>
  public bool Zuordnen
  {
    get
    {
      return zuordnen.Value;
    }
    set
    {
      zuordnen = SetPropValue(nameof(Zuordnen), zuordnen.Value, value);
      // Reads the property after storing, so only a true value clears NichtZuordnen; that setter
      // then sees false and stops, which ends the mutual calls.
      if (Zuordnen)
        NichtZuordnen = false;
    }
  }


  /// <summary>
  /// Gets or sets the NichtZuordnen values.
  /// </summary>
  public bool NichtZuordnen
  {
    get
    {
      return nichtzuordnen.Value;
    }
    set
    {
      nichtzuordnen = SetPropValue(nameof(NichtZuordnen), nichtzuordnen.Value, value);
      if (NichtZuordnen)
        Zuordnen = false;
    }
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
