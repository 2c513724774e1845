/*
 * Declares named conversion kinds with fixed integer values from 0 to 23; None is 0, so it is the
 * value a default or uninitialised field of this type holds.
 */
using Pellavo.Data.DataRule;

namespace Pellavo.Data.Import.Core
{
    public enum ExConvType
    {
        None = 0,
        Date = 1,
        Bool = 2,
        Genus = 3,
        TaxonName = 4,
        InfraType = 5,
        ItemNo = 6,
        TradeName = 7,
        EventKind = 8,
        EventStatus = 9,
        EventPriority = 10,
        EventType = 11,
        EventEntryKind = 12,
        EventEntryStatus = 13,
        InspCondition = 14,
        InspRisk = 15,
        InspRiskOccupancy = 16,
        InspDamage = 17,
        LocationCategory = 18,
        LocationPublish = 19,
        LocationLongCode = 20,
        ExtRelationType = 21,
        MultiLingual = 22,
        ByteArray = 23
    }

}
