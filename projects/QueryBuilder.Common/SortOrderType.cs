using System.ComponentModel;
using System.Xml.Serialization;

namespace QueryBuilder.Common
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SortOrderType
    {
        /// <summary>
        /// Zero, so an unset SortOrderType field holds None.
        /// </summary>
        None = 0,
        Asc = 1,
        Desc = 2,

        // Names the callers use for the members above; saved conditions use the members above.
        [XmlIgnore, Browsable(false)] Ascending = Asc, [XmlIgnore, Browsable(false)] ASC = Asc,
        [XmlIgnore, Browsable(false)] Descending = Desc, [XmlIgnore, Browsable(false)] DESC = Desc,
    }
}
