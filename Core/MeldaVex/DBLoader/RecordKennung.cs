/*
 * Code record with a short code, a name and an additional text. The code is its key and string
 * form, and the name is its display name. LoadProperty maps several column names onto each of
 * these properties.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;
using BraneRa;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

// ReSharper disable once InconsistentNaming
public class RecordKennung : RecordId, IRecKennung
{
  public string Name { get; set; }
  public string Kennung { get; set; }
  public string Zusatz { get; set; }

  public override object GetKey()
  {
    return Kennung;
  }

  public override object GetName()
  {
    return Name;
  }

  public int RecId()
  {
    // A record without an Id reports -1 here, unlike RecordEingabe, which reports 0.
    return Id ?? -1;
  }

  public string Kurz()
  {
    return Kennung;
  }

  public string Lang()
  {
    return Name;
  }

  public override string ToString()
  {
    return Kennung;
  }

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "KENNUNG":
      case "BEZEICHNUNG":
      case "KURZBEZEICHNUNG":
        // Database nulls become empty strings, and values are trimmed of surrounding blanks.
        Kennung = reader.IsDBNull(index) ? "" : reader.GetString(index).Trim();
        return true;
      case "TEXT":
      case "NAME":
      case "ROUTENNAME":
        Name = reader.IsDBNull(index) ? "" : reader.GetString(index).Trim();
        return true;
      case "ZUSATZ":
        Zusatz = reader.IsDBNull(index) ? "" : reader.GetString(index).Trim();
        return true;
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }
}
