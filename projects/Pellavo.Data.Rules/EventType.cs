/*
 * Event direction: outgoing is 0, incoming is 1, and Undefined is -1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum EventType
    {
        Outgoing = 0,
        Incoming = 1,
        Undefined = -1,
    }
}
