/*
 * Restriction levels Allowed 0, Limited 1 and Prohibited 2; BlockType pairs these same names.
 */
namespace Pellavo.Data.Rules
{
	public enum RestrictType
	{
		Allowed,
		Limited,
		Prohibited
	}
}
