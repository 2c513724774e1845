// The members of the logon tables that callers use beyond the generated ones
// (generated/UserAuthTable.cs).
namespace Pellavo.Data.Common
{
	using System;
	using System.Globalization;

	public partial class UserAuthTable
	{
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
}

