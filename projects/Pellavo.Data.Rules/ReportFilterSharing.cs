/*
 * Filter sharing: Private is 0, the default, and Public is 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ReportFilterSharing
    {
        Private = 0,
        Public = 1
    }
}
