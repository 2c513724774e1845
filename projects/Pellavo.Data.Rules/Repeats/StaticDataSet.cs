/*
 * Keeps one shared instance of each of three data sets, plus a lookup built over them, created
 * once in the static constructor and exposed through read-only static properties.
 */
namespace Pellavo.Data.Rules
{
    using System.Diagnostics;

    using Pellavo.Data.Common;

    using Caltevan.Data.Rules;

    public sealed class StaticDataSet
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly UserCredDataSet userCred;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly CodeDataSet code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly StoreCodeDataSet storeCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly ILookupDataSet lookupData;

        static StaticDataSet()
        {
            userCred = new UserCredDataSet();
            code = new CodeDataSet();
            storeCode = new StoreCodeDataSet();
            // Created last because it takes the other three sets as arguments; run earlier, it
            // would receive null fields.
            lookupData = new DataSetLookUp(userCred, code, storeCode);
        }

        /// <summary>
        /// Private, so code outside the class cannot create instances; all access goes through the
        /// static properties.
        /// </summary>
        private StaticDataSet()
        {
        }

        public static CodeDataSet Code
        {
            get { return code; }
        }

        public static UserCredDataSet UserCred
        {
            get { return userCred; }
        }

        public static StoreCodeDataSet StoreCode
        {
            get { return storeCode; }
        }

        /// <summary>
        /// The lookup was built from the same instances that Code, UserCred and StoreCode return.
        /// </summary>
        public static ILookupDataSet LookupData
        {
            get { return lookupData; }
        }
    }
}
