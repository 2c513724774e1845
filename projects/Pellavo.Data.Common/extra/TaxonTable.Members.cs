// Members of the generated TaxonTable (db/spec/taxon.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class TaxonTable
	{
		/// <summary>
		/// The key text of the root of the taxon tree, which no taxon row carries; the pivot
		/// routines start from it as the "previous key".
		/// </summary>
		public const string RootId = "0";
	}
}
