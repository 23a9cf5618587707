/*
 * Reads a named value from a bound item; the result may be null.
 */
namespace LorleVel;

public interface IDataBoundItem
{
	object? GetValue(string paramName);
}
