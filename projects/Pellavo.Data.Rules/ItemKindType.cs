/*
 * Item kinds tagged Living, Preserved or both: Unknown, Living and Preserved carry both tags,
 * while Tissue through Supplement carry Preserved only.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ItemKindType
    {
        [Living, Preserved]
        Unknown = 0,
        [Living, Preserved]
        Living = 1,
        [Living, Preserved]
        Preserved = 2,
        [Preserved]
        Tissue = 3,
        [Preserved]
        Genetic = 4,
        [Preserved]
        Fossil = 5,
        [Preserved]
        Observation = 6,
        [Preserved]
        Supplement = 7,
    }
}
