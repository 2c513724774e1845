/*
 * Occupancy grades for risk, from None at 0 to Constant at 3.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum InspRiskOccupancyType
    {
        None = 0,
        Intermittent = 1,
        Frequent = 2,
        Constant = 3
    }
}
