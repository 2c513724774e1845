namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Yes/no values stored in integer columns.
	/// </summary>
	public enum YesNo
	{
		No = 0,
		Yes = 1
	}

	/// <summary>
	/// Map style of a collection map.
	/// </summary>
	public enum MapStyleType
	{
		TOPO = 0
	}

	/// <summary>
	/// Which images an image row holds.
	/// </summary>
	public enum ImageStatusType
	{
		Full = 0
	}

	/// <summary>
	/// Entry kind of an exchange entry.
	/// </summary>
	public enum CollectionEntryKind
	{
		Sowing = 0
	}

	/// <summary>
	/// Event type of an inspection.
	/// </summary>
	public enum CollectionInspectionType
	{
		National = 0
	}

	/// <summary>
	/// Entry kind of an observation entry made offline.
	/// </summary>
	public enum EntryKindType
	{
		OfflineAsEntered = 0
	}

	/// <summary>
	/// Result of parsing an accession or item number into a collection object.
	/// </summary>
	public enum CollObjectParseStatus
	{
		Success = 0,
		CollObjectRowNotFound = 1
	}
}
