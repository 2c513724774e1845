using System;
using QueryBuilder.Common;

namespace QueryBuilder.Windows
{
	/// <summary>
	/// Cell format of the operator and sort order columns: shows an enum value as its localized
	/// text (ResourceEnumConverter); other values as they format themselves.
	/// </summary>
	public class LocalizedEnumFormatter : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			Enum value = arg as Enum;
			if (value != null)
				return ResourceEnumConverter.ConvertToString(value);
			IFormattable formattable = arg as IFormattable;
			if (formattable != null)
				return formattable.ToString(format, null);
			return arg == null ? string.Empty : arg.ToString();
		}
	}
}
