/*
 * Sort directions, with None as 0; LocalizedEnumConverter handles their display text.
 */
using System.ComponentModel;

namespace QueryBuilder.Common
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SortOrderType
    {
        None = 0,
        Asc = 1,
        Desc = 2,
    }
}
