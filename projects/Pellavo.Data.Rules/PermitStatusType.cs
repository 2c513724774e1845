/*
 * Permit status: Unknown is 0 and the default, and the others run 1 to 3.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum PermitStatusType
    {
        Unknown = 0,
        Permit_available = 1,
        Permit_not_available = 2,
        Permit_not_required = 3
    }
}
