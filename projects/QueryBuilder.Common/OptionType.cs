using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Bit flags, so a new option needs the next unused power of two.
    /// </summary>
    [Flags]
    [Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
    public enum OptionType
    {
        None = 0,
        MultiInValues = 1,
        SaveExpression = 2,
        /// <summary>
        /// The value is matched as text (the custom attribute conditions).
        /// </summary>
        Like = 4,

        // Name the callers use for the member above; saved conditions use the member above.
        [XmlIgnore, Browsable(false)] Multi = MultiInValues,
    }
}
