namespace Pellavo.Data.Common
{
	/// <summary>
	/// The suffix of the primary-key constraint's name (the half of the class that InitClass reads
	/// it from), the same as on the other typed tables.
	/// </summary>
	public partial class ExImageTable
	{
		private const string MASTERSUFFIX = "_Constraint1";
	}
}
