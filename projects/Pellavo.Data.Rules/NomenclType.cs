/*
 * Nomenclature choice: Botanical is 0, the default, and Zoological is 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum NomenclType
    {
        Botanical,
        Zoological,
    }
}
