using System;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public sealed class TableEnumType
	{
		#region construction

		/// <summary>
		/// Initializes a new instance of the TableEnumType class
		/// </summary>
		private TableEnumType()
		{
		}

		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <typeparam name="TEnum"></typeparam>
		/// <param name="tbl"></param>
		/// <param name="codename"></param>
		public static void Fill<TEnum>(EnumTypeTable tbl, bool codename) where TEnum : struct
		{
			// Rows are rebuilt from scratch on every call; existing rows are cleared first.
			Type tEnum = typeof(TEnum);
			tbl.Clear();
			tbl.BeginLoadData();
			// Enum.GetValues yields values in ascending numeric order, so rows appear in that
			// order.
			foreach (TEnum value in Enum.GetValues(tEnum))
			{
				// Convert.ToInt32 throws OverflowException for enum values beyond the int range,
				// such as large ulong members.
				int ivalue = Convert.ToInt32(value);

				EnumTypeTableRow rw = tbl.NewRow();
				rw.ValEnumValue = ivalue;
				string text = ResourceEnumConverter.ConvertToString(tEnum, value);
				// With codename set, a value 3 with text "Open" becomes "3: Open".
				rw.ValEnumText = codename ? ivalue.ToString() + ": " + text : text;
				tbl.AddRow(rw);
			}
			tbl.EndLoadData();
			// AcceptChanges leaves the lookup rows Unchanged so they are not seen as pending
			// edits.
			tbl.AcceptChanges();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <typeparam name="TEnum"></typeparam>
		/// <param name="tbl"></param>
		public static void Fill<TEnum>(EnumTypeTable tbl) where TEnum : struct
		{
			TableEnumType.Fill<TEnum>(tbl, false);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <typeparam name="TEnum"></typeparam>
		/// <typeparam name="TAttribute"></typeparam>
		/// <param name="tbl"></param>
		/// <param name="codename"></param>
		public static void Fill<TEnum, TAttribute>(EnumTypeTable tbl, bool codename)
			where TEnum : struct
			where TAttribute : class
		{
			Type tEnum = typeof(TEnum);
			tbl.Clear();
			tbl.BeginLoadData();
			// Only enum members carrying TAttribute are listed; otherwise this matches the plain
			// overload.
			foreach (TEnum value in EnumHelper.FilterEnumWithAttributeOf<TEnum, TAttribute>())
			{
				int ivalue = Convert.ToInt32(value);

				EnumTypeTableRow rw = tbl.NewRow();
				rw.ValEnumValue = ivalue;
				string text = ResourceEnumConverter.ConvertToString(tEnum, value);
				rw.ValEnumText = codename ? ivalue.ToString() + ": " + text : text;
				tbl.AddRow(rw);
			}
			tbl.EndLoadData();
			tbl.AcceptChanges();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <typeparam name="TEnum"></typeparam>
		/// <typeparam name="TAttribute"></typeparam>
		/// <param name="tbl"></param>
		public static void Fill<TEnum, TAttribute>(EnumTypeTable tbl)
			where TEnum : struct
			where TAttribute : class
		{
			TableEnumType.Fill<TEnum, TAttribute>(tbl, false);
		}
	}
}
