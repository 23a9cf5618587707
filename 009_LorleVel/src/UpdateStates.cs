namespace LorleVel;

/// <summary>
/// Bit flags: UpdateOrInsert is Inserted combined with Updated (1 | 2 = 3), while Deleted takes its
/// own bit, 4.
/// </summary>
public enum UpdateStates
{
	None = 0,
	Inserted = 1,
	Updated = 2,
	Deleted = 4,
	UpdateOrInsert = 3
}
