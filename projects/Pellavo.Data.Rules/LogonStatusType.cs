#region


#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// LogonReset at 9 stands apart from the sequential codes.
    /// </summary>
    public enum LogonStatusType
    {
        LogoutOK = 0,
        LogonOK = 1,
        LogonError = 2,
        LogonExceeded = 3,
        LogonReset = 9,

        // An administrator's request that the session end (UserListForm); the session check of
        // the program that holds it then logs it off.
        RequestLogOff = LogonReset
    }
}
