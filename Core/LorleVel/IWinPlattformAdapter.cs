/*
 * Adds checks for a running process that take a StartingOption, with or without a path.
 */
using static LorleVel.UnitTypeDefs;
namespace LorleVel;
public interface IWinPlattformAdapter : IPlattformAdapter
{
	bool CheckRunningProcess(string processName, StartingOption option, string path);

	bool CheckRunningProcess(string processName, StartingOption option);
}
