/*
 * Keeps a list of changed findings in BefundChanges.xml under the data path.
 * UpdateChangedBefundList reads the list through GetChangedBefunde, appends an entry when no entry
 * has the same Id, and rewrites the whole file with WriteNewBefundList. Errors in all three
 * helpers are added to the ErrorList singleton instead of being thrown.
 */
using BraneRa;
using System.Xml.Serialization;

namespace MeldaVex.DBLoader;

public class BefundChanges
{
  /// <summary>
  /// XmlSerializer uses this parameterless constructor when it reads the file back.
  /// </summary>
  public BefundChanges()
  {
  }

  public BefundChanges(string name, string filename, int? id, string objekt)
  {
    Name = name;
    Filename = filename;
    LastAccess = DateTime.Now;
    Id = id ?? 0;
    Objekt = objekt;
  }

  public string? Name { get; set; }

  public int Id { get; set; }

  public string? Objekt { get; set; }

  public string? Filename { get; set; }

  public DateTime? LastAccess { get; set; }
}

public static class HlpBefundListe
{
  public static void UpdateChangedBefundList(string? dataPath, string name, string fileName, int? id, string objekt)
  {
    try
    {
      var xmlFile = Path.Combine(dataPath!, "BefundChanges.xml");

      var changedBefunde = GetChangedBefunde(dataPath);
      if (changedBefunde == null)
      {
        changedBefunde = new List<BefundChanges>();
      }

      // An existing entry with the same Id keeps its earlier name, file and time, but the file is
      // still rewritten.
      var changedBef = changedBefunde.FirstOrDefault(p => p.Id == id);
      if (changedBef == null)
      {
        changedBefunde.Add(new BefundChanges(name, fileName, id, objekt));
      }

      WriteNewBefundList(dataPath, changedBefunde);
    }
    catch (Exception e)
    {
      SingletonProvider<ErrorList>.Instance.Add(e);
    }
  }

  public static List<BefundChanges>? GetChangedBefunde(string? dataPath)
  {
    try
    {
      string xmlFile = Path.Combine(dataPath!, "BefundChanges.xml");
      List<BefundChanges>? changedBefunde = new List<BefundChanges>();
      if (File.Exists(xmlFile))
      {
        using var sr = new StreamReader(xmlFile);
        var ser = new XmlSerializer(typeof(List<BefundChanges>));
        changedBefunde = (List<BefundChanges>?)ser.Deserialize(sr);
      }

      // A missing file yields an empty list. A read or deserialize failure yields null, which the
      // update treats as an empty list.
      return changedBefunde;
    }
    catch (Exception e)
    {
      SingletonProvider<ErrorList>.Instance.Add(e);
    }

    return null;
  }

  public static void WriteNewBefundList(string? dataPath, List<BefundChanges> newList)
  {
    try
    {
      string xmlFile = Path.Combine(dataPath!, "BefundChanges.xml");
      if (File.Exists(xmlFile))
      {
        // The old file is deleted first, so an empty list leaves no file at all, and that reads
        // back as an empty list.
        File.Delete(xmlFile);
      }

      if (newList != null && newList.Any())
      {
        var ser = new XmlSerializer(typeof(List<BefundChanges>));
        using (var sw = new StreamWriter(xmlFile))
        {
          ser.Serialize(sw, newList);
        }
      }
    }
    catch (Exception e)
    {
      SingletonProvider<ErrorList>.Instance.Add(e);
    }
  }
}
