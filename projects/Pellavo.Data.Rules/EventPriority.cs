/*
 * Event priority, from None at 0 up to High at 3.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum EventPriority
    {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }
}
