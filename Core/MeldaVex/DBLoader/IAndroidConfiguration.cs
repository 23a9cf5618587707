/*
 * Adds nullable detection values, a printer flag, readable record settings and a SaveSettings call
 * to the database configuration.
 */
using LorleVel;
using RalbeDor;

namespace MeldaVex.DBLoader;
public interface IAndroidConfiguration : IDbConfiguration
{
  int? KassandroDetected { get; set; }
  int? TimeChimDetected { get; set; }
  int? SketchChimDetected { get; set; }
  bool StarPrinterDetected { get; set; }
  IRecordSettings AndroidSettings { get; }
  void SaveSettings();
}
