/*
 * Taxon ranks from highest to lowest, each main rank followed by its infra level, numbered 0 to 9.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum TaxRankType
    {
        SupraOrder,
        InfraSupraOrder,
        Order,
        InfraOrder,
        Family,
        InfraFamilial,
        Genus,
        InfraGeneric,
        Species,
        InfraSpecific,
    }
}
