/*
 * Wraps Encryption64 with a fixed key and puts Const.ENCSTRPREFIX at both ends of encrypted text.
 * This lets Decrypt tell encrypted values from plain ones and return plain ones unchanged.
 */
using Caltevan.Common;

namespace CalviTix
{
    public class TaskCrypt
    {
        #region private static readonly

        private static readonly string _key = "ENCRYPTION_KEY_PLACEHOLDER";
        #endregion

        #region public methodss

        public static string Encrypt(string strEnc)
        {
            // Empty input is returned as is, without markers.
            if (strEnc.Length > 0)
                return Const.ENCSTRPREFIX + Encryption64.Encrypt(strEnc, _key) + Const.ENCSTRPREFIX;
            return strEnc;
        }

        public static string Decrypt(string strDec)
        {
            if (strDec.StartsWith(Const.ENCSTRPREFIX) && strDec.EndsWith(Const.ENCSTRPREFIX))
                return Encryption64.Decrypt(strDec.Substring(1, strDec.Length - 2), _key);
            else
                return strDec;
        }
        #endregion
    }
}
