namespace EIB.Engine;

/// <summary>
/// Notices the data module sends to the window (FormEibSync, like the INK and SOLRITO windows):
/// a negative CHANGED_FILE is an error line. CHANGED_SELECTION carries an EibSyncState, which the
/// status line shows as well.
/// </summary>
public enum EDataProviderEvents
{
	REFRESH_ALL = 10001,
	CHANGED_FILE = 40002,
	CHANGED_SELECTION = 40002,
	SYNCHRONIZE_START = 40003,
	SYNCHRONIZE_END = 40004,
	CHANGED_CURRENTNUM = 40005,
}
