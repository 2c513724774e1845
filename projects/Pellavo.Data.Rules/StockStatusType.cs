/*
 * Stock status: Out is 0 and so the default, In is 1, and Few is 2.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum StockStatusType
    {
        In = 1,
        Out = 0,
        Few = 2
    }
}
