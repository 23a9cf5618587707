/*
 * Data module returning a double and a float for a string key.
 */
using LorleVel;

namespace MeldaVex.DBLoader;
public interface IDataErschwernisse : IDataModul
{
  double GetErschwernisBetrag(string erschwernis);
  float GetErschwernisZuschlag(string erschwernis);
}
