/*
 * Kinds of map object, numbered 0 to 9, with Undefined at -1 and no member at 10 or above.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum MapObjectType
    {
        Undefined = -1,
        AccObject = 0,
        AccItem = 1,
        AccItemCoord = 2,
        AccLocation = 3,
        AccLocality = 4,
        Locality = 5,
        StockLocality = 6,
        Location = 7,
        Feature = 8,
        Funding = 9,
    }
}
