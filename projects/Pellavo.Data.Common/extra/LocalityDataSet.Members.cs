// Members of the generated LocalityDataSet (db/spec/locality.spec) that its callers use besides the typed tables.
namespace Pellavo.Data.Common
{
	public partial class LocalityDataSet
	{
		/// <summary>
		/// The table name LocalityDataSetRules registers the locality rules under.
		/// </summary>
		public const string LocalityTableName = LocalityTable.BaseTableName;
	}
}
