/*
 * Separates locations from features, numbered 0 and 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum LocationCategory
    {
        Location,
        Feature,
    }
}
