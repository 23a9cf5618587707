/*
 * Reports progress messages, returns an int for each check, and signals completion.
 */
namespace LorleVel;

public interface IProgressHandler
{
	int CheckProgress(string message);
	void Finish();
}
