/*
 * Coordinate formats, each tagged GlobalMap, LocalMap or both: DMS and DM carry only GlobalMap,
 * and every other format carries both.
 */
#region

using Pellavo.Data.Rules;

#endregion

namespace Pellavo.Data.Rules
{
    public enum CoordFormatType
    {
        [GlobalMap, LocalMap]
        Unknown = 0,
        [GlobalMap]
        DMS = 1,
        [GlobalMap]
        DM = 2,
        [GlobalMap, LocalMap]
        DD = 3,
        [GlobalMap, LocalMap]
        UTM = 4,
        [GlobalMap, LocalMap]
        MGRS = 5
    }
}
