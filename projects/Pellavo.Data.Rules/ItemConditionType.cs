/*
 * Item condition, from Critical at 1 to Excellent at 6; zero has no name.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ItemConditionType
    {
        Critical = 1,
        Poor = 2,
        Fair = 3,
        Normal = 4,
        Good = 5,
        Excellent = 6
    }
}
