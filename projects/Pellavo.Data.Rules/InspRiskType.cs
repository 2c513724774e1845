/*
 * Risk grade, from None at 0 to Serious at 4.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum InspRiskType
    {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Serious = 4
    }
}
