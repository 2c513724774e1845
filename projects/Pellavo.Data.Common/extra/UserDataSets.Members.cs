// The members of the logon DataSets and their tables that callers use beyond the generated ones
// (generated/UserCredDataSet.cs, UserAuthTable.cs, UserRoleTable.cs, UserCredTable.cs,
// RoleTypeDataSet.cs).
namespace Pellavo.Data.Common
{
	using System;
	using System.Globalization;

	public partial class UserCredDataSet
	{
		public const string UserCredTableDataMember = UserCredTable.BaseTableName;
	}

	public partial class UserCredTable
	{
		public const string Name = BaseTableName;
	}

	public partial class UserAuthTable
	{
		public const string Name = BaseTableName;

		/// <summary>
		/// A filter expression (DataTable.Select) for the rows with this UserAuthID.
		/// </summary>
		public static string FilterUserAuthID(object userAuthID)
		{
			if (userAuthID == null || Convert.IsDBNull(userAuthID))
				return "UserAuthID IS NULL";
			return "UserAuthID = " + Convert.ToInt32(userAuthID, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
	}

	public partial class UserRoleTable
	{
		public const string Name = BaseTableName;
	}

	public partial class RoleTypeDataSet
	{
		// The names of the tables, under which the DataSet's rules register the table rules.
		public const string RoleTypeTableDataMember = RoleTypeTable.BaseTableName;
		public const string RoleAuthTableDataMember = RoleAuthTable.BaseTableName;
	}
}
