/*
 * Catalog status values Closed, Open and InPrep, numbered 0 to 2.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum CatalogStatusType
    {
        Closed,
        Open,
        InPrep
    }
}
