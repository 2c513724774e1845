// Members of the generated Country1DivTable (db/spec/locality.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class Country1DivTable
	{
		/// <summary>
		/// The table name RegionDataSetRules registers the table's rules under.
		/// </summary>
		public const string _TABLE_NAME = BaseTableName;
	}
}
