/*
 * Data module that reads options by name as bool, string or nullable int, changes string values,
 * and saves them in a caller-supplied transaction.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public interface IDataOptionen : IDataModul
{
  bool GetBoolOption(string optionName);
  string GetStrOption(string optionName);
  int? GetIntOption(string optionName);
  void SetStrOption(string optionName, string optionValue);
  void SaveOptions(IDataTransaction trans);
}
