namespace LorleVel;

public abstract partial class ControllerBase
{
	/// <summary>
	/// Action and notification ids shared by the programs: WinzwangOnlineView runs a view action
	/// (its parameter says which), WinzwangOnlineOpenPDF is raised with a command that came in
	/// from outside (pipe text or a "/OPENPDF" property).
	/// </summary>
	public static class EControllerActions
	{
		public const int WinzwangOnlineView = 900;
		public const int WinzwangOnlineOpenPDF = 901;
	}
}
