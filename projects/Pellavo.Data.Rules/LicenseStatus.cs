#region


#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Valid is 0, and every non-zero value is an error.
    /// </summary>
    public enum LicenseStatus
    {
        Valid = 0,
        Error_General = 1,
        Error_Program = 2,
        Error_Expired = 3,
        Error_Period = 4,
        Error_Illegal = 5,

        // The names the licence checks use for the same states.
        OK = Valid,
        InvalidContent = Error_General,
        InvalidProduct = Error_Program,
        Expired = Error_Expired,
        PerpetualError = Error_Period,
        InvalidDataEx = Error_Illegal
    }
}
