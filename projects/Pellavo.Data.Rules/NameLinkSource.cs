/*
 * Name link sources: None is 0, WFO is 196 and POWO is 197.
 */
#region

using System.ComponentModel;

#endregion

namespace Pellavo.Data.Rules
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NameLinkSource
    {
        None,
        WFO = 196,
        POWO = 197,
    }
}
