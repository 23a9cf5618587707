namespace RalbeDor;

/// <summary>
/// A user's settings, saved to their XML file.
/// </summary>
public interface IRecordSettings
{
	string XmlFileName { get; set; }

	IRecordSettings Copy();

	void StoreSettings();
}
