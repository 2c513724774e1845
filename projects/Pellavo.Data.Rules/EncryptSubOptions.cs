using CommandLine;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// ÂÆöÁæ© EncryptSubOptions„ÄÇ
    /// </summary>
    public class EncryptSubOptions : LogonSubOptions
    {
        #region Object Constructor

        /// <summary>
        /// ÂàùÂßãÂåñ EncryptSubOptions ÁöÑ‰∏ÄÂÄãÊñ∞ÂØ¶‰æã„ÄÇ
        /// </summary>
        public EncryptSubOptions()
            : base()
        {
        }
        #endregion
    }
}
