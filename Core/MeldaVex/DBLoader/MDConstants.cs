/*
 * Supplies the fixed list of defect status entries with Ids 0 to 6. A new list is built on every
 * call, so a caller can change it without affecting others.
 */
using LorleVel;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class MDConstants
{
  public static List<RecordKennung> GetMangelStatusList()
  {
    return new List<RecordKennung> {
      new() { Id = 0, Name = "Mangelhinweis" },
      new() { Id = 1, Name = "Aufgenommen" },
      new() { Id = 2, Name = "Kontrolle negativ" },
      new() { Id = 3, Name = "Meldung an Kunden" },
      new() { Id = 4, Name = "Meldung an Gemeinde" },
      new() { Id = 5, Name = "Behebung vom Kunden gemeldet" },
      new() { Id = 6, Name = "Behoben" },
    };
  }
}
