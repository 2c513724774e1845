/*
 * Order origin: Manual is 0, the default, and WebStore is 1.
 */
namespace Pellavo.Data.Rules
{
	public enum OrderType
	{
		Manual,
		WebStore
	}
}
