/*
 * QR code choice: Auto is 0, the default, and Custom is 1.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum QRCodeType
    {
        Auto = 0,
        Custom = 1,
    }
}
