// Members of the generated ContactDataSet (db/spec/people.spec) that its callers use besides the typed tables.
namespace Pellavo.Data.Common
{
	public partial class ContactDataSet
	{
		/// <summary>
		/// The name of the role type table, which ContactDataSetRules builds its SQL from; the
		/// table has no typed class.
		/// </summary>
		public const string ExtContactRoleTypeTableName = "ExtContactRoleType";
	}
}
