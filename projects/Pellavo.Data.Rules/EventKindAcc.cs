/*
 * Holds the same kinds and numbers as EventKind, plus Order at 99, tagged Living only, so a cast
 * by number between the two matches every member except Order.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum EventKindAcc
    {
        None = 0,
        [Living, Preserved]
        Task = 1,
        [Preserved]
        Loan = 2,
        [Living, Preserved]
        Exchange = 3,
        [Living]
        Inspection = 4,
        [Living]
        Funding = 5,
        [Living]
        Tour = 6,
        [Living, Preserved]
        Observation = 7,
        [Living]
        Order = 99,
    }
}
