/*
 * User record that adds login parameters, device information and flags derived from the Typ code.
 * Codes 4 and 5 are active clients, 6 and 7 are their suspended forms, and 5 and 7 are mobile. It
 * also builds order numbers from the year, Nr and a running counter.
 */
using LorleVel;
using QuaneNo.Base;
using BraneRa;
using System.Data;
using System.Text;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class RecordAnwender : EAnwender
{
  public RecordAnwender()
  {
    Login = new DbParams();
    NeedNewDatabase = false;
  }

  public bool ChangesAvailable { get; set; }

  public DbParams Login { get; }

  public DeviceInformation? DeviceInformation { get; set; }

  public bool NeedNewDatabase { get; set; }

  public int Gid => gid;

  /// <summary>
  /// Typ must be numeric whenever it is non-empty, since short.Parse throws otherwise, and IsClient
  /// depends on this value.
  /// </summary>
  public short AnwenderTyp => !string.IsNullOrEmpty(Typ) ? short.Parse(Typ) : (short)0;

  public bool Sync => Typ == "2" || Typ == "4" || Typ == "5";

  public bool IsAndroidClient => Typ == "5" || Typ == "7";

  public bool IsWindowsClient => Typ == "4" || Typ == "6";

  public bool IsMobile => Typ == "5" || Typ == "7";

  public bool IsClient => AnwenderTyp >= 4;

  public bool IsActivClient => Typ == "4" || Typ == "5";

  public bool IsSuspended => Typ == "6" || Typ == "7";

  public bool MitRechnungen => (Typ == "4" || Typ == "6") && 
    (!string.IsNullOrEmpty(Options) && Options!.StartsWith("R"));

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "GID":
        gid = reader.GetInt32(index);
        return true;
      case "TYP":
        return base.LoadProperty(reader, propName, index);
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }

  /// <summary>
  /// Each call advances the stored counter, so every order number uses up one value; the first call
  /// gives 1.
  /// </summary>
  private int GetLfdAuftragNr()
  {
    if (Auftraglfdnr == null)
    {
      Auftraglfdnr = 1;
      return 1;
    }
    else
    {
      Auftraglfdnr += 1;
      return Auftraglfdnr!.Value;
    }
  }

  public string GetAuftragNr(short? jr)
  {
    // jr 2012 with Nr 7 and the counter at 3 gives 12/7-4; a null jr uses the current year.
    return new StringBuilder(((jr ?? DateTime.Today.Year) - 2000).ToString()).Append("/").Append(Nr)
    .Append("-").Append(GetLfdAuftragNr()).ToString();
  }

  public void Suspend()
  {
    if (Typ == "4") Typ = "6";
    if (Typ == "5") Typ = "7";
  }

  private int gid;
}
