/*
 * Contact status values: Passive is 0, so it is the default value.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ExtContactStatusType
    {
        Active = 1,
        Passive = 0,
        Protected = 2
    }
}
