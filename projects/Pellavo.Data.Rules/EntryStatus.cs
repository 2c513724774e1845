namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Status of an inspection entry (CollInsp.EntryStatus).
	/// </summary>
	public enum EntryStatus
	{
		Inventory = 0,
		NewEntry = 1,
		NotSeen = 2
	}
}
