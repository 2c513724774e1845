#region


#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Completed is 0, so a default value reads as completed.
    /// </summary>
    public enum EventStatus
    {
        Completed = 0,                    //actvity is completed
        Open = 1                          //actvity is open
    }
}
