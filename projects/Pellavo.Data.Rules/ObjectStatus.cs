namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Status of an observed object (CollObs.ObsStatus).
	/// </summary>
	public enum ObjectStatus
	{
		Registered = 0,
		Selected = 1,
		Observed = 2
	}
}
