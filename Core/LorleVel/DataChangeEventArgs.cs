/*
 * Carries a change id plus a payload that can be replaced after construction.
 */
namespace LorleVel;

public class DataChangeEventArgs : EventArgs
{
	public DataChangeEventArgs(int changeId, object parameter)
	{
		ChangeId = changeId;
		Parameter = parameter;
	}

	public int ChangeId { get; }
	public object Parameter { get; set; }
}
