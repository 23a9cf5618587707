/*
 * A record with an update state and with named value access and assignment.
 */
namespace LorleVel;

public interface IRec
{
	UpdateStates UpdateState { get; set; }
	object? GetValueIC(string feld);

	object? GetValidValue(string paramName);

	bool SetValueIC<T>(T value, string paramName);
}
