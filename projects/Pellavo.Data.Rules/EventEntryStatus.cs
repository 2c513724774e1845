#region


#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Excluded goes beyond EventStatus, which only has Completed and Open.
    /// </summary>
    public enum EventEntryStatus
    {
        Completed = 0,                    //actvity is completed
        Open = 1,                         //actvity is open
        Excluded = 2,
    }
}
