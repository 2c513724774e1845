using System;
using System.Collections.Generic;
using System.Reflection;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// Search conditions on the entry kind column (SqlBuilder relation expressions: the text that
	/// follows the column name in the WHERE clause).
	/// </summary>
	public static class EventEntryKindRelationExpressions
	{
		/// <summary>
		/// The entry kinds the task wizard can combine: those marked with WizardEntryAttribute.
		/// </summary>
		public static string Wizard
		{
			get
			{
				List<string> kinds = new List<string>();
				foreach (FieldInfo field in typeof(EventEntryKind).GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (field.IsDefined(typeof(WizardEntryAttribute), false))
						kinds.Add(((int)field.GetValue(null)).ToString());
				}
				return "IN (" + string.Join(",", kinds.ToArray()) + ")";
			}
		}
	}
}
