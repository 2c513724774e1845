#region

using System;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Each level's bits contain every lower level, so View is 1, Update 3 (View plus 1), Delete 7
    /// and Admin 15; a check like (level &amp; View) == View passes for all of them.
    /// </summary>
    [Flags]
    public enum AccessLevel
    {
        None = 0x0,
        [AccessLevelPart]
        View = 0x1,
        Update = 0x3,
        Delete = 0x7,
        Admin = 0xf,
    }
}
