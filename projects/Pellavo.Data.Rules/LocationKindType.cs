#region

using Pellavo.Data.Rules;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Values 5 to 8 are unused, so Miscellaneous at 9 stays last.
    /// </summary>
    public enum LocationKindType
    {
        [Living, Preserved]
        Collection = 0,   //last Collection row, Undefined in ACS, Collection in IPEN
        [Living]
        SurveyPoint = 1,
        [Living]
        InfoPoint = 2,
        [Living]
        Feature = 3,
        [Living]
        AccItem = 4,
        [Living, Preserved]
        Miscellaneous = 9, //last Miscellaneous row, Undefined in IPEN
    }
}
