namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Date format in which dates are written to the database.
	/// </summary>
	public static class DateTimeIso
	{
		public const string DateFormatSql = "yyyy-MM-dd HH:mm:ss";
	}

	/// <summary>
	/// Culture settings of dates written to the database.
	/// </summary>
	public static class DateTimeCultureInfo
	{
		public static string DatabaseConvert()
		{
			return DateTimeIso.DateFormatSql;
		}
	}

	/// <summary>
	/// Formats of the collection data.
	/// </summary>
	public static class CollConfig
	{
		public const string FormatDateTimeDb = DateTimeIso.DateFormatSql;
	}
}
