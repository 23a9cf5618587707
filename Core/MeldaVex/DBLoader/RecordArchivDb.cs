/*
 * Archive database record whose SERVER and PFAD columns are stored upper-cased. Login starts as an
 * empty DbParams, and LoadProperty does not fill it.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

public class RecordArchivDb : RecordId
{
  public RecordArchivDb()
  {
    Login = new DbParams();
  }

  public string Server => server;

  public string Pfad => pfad;

  public DbParams Login { get; }

  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    switch (propName)
    {
      case "SERVER":
        server = reader.GetString(index).ToUpper();
        return true;
      case "PFAD":
        pfad = reader.GetString(index).ToUpper();
        return true;
      default:
        return base.LoadProperty(reader, propName, index);
    }
  }

  private string server;
  private string pfad;
}
