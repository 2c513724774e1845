/*
 * Group status: Accepted, Deprecated or Unknown, numbered 0 to 2.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum GroupStatusType
    {
        Accepted,
        Deprecated,
        Unknown
    }
}
