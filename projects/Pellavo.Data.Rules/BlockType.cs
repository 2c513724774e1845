/*
 * All nine pairs of Allowed, Limited and Prohibited, the three values RestrictType names.
 */
namespace Pellavo.Data.Rules
{
	public enum BlockType
	{
		Allowed_Allowed,
		Allowed_Limited,
		Allowed_Prohibited,
		Limited_Allowed,
		Limited_Limited,
		Limited_Prohibited,
		Prohibited_Allowed,
		Prohibited_Limited,
		Prohibited_Prohibited,
	}
}
