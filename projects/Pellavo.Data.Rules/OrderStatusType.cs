/*
 * Order status: Completed is 0, and so the default, and Open is 1.
 */
namespace Pellavo.Data.Rules
{
	public enum OrderStatusType
	{
		Completed,
		Open
	}
}
