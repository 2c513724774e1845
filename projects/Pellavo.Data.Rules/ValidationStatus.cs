namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Result of a value validation.
	/// </summary>
	public enum ValidationStatus
	{
		Fail = 0,
		Success = 1
	}
}
