/*
 * Input value record whose Wert serves as its name, short text, long text and string form, so any
 * of these shows the same text. LoadProperty fills Wert and Typ from their columns and passes
 * every other column to the base.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

// ReSharper disable once CheckNamespace

namespace MeldaVex.DBLoader;

public class RecordEingabe : RecordId, IRecKennung
{
  public string Wert { get; set; }

  public short Typ { get; set; }

  public override object GetName()
  {
    return Wert;
  }

  public int RecId()
  {
    // A record without an Id reports 0.
    return Id ?? 0;
  }

  public string Kurz()
  {
    return Wert;
  }

  public string Lang()
  {
    return Wert;
  }

  public override string ToString()
  {
    return Wert;
  }

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "WERT":
        Wert = reader.ReadStringValue(index);
        return true;
      case "TYP":
        Typ = reader.ReadShortValue(index, 0);
        return true;
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }
}
