namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Kind of place of a collection location type (CollLocationType.PlaceKindType).
	/// </summary>
	public enum CollLocationKindType
	{
		Point = 1,
		Path = 2,
		Row = 3,
		CorrespondenceAddress = 4
	}
}
