/*
 * Feature publishing choice: Full is 0, No is 2, and 1 has no name.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum FeaturePublishType
    {
        Full,
        No = 2
    }
}
