/*
 * Location publishing choice: Full is 0, Partial is 1 by implicit numbering, and No is 2.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum LocationPublishType
    {
        Full,
        Partial,
        No = 2
    }
}
