using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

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
    }
}
