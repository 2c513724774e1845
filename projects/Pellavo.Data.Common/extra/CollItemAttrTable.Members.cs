// Members of CollItemAttrTable that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class CollItemAttrTable
	{
		/// <summary>
		/// Name of the item key column, for SQL that CollectionDataSetRules writes by hand.
		/// </summary>
		public static readonly string CcColItemID = Res.Str("20018");
	}
}
