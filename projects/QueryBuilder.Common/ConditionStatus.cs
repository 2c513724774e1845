using System;
using System.ComponentModel;
using System.Xml.Serialization;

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

        /// <summary>
        /// Combined names are defined values, so ResourceEnumConverter shows each of them as one
        /// string rather than as its parts.
        /// </summary>
        VisibleDisabled = Visible | Disabled,
        VisibleEnabled = Visible | Enabled,
        VisibleProtected = Visible | Enabled | Protected,
        VisibleExcluded = Visible | Enabled | Excluded,
        VisibleRequired = Visible | Enabled | Required,
        HiddenDisabled = Hidden | Disabled,
        HiddenEnabled = Hidden | Enabled,

        // Names the callers use for the members above. Saved conditions and display texts use the
        // members above (XmlIgnore, not browsable).
        [XmlIgnore, Browsable(false)] ValueUpdated = None,
        [XmlIgnore, Browsable(false)] NotSearchable = Hidden, [XmlIgnore, Browsable(false)] NonVisible = Hidden, [XmlIgnore, Browsable(false)] HiddenCondition = Hidden, [XmlIgnore, Browsable(false)] FieldFilter = Hidden,
        [XmlIgnore, Browsable(false)] NotInQuery = Excluded, [XmlIgnore, Browsable(false)] LoadAllData = Excluded, [XmlIgnore, Browsable(false)] NotSelectable = Excluded,
        [XmlIgnore, Browsable(false)] NotEditable = Protected, [XmlIgnore, Browsable(false)] Equal = Protected,
        [XmlIgnore, Browsable(false)] NotDeleteable = Required,
        [XmlIgnore, Browsable(false)] DisabledCondition = Disabled | Excluded,
        [XmlIgnore, Browsable(false)] WhereVisible = VisibleEnabled, [XmlIgnore, Browsable(false)] EnabledAndVisible = VisibleEnabled, [XmlIgnore, Browsable(false)] Active = VisibleEnabled,
        [XmlIgnore, Browsable(false)] ShowCondition = VisibleEnabled, [XmlIgnore, Browsable(false)] OptionalAndVisible = VisibleEnabled, [XmlIgnore, Browsable(false)] Selected = VisibleEnabled, [XmlIgnore, Browsable(false)] SetValue = VisibleEnabled,
        [XmlIgnore, Browsable(false)] ReadOnly = VisibleProtected, [XmlIgnore, Browsable(false)] Readonly = VisibleProtected, [XmlIgnore, Browsable(false)] Fixed = VisibleProtected, [XmlIgnore, Browsable(false)] SelectionOnly = VisibleProtected,
        [XmlIgnore, Browsable(false)] RequiredCondition = VisibleRequired,
    }
}
