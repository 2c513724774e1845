/*
 * Finds the members of enum TEnum that carry attribute TAttribute by reflecting over the enum's
 * public static fields. FilterEnumWithAttributeOf yields them lazily. EnumToList collects them
 * into a list, and EnumValuesToString joins their integer values with a separator.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public sealed class EnumHelper
	{
		/// <summary>
		/// The private constructor prevents instances, since every member is static.
		/// </summary>
		private EnumHelper()
		{
		}
		public static IEnumerable<TEnum> FilterEnumWithAttributeOf<TEnum, TAttribute>()
			where TEnum : struct
			where TAttribute : class
		{
			Type type = typeof(TEnum);
			// An enum's public static fields are exactly its members; the instance field that
			// holds the value is left out.
			FieldInfo[] fieldInfos = type.GetFields(
				BindingFlags.Static |
				BindingFlags.Public |
				BindingFlags.GetField);
			for (int i = 0; i < fieldInfos.Length; i++)
			{
				FieldInfo field = fieldInfos[i];
				Object[] att = field.GetCustomAttributes(typeof(TAttribute), false);
				if (att.Length > 0)
				{
					// This runs lazily, so the reflection is repeated each time the sequence is
					// enumerated.
					yield return (TEnum)field.GetValue(null);
				}
			}
		}
		public static List<TEnum> EnumToList<TEnum, TAttribute>()
			where TEnum : struct
			where TAttribute : class
		{
			List<TEnum> list = new List<TEnum>();
			foreach( TEnum val in EnumHelper.FilterEnumWithAttributeOf<TEnum, TAttribute>() )
			{
				list.Add( val );
			}
			return list;
		}
		public static string EnumValuesToString<TEnum, TAttribute>(string sep)
			where TEnum : struct
			where TAttribute : class
		{
			string enumValues = string.Empty;
			int count = 0;
			foreach( TEnum val in EnumHelper.FilterEnumWithAttributeOf<TEnum, TAttribute> () )
			{
				if( count > 0 ) enumValues += sep;
				// For example, flagged members with values 1 and 3 and sep "," give "1,3"; no
				// flagged members give an empty string.
				enumValues += Convert.ToInt32(val).ToString();
				count++;
			}
			return enumValues;
		}
	}
}
