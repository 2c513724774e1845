// Members of the generated Country2DivTable (db/spec/locality.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class Country2DivTable
	{
		/// <summary>
		/// The table name RegionDataSetRules registers the table's rules under.
		/// </summary>
		public const string _TABLE_NAME = BaseTableName;
	}
}
