// ReSharper disable once CheckNamespace

namespace MeldaVex.DBLoader;

/// <summary>
/// A lookup entry with a selection flag that starts out unchecked.
/// </summary>
public class RecordRoutenAuswahl : RecordKennung
{
  public bool Checked { get; set; } = false;
}
