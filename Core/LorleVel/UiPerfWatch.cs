using System.Diagnostics;

namespace LorleVel;

/// <summary>
/// Runs a named step and writes its duration to the debug output.
/// </summary>
public static class UiPerfWatch
{
	public static T Step<T>(string name, Func<T> step)
	{
		var watch = Stopwatch.StartNew();
		try
		{
			return step();
		}
		finally
		{
			Debug.WriteLine(name + ": " + watch.ElapsedMilliseconds + " ms");
		}
	}

	public static void Step(string name, Action step) => Step<bool>(name, () =>
	{
		step();
		return true;
	});
}
