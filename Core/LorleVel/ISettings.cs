/*
 * Settings read by name, written by name, and stored as a whole.
 */
namespace LorleVel;

public interface ISettings
{
	object? GetProperty(string propName);
	object? GetPropertyIC(string propName);
	void SetProperty(string propName, object? value);
	void StoreSettings();
}
