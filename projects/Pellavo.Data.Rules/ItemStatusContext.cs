/*
 * Status contexts: Propagation is 1 and Dormant is 2; zero has no name.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ItemStatusContext
    {
        Propagation = 1,
        Dormant = 2
    }
}
