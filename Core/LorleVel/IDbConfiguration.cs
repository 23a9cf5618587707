/*
 * Extends the configuration with database parameters and a start preparation step.
 */
using static LorleVel.UnitTypeDefs;
namespace LorleVel;

public interface IDbConfiguration : IConfiguration
{
	DbParams DbParams { get; }
	void PrepareStart();
}
