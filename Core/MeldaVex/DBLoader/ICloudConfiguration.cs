/*
 * Exposes one read-only IDbAccount through the DbDestParams property.
 */
using LorleVel.Interfaces;

namespace MeldaVex.DBLoader;
public interface ICloudConfiguration
{
  IDbAccount DbDestParams { get; }
}
