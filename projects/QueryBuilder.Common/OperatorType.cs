/*
 * Lists the comparison operators a query condition can use, covering equality, like matches,
 * ranges, ordering, null tests and list membership. Every primary member is a distinct power of
 * two stored in a long, with None as zero. The later alias members reuse those values, so an alias
 * and its primary are the same value.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    /// <summary>
    /// TypeDescriptor.GetConverter for this type returns this converter, so
    /// ResourceEnumConverter.ConvertToString and GetValues go through it for operators.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OperatorType : long
    {
        None = 0,
        Equal = 1,
        NotEqual = 2,
        Like = 4,
        NotLike = 8,
        In = 16,
        NotIn = 32,
        Between = 64,
        NotBetween = 128,
        Greater = 256,
        GreaterEqual = 512,
        Smaller = 1024,
        SmallerEqual = 2048,
        FullLike = 4096,
        PatternLike = 8192,
        IsNull = 16384,
        IsNotNull = 32768,
        /// <summary>
        /// Each null-or case has its own single bit rather than being a combination:
        /// IsNull_Or_Equal is 65536, not IsNull | Equal, which would be 16385.
        /// </summary>
        IsNull_Or_Equal = 65536,
        IsNull_Or_Like = 131072,
        IsNull_Or_In = 262144,
        IsNull_Or_NotEqual = 524288,
        IsNull_Or_NotLike = 1048576,
        IsNull_Or_NotIn = 2097152,
        // In a code or text list, as the country division conditions build them.
        In_Code = 4194304,
        NotIn_Code = 8388608,
        In_Text = 16777216,
        /// <summary>
        /// To keep the one-bit pattern, a new operator would take the next value, 67108864. The
        /// long base leaves room well past the int range.
        /// </summary>
        NotIn_Text = 33554432,

        // Names the callers use for the members above. Saved conditions and display texts use the
        // members above (XmlIgnore, not browsable).
        [XmlIgnore, Browsable(false)] Equals = Equal, [XmlIgnore, Browsable(false)] EqualTo = Equal, [XmlIgnore, Browsable(false)] IsInList = Equal, [XmlIgnore, Browsable(false)] IsInBooleanList = Equal,
        [XmlIgnore, Browsable(false)] NotEqualTo = NotEqual,
        [XmlIgnore, Browsable(false)] IsLike = Like,
        [XmlIgnore, Browsable(false)] Contains = In, [XmlIgnore, Browsable(false)] NotContains = NotIn,
        [XmlIgnore, Browsable(false)] BetweenIncluding = Between, [XmlIgnore, Browsable(false)] IsBetween = Between, [XmlIgnore, Browsable(false)] IsWithinRange = Between,
        [XmlIgnore, Browsable(false)] IsNotBetween = NotBetween, [XmlIgnore, Browsable(false)] IsOutOfRange = NotBetween,
        [XmlIgnore, Browsable(false)] GreaterThan = Greater, [XmlIgnore, Browsable(false)] IsGreaterThen = Greater, [XmlIgnore, Browsable(false)] More = Greater,
        [XmlIgnore, Browsable(false)] IsGreaterThenOrEqual = GreaterEqual,
        [XmlIgnore, Browsable(false)] IsLessThan = Smaller,
        [XmlIgnore, Browsable(false)] LessThanOrEqualTo = SmallerEqual, [XmlIgnore, Browsable(false)] IsLessThanOrEqual = SmallerEqual,
        [XmlIgnore, Browsable(false)] Null = IsNull, [XmlIgnore, Browsable(false)] HasNoValue = IsNull, [XmlIgnore, Browsable(false)] IsEmpty = IsNull,
        [XmlIgnore, Browsable(false)] NotNull = IsNotNull, [XmlIgnore, Browsable(false)] HasValue = IsNotNull, [XmlIgnore, Browsable(false)] IsNotEmpty = IsNotNull,
    }
}
