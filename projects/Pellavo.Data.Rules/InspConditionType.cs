/*
 * Condition grades, from Poor at 1 to Good at 3; zero has no name.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum InspConditionType
    {
        Poor = 1,
        Fair = 2,
        Good = 3
    }
}
