namespace QuaneNo.Records.Anlage.MessungHandler
{
  /// <summary>
  /// The measurement data a measurement data module works on (IDataModulMessungen.DatenMessungen).
  /// </summary>
  public class DatenMessungen
  {
  }
}
