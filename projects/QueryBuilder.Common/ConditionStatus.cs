/*
 * Flag values for a condition's state, combined with bitwise OR; the named members at the end are
 * preset combinations of the single bits.
 */
using System;

namespace QueryBuilder.Common
{
    [Flags]
    public enum ConditionStatus
    {
        None = 0,

        Disabled = 1,
        Enabled = 2,

        Visible = 4,
        Hidden = 8,

        Excluded = 16,

        Protected = 32,

        Required = 64,

        VisibleDisabled = Visible | Disabled,
        VisibleEnabled = Visible | Enabled,
        VisibleProtected = Visible | Enabled | Protected,
        VisibleExcluded = Visible | Enabled | Excluded,
        /// <summary>
        /// For example, VisibleRequired is 4 + 2 + 64 = 70.
        /// </summary>
        VisibleRequired = Visible | Enabled | Required,
        HiddenDisabled = Hidden | Disabled,
        HiddenEnabled = Hidden | Enabled,
    }
}
