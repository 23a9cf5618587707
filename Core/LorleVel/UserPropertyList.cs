namespace LorleVel;

/// <summary>
/// The user properties of a configuration, by name; an unknown name reads as null.
/// </summary>
public class UserPropertyList
{
	private readonly Dictionary<string, object?> values = new();

	public object? GetValue(string propName) => values.TryGetValue(propName, out var value) ? value : null;

	public void SetValue(string propName, object? propValue) => values[propName] = propValue;
}
