/*
 * Holds a packed database version number together with a mobile flag and a land value, and formats
 * the version as major.minor.build text.
 */
namespace MeldaVex.DBConnection;

public class DbInfo
{
  public DbInfo(int dbVersion, bool mobile, int land)
  {
    DbVersion = dbVersion;
    Mobile = mobile;
    Land = land;
  }

  /// <summary>
  /// Database versions from which on the layout of some tables changed.
  /// </summary>
  public const int MIGRATE_22305 = 22305;
  public const int MIGRATE_30600 = 30600;

  public int DbVersion { get; }

  public bool Mobile { get; }

  public int Land { get; set; }

  public override string ToString()
  {
    // Splits the number into decimal digit groups, e.g. 22305 gives 2.23.5 and 30600 gives 3.6.0.
    var majorversion = DbVersion / 10000;
    var minorversion = (DbVersion - (majorversion * 10000)) / 100;
    var build = DbVersion % 100;
    return $"{majorversion:d}.{minorversion:d}.{build:d}";
  }

  public static implicit operator int(DbInfo value)
  {
    // A null DbInfo converts to 0.
    return value?.DbVersion ?? 0;
  }
}
