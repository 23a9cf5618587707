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
	UpdateOrInsert = 3,
	// Names the callers use for the same states.
	Unchanged = None, Original = None, NoChange = None, NotSet = None, stNone = None, neutral = None,
	Insert = Inserted, Add = Inserted, Added = Inserted, added = Inserted, Created = Inserted, New = Inserted, NewId = Inserted,
	usInserted = Inserted,
	Update = Updated, Modified = Updated, Dirty = Updated, stEdit = Updated,
	Delete = Deleted,
	InsertOrUpdate = UpdateOrInsert, Replace = UpdateOrInsert,
	// States of their own, compared with each other by the sync and list code.
	Invalid = 8, DoNothing = 16, DuplicateKey = 32, Check = 64, DoKeHrung = 128, Partially = 256, NewPartially = 512
}
