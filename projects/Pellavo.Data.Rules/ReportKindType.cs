/*
 * Report kinds numbered 1 to 3, with All at 0 covering none in particular.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum ReportKindType
    {
        All = 0,
        Report = 1,
        Label = 2,
        Map = 3
    }
}
