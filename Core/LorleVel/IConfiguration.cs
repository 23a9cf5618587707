/*
 * Application configuration: paths, device and user identity, a PC flag and settings, plus a
 * reload step and named user properties that may hold null.
 */
namespace LorleVel;

public interface IConfiguration
{
	string DataPath { get; }
	string IniPath { get; }
	string TempPath { get; }
	string PdfVorlagenPath { get; }
	string ApplicationName { get; }
	string DeviceName { get; }
	string DeviceId { get; }
	string UserId { get; }
	bool IsPc { get; }

	ISettings Settings { get; }

	void ReloadConfiguration();

	object? GetUserProperty(string propName);
	void SetUserProperty(string propName, object? propValue);

}
