/*
 * Name status values numbered 0 to 3, with Erroneous_or_missing set apart at 9.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum NameStatusType
    {
        Accepted,
        Synonym_Homotypic,
        Synonym_Heterotypic,
        Synonym,
        Erroneous_or_missing = 9,
    }
}
