// Members of the generated PlotTable (db/spec/locality.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class PlotTable
	{
		/// <summary>
		/// PlotDataSet looks the table up by this name; it is the table's own name.
		/// </summary>
		public const string BaseViewName = BaseTableName;
	}
}
