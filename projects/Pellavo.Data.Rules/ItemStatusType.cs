/*
 * Item status values, numbered 0 to 4, shown through a localized type converter.
 */
#region

using System.ComponentModel;

#endregion

namespace Pellavo.Data.Rules
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ItemStatusType
    {
        Existing,
        NotExisting,
        Unknown,
        Procedure,
        Erroneous
    }
}
