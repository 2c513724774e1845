/*
 * Holds one shared instance each of the user-credential, code and store-code datasets, plus a
 * lookup that wraps all three, for process-wide use.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public sealed class StaticDataSet
    {
        static readonly UserCredDataSet sUserCred = new UserCredDataSet();
        static readonly CodeDataSet sCode = new CodeDataSet();
        static readonly StoreCodeDataSet sStoreCode = new StoreCodeDataSet();
        /// <summary>
        /// Declared after the three datasets because static fields initialise in textual order; an
        /// earlier placement would pass nulls.
        /// </summary>
        static readonly ILookupDataSet sLookupData = new DataSetLookUp(new System.Data.DataSet[] { sUserCred, sCode, sStoreCode });

        StaticDataSet()
        {
        }

        public static CodeDataSet Code
        {
            get { return sCode; }
        }

        public static UserCredDataSet UserCred
        {
            get { return sUserCred; }
        }

        public static StoreCodeDataSet StoreCode
        {
            get { return sStoreCode; }
        }

        public static ILookupDataSet LookupData
        {
            get { return sLookupData; }
        }
    }

}
