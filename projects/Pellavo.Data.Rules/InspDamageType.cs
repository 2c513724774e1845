/*
 * Damage size, from None at 0 to Serious at 4.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum InspDamageType
    {
        None = 0,
        Small = 1,
        Medium = 2,
        Large = 3,
        Serious = 4
    }
}
