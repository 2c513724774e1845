/*
 * Web link kinds TaxonLink 1 and ImageLink 2, shown through a localized converter; zero has no
 * name.
 */
#region

using System.ComponentModel;

#endregion

namespace Pellavo.Data.Rules
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WebLinkType
    {
        TaxonLink = 1,
        ImageLink = 2,
    }
}
