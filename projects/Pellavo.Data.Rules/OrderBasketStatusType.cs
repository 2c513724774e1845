/*
 * Basket status: Incoming, Accepted or Rejected, numbered 0 to 2.
 */
namespace Pellavo.Data.Rules
{
	public enum OrderBasketStatusType
	{
		Incoming,
		Accepted,
		Rejected
	}
}
