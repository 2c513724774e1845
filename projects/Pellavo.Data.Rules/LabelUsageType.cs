/*
 * Label slots 1 and 2; zero has no name.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum LabelUsageType
    {
        Label_1 = 1,
        Label_2 = 2
    }
}
