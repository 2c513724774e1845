using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Saved XML stores members by name, so renaming a member breaks older saves.
    /// </summary>
    public enum DataType
    {
        // Basic data values
        String = 16,
        Int = 11,
        Double = 8,
        Boolean = 3,
        Date = 5,
        DateTime = 6,

        // Names the callers use for the members above; saved conditions use the members above.
        [XmlIgnore, Browsable(false)] Integer = Int, [XmlIgnore, Browsable(false)] eInt = Int, [XmlIgnore, Browsable(false)] SmallInt = Int,
        [XmlIgnore, Browsable(false)] Text128 = String, [XmlIgnore, Browsable(false)] Text512 = String, [XmlIgnore, Browsable(false)] pString = String,
        [XmlIgnore, Browsable(false)] Number = Double,
        [XmlIgnore, Browsable(false)] Bool = Boolean,
    }
}
