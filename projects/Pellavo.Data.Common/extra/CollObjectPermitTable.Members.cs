// Members of the generated CollObjectPermitTable (db/spec/collection.spec) that its callers use besides the columns.
namespace Pellavo.Data.Common
{
	public partial class CollObjectPermitTable
	{
		/// <summary>
		/// Column names of the permit query that CollectionDataSetRules pivots.
		/// </summary>
		public const string CcFldValue = "FldValue";
		public const string CcFldPermitDate = "FldPermitDate";
		public const string CcFldNumbering = "FldNumbering";
		public const string CcFldIsDelivered = "FldIsDelivered";
		public const string CcFldRemark = "FldRemark";
	}
}
