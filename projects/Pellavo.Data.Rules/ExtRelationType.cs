/*
 * Four relation names, numbered 0 to 3, shown through a localized type converter.
 */
#region

using System.ComponentModel;

#endregion

namespace Pellavo.Data.Rules
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ExtRelationType
    {
        Sampled_from,
        Origin_of_genetic_info,
        Origin_of_sample,
        Specimen_transferred_from
    }
}
