/*
 * Parent sex, from Unknown at 0 through Irrelevant at 3.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ParentSexType
    {
        Unknown = 0,
        Female = 1,
        Male = 2,
        Irrelevant = 3,
    }
}
