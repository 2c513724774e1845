/*
 * Four numbering choices: a year or global series, each numbered automatically or manually.
 */
namespace Pellavo.Data.Rules
{
	public enum AccNoType
	{
		Year_series_auto,
		Year_series_manual,
		Global_series_auto,
		Global_series_manual
	}
}
