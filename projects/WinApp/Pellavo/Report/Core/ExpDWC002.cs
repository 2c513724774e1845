using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Class representing DwC report 002 export functionality.
    /// </summary>
    /// 
    public class ExpDwC002 : ExpDwC001
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ExpDwC002 class.
        /// </summary>
        /// <param name="dbSettings">Settings reference for source database</param>
        /// <param name="lookupDataSet">Dataset to use for lookup of foreign key data</param>
        public ExpDwC002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            /* Always overwite to ensure freshly exported data */
            AlwaysOverwiteFile = true;

            /* Always enforce collection level restriction */
            EnforceRestriction = true;
        }

        #endregion

    }
}
