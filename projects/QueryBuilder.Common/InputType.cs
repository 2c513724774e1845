using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Saved XML holds member names; renaming or removing a member makes older saved conditions
    /// fail to deserialize.
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// Input of any combination of letters and digits 
        /// </summary>
        String = 0,

        /// <summary>
        /// Input of only digits.
        /// </summary>
        Int = 1,

        /// <summary>
        /// Input of only digits (double value).
        /// </summary>
        Double = 2,

        /// <summary>
        /// Input of any combination of letters and digits (case insensitive)
        /// </summary>
        AlphaNumber = 3,

        Boolean = 4,

        BooleanNull = 5,

        Date = 6,

        DateTime = 7,

        DatePartial = 8,

        Year = 9,

        Color = 10,

        /// <summary>
        /// Input of a number of days.
        /// </summary>
        Day = 11,

        // Names the callers use for the members above; saved conditions use the members above.
        [XmlIgnore, Browsable(false)] TextEdit128 = String, [XmlIgnore, Browsable(false)] TextEdit512 = String, [XmlIgnore, Browsable(false)] TextEditor = String, [XmlIgnore, Browsable(false)] NoEditor = String,
        [XmlIgnore, Browsable(false)] MultipleValues = String, [XmlIgnore, Browsable(false)] RadioButtons = String,
        [XmlIgnore, Browsable(false)] Numeric = Int, [XmlIgnore, Browsable(false)] Integer = Int, [XmlIgnore, Browsable(false)] NumberEditor = Int, [XmlIgnore, Browsable(false)] SpinEdit = Int, [XmlIgnore, Browsable(false)] Dropdown = Int, [XmlIgnore, Browsable(false)] Select = Int,
        [XmlIgnore, Browsable(false)] Decimal = Double, [XmlIgnore, Browsable(false)] Number = Double,
        [XmlIgnore, Browsable(false)] Alpha = AlphaNumber,
        [XmlIgnore, Browsable(false)] CheckEdit = Boolean, [XmlIgnore, Browsable(false)] Checkbox = Boolean,
        [XmlIgnore, Browsable(false)] YesNo = BooleanNull,
        [XmlIgnore, Browsable(false)] MonthYear = DatePartial,
        [XmlIgnore, Browsable(false)] BackgroundColor = Color,
    }
}
