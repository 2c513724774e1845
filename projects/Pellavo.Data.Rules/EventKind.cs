/*
 * Event kinds tagged Living, Preserved or both: None is 0 and carries no tag, and Loan is
 * Preserved only.
 */
#region

using Pellavo.Data.Rules;

#endregion

namespace Pellavo.Data.Rules
{
    public enum EventKind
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
    }
}
