/*
 * Collection kind: Living, Preserved or Group, numbered 0 to 2.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum CollType
    {
        Living,
        Preserved,
        Group,
    }
}
