/*
 * Password strength grades, rising from Unaccepted at 0 to Strong at 3.
 */
namespace Pellavo.Data.Rules
{
	public enum PwdStrength
	{
		Unaccepted,
		Low,
		Medium,
		Strong
	}
}
