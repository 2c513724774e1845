// Members of the generated ContactDataSet (db/spec/people.spec) that its callers use besides the typed tables.
namespace Pellavo.Data.Common
{
	public partial class ContactDataSet
	{
		/// <summary>
		/// Table names ContactDataSetRules registers its rules under and builds its SQL from; the
		/// role type table has no typed class.
		/// </summary>
		public const string ExtContactTableName = ExtContactTable.BaseTableName;
		public const string ExtContactRoleTableName = ExtContactRoleTable.BaseTableName;
		public const string ExtContactRoleTypeTableName = "ExtContactRoleType";
	}
}
