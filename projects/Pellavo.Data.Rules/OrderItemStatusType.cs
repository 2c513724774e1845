/*
 * Order item status: Empty is 0, the default, and OK is 1.
 */
namespace Pellavo.Data.Rules
{
	public enum OrderItemStatusType
	{
		Empty,
		OK
	}
}
