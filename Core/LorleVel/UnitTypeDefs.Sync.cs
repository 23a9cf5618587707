namespace LorleVel;

public static partial class UnitTypeDefs
{
	/// <summary>
	/// Actions a sync worker asks the controller for; MobileSync carries an ActionStatusMsg.
	/// </summary>
	public enum UserAction { MobileSync = SRV_SYNC }

	/// <summary>
	/// Parameter of UserAction.MobileSync: SyncSend starts a sync that sends what was just prepared.
	/// </summary>
	public enum ActionStatusMsg { SyncSend = SRV_RESENDCHANGES }
}
